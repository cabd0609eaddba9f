/*
 * Counts a time limit down in seconds and shows it as minutes and seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Timer : MonoBehaviour
{
    public float timer;
    public string timerFormatted;
    public Text Tiempo;
    public bool empezar;

    public int addTime;
    public bool agregandoTiempo;

    /// <summary>
    /// Looked up on the same GameObject; read when time runs out.
    /// </summary>
    private GameManagerNoAR gameManager;

    void Start()
    {
        agregandoTiempo = false;
        gameManager = gameObject.GetComponent<GameManagerNoAR>();
    }

    // Update is called once per frame
    void Update()
    {

        // One-shot bonus: a caller sets addTime and this flag, and the bonus is added once on the
        // next frame, even while the countdown is stopped.
        if (agregandoTiempo)
        {
            timer = addTime + timer;
            agregandoTiempo = false;
        }

        if (empezar)
        {

            if (timer > 0)
            {

                timer -= Time.deltaTime;

                TimeSpan timeSpan = TimeSpan.FromSeconds(timer);

                // For example, 125.4 seconds gives TotalMinutes 2.09 and Seconds 5, which shows as
                // "02:05".
                timerFormatted = string.Format("{0:D2}:{1:D2}", (int)timeSpan.TotalMinutes, timeSpan.Seconds);

                Tiempo.text = timerFormatted;

            }
            else
            {
                // While gameManager.initial is true the timeout is not reported, and this check
                // repeats every frame until it becomes false.
                if (!gameManager.initial)
                {
                    gameManager.endTime = true;
                    empezar = false;
                }
            }
        }
    }

    public void IniciaTiempo()
    {
        empezar = true;
    }

    public void CapturarTiempo()
    {
        empezar = false;
    }
}
