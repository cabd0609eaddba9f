/*
 * Spins its GameObject continuously around its three local axes at adjustable speeds.
 */
using UnityEngine;

public class SimpleRotate : MonoBehaviour
{

    public float SpeedX = 1;
    public float SpeedY = 1;
    public float SpeedZ = 1;


    // Update is called once per frame
    void Update()
    {
        // Rotate takes degrees and rotates in local space by default, so each speed is degrees per
        // second; the three turns are applied one after another.
        gameObject.transform.Rotate(Vector3.right * Time.deltaTime * SpeedX);
        gameObject.transform.Rotate(Vector3.up * Time.deltaTime * SpeedY);
        gameObject.transform.Rotate(Vector3.forward * Time.deltaTime * SpeedZ);
    }
}
