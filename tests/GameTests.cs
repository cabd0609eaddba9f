/*
 * Tests the game scripts by building objects by hand, sending Start and Update through SendMessage
 * and reading back what the engine types recorded. These records include Transform.turned, an
 * audio source's clip and settings, and its list of one-shot clips. Time.deltaTime is a static
 * shared by all tests, so each test that runs Update sets it first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Names of the clips played on effects, in call order; Scene.Audio names each clip after its
    /// field.
    /// </summary>
    private static string[] OneShots(AudioManager audio)
    {
        return audio.effects.oneShots.Select(clip => clip.name).ToArray();
    }

    /// <summary>
    /// Packs six music settings into a tuple so one Assert.Equal checks them together.
    /// </summary>
    private static (string, bool, bool, float, float, bool) Music(AudioSource music)
    {
        return (music.clip.name, music.isPlaying, music.loop, music.volume, music.pitch, music.bypassEffects);
    }

    [Fact]
    public void ScoreIsShownAndAddedUp()
    {
        GameObject scoreObject = new GameObject("score");
        Text text = scoreObject.AddComponent<Text>();
        // Deactivated on purpose: the test later expects the score controller's Start or Update to
        // have made the object active again.
        scoreObject.SetActive(false);
        ScoreControllerBelvoZo score = scoreObject.AddComponent<ScoreControllerBelvoZo>();
        score.scoreText = text;
        scoreObject.SendMessage("Start");
        score.AgregarPuntos(10);
        score.AgregarPuntos(5);
        scoreObject.SendMessage("Update");
        Assert.True(scoreObject.activeSelf);
        // 10 and 5 are added before one Update, so the label is expected to read 15.
        Assert.Equal("15", text.text);
    }

    [Fact]
    public void SpinTurnsBySpeedTimesDeltaTime()
    {
        GameObject spinner = new GameObject("spinner");
        SimpleRotate rotate = spinner.AddComponent<SimpleRotate>();
        rotate.SpeedX = 10;
        rotate.SpeedY = 20;
        rotate.SpeedZ = 30;
        Time.deltaTime = 0.5f;
        spinner.SendMessage("Update");
        // Two updates at 0.5 seconds make one second, so each axis is expected to turn by exactly
        // its speed: (10, 20, 30).
        spinner.SendMessage("Update");
        Assert.Equal(new Vector3(10, 20, 30), spinner.transform.turned);
    }

    [Fact]
    public void MusicPlaysItsClipAndGameMusicKeepsVolumeAndBypass()
    {
        AudioManager audio = Scene.Audio();
        audio.IntroMusic();
        Assert.Equal(("introMusic", true, true, 0.2f, 0.9f, false), Music(audio.music));
        // GameMusic is expected to change only the clip. It keeps volume 0.2 and no bypass after
        // IntroMusic, and 0.9 with bypass after MainMusic.
        audio.GameMusic();
        Assert.Equal(("gameMusic", true, true, 0.2f, 0.9f, false), Music(audio.music));
        audio.MainMusic();
        Assert.Equal(("mainMusic", true, true, 0.9f, 0.9f, true), Music(audio.music));
        audio.GameMusic();
        Assert.Equal(("gameMusic", true, true, 0.9f, 0.9f, true), Music(audio.music));
    }

    [Theory]
    [InlineData("PauseMusic", "pauseFX")]
    [InlineData("SwitchCameraSound", "camerasFX")]
    [InlineData("PlayMusic", "playFX")]
    [InlineData("StartButtonSound", "startButtonSound")]
    [InlineData("ExitSound", "exitSound")]
    [InlineData("HitAnvilSound", "hitAnvilSound")]
    [InlineData("FallingAnvilSound", "fallingAnvilSound")]
    [InlineData("HitFlavorSound", "hitFlavorSound")]
    [InlineData("FallingFlavorSound", "fallingFlavorSound")]
    public void EachEffectPlaysItsOwnClip(string method, string clip)
    {
        AudioManager audio = Scene.Audio();
        // Called by name so one theory covers every method; each is expected to play exactly one
        // clip, named in the second column.
        audio.gameObject.SendMessage(method);
        Assert.Equal(new[] { clip }, OneShots(audio));
    }

    [Fact]
    public void DyingRevivingAndShotsPlayUntilStopEffects()
    {
        AudioManager audio = Scene.Audio();
        audio.MainMusic();
        audio.DyingSound();
        Assert.False(audio.music.bypassEffects);
        audio.RevivingSound();
        Assert.True(audio.music.bypassEffects);
        // Two earlier clips plus 300 shots give 302; the shots must use all three shot clips and
        // no other.
        for (int i = 0; i < 300; i++)
        {
            audio.FireShotSound();
        }
        Assert.Equal(302, OneShots(audio).Length);
        Assert.Equal(new[] { "dyingSound", "revivingSound" }, OneShots(audio).Take(2));
        Assert.Equal(new[] { "shotSoundTypeOne", "shotSoundTypeThree", "shotSoundTypeTwo" }, OneShots(audio).Skip(2).Distinct().OrderBy(name => name));
        audio.StopEffects();
        Assert.Empty(OneShots(audio));
    }

    [Fact]
    public void CountdownShowsTimeLeftAddsTimeStopsAndEndsTheRound()
    {
        GameObject manager = new GameObject("manager");
        GameManagerNoAR game = manager.AddComponent<GameManagerNoAR>();
        Timer timer = manager.AddComponent<Timer>();
        timer.Tiempo = new GameObject("tiempo").AddComponent<Text>();
        timer.timer = 3726;
        manager.SendMessage("Start");
        Time.deltaTime = 1;
        timer.IniciaTiempo();
        manager.SendMessage("Update");
        // One second off 3726 leaves 3725 seconds, which is 62 minutes and 5 seconds.
        Assert.Equal("62:05", timer.Tiempo.text);
        timer.CapturarTiempo();
        manager.SendMessage("Update");
        // After CapturarTiempo an Update must not count down further.
        Assert.Equal(3725, timer.timer);
        timer.timer = 1;
        timer.addTime = 5;
        timer.agregandoTiempo = true;
        timer.IniciaTiempo();
        manager.SendMessage("Update");
        // 1 plus the 5 added seconds, less two one-second updates, leaves 4.
        manager.SendMessage("Update");
        Assert.Equal("00:04", timer.Tiempo.text);
        timer.timer = 0;
        game.initial = true;
        manager.SendMessage("Update");
        // At zero the round must not end while initial is set.
        Assert.False(game.endTime);
        game.initial = false;
        manager.SendMessage("Update");
        Assert.True(game.endTime);
        Assert.False(timer.empezar);
    }
}
