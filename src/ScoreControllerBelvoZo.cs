/*
 * Adds points to a running score and shows it in a UI text element.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreControllerBelvoZo : MonoBehaviour
{
    public Text scoreText;
    public int score;

    void Start()
    {
        scoreText.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // The text is rewritten every frame, so changes to score appear by the next frame.
        scoreText.text = score.ToString();
    }

    public void AgregarPuntos(int puntos)
    {
        score += puntos;
    }
}
