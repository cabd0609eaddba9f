/*
 * Holds two round flags; the example loop runs until endTime becomes true.
 */
using UnityEngine;

public class GameManagerNoAR : MonoBehaviour
{
    public bool initial;
    public bool endTime;
}
