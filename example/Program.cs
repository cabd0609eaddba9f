/*
 * Builds a small scene by hand and plays it as a frame loop. The scene holds a game manager with a
 * countdown timer, a score label, a spinning object and an audio manager. Start is sent once to
 * every object. Each frame then sends Update to all of them, and every second frame first calls
 * the next action from the buttons array. A status line is printed every other frame until
 * game.endTime turns true.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

GameObject manager = new GameObject("GameManager");
GameManagerNoAR game = manager.AddComponent<GameManagerNoAR>();
Timer timer = manager.AddComponent<Timer>();
timer.Tiempo = new GameObject("Tiempo").AddComponent<Text>();
timer.timer = 20;
Text scoreText = new GameObject("Score").AddComponent<Text>();
ScoreControllerBelvoZo score = scoreText.gameObject.AddComponent<ScoreControllerBelvoZo>();
score.scoreText = scoreText;
SimpleRotate spinner = new GameObject("Spinner").AddComponent<SimpleRotate>();
spinner.SpeedY = 90;
AudioManager audio = Scene.Audio();
GameObject[] scene = { manager, scoreText.gameObject, spinner.gameObject, audio.gameObject };
// Actions run one per two frames: frame 0 runs the first and frame 2 the second, so the 22 entries
// are used up by frame 42 and later frames only update.
Action[] buttons =
{
    audio.IntroMusic, audio.StartButtonSound, audio.MainMusic, audio.PlayMusic, audio.GameMusic, timer.IniciaTiempo,
    () => score.AgregarPuntos(10), audio.SwitchCameraSound, audio.HitAnvilSound, audio.FallingAnvilSound,
    () => { timer.addTime = 10; timer.agregandoTiempo = true; }, audio.HitFlavorSound, audio.FallingFlavorSound,
    audio.FireShotSound, audio.PauseMusic, audio.DyingSound, audio.RevivingSound, audio.StopEffects,
    timer.CapturarTiempo, () => score.AgregarPuntos(5), timer.IniciaTiempo, audio.ExitSound
};
foreach (GameObject gameObject in scene)
{
    gameObject.SendMessage("Start");
}
// Two frames per action at 0.5 each put every action one second of game time after the previous
// one.
Time.deltaTime = 0.5f;
// Nothing in this loop sets endTime itself, so it ends only when one of the called components sets
// it.
for (int frame = 0; !game.endTime; frame++)
{
    if (frame % 2 == 0 && frame / 2 < buttons.Length)
    {
        buttons[frame / 2]();
    }
    foreach (GameObject gameObject in scene)
    {
        gameObject.SendMessage("Update");
    }
    if (frame % 2 == 1)
    {
        Console.WriteLine($"{timer.Tiempo.text} | score {scoreText.text} | turned {spinner.gameObject.transform.turned} | {audio.music.clip.name} volume {audio.music.volume} bypassEffects {audio.music.bypassEffects} | one-shots {string.Join(" ", audio.effects.oneShots.Select(clip => clip.name))}");
    }
}
Console.WriteLine("Round over: gameManager.endTime is set.");

public static class Scene
{
    public static AudioManager Audio()
    {
        AudioManager audio = new GameObject("Audio").AddComponent<AudioManager>();
        audio.music = audio.gameObject.AddComponent<AudioSource>();
        audio.effects = audio.gameObject.AddComponent<AudioSource>();
        // Each public AudioClip field gets its own clip named after the field, so printed names
        // and test asserts can tell which clip was played.
        foreach (FieldInfo field in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            field.SetValue(audio, new AudioClip { name = field.Name });
        }
        return audio;
    }
}
