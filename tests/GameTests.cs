using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    private static AudioManager Audio()
    {
        AudioManager audio = new GameObject("audio").AddComponent<AudioManager>();
        audio.music = audio.gameObject.AddComponent<AudioSource>();
        audio.effects = audio.gameObject.AddComponent<AudioSource>();
        foreach (FieldInfo field in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            field.SetValue(audio, new AudioClip { name = field.Name });
        }
        audio.gameObject.SendMessage("Start");
        return audio;
    }

    private static string[] OneShots(AudioManager audio)
    {
        return audio.effects.oneShots.Select(clip => clip.name).ToArray();
    }

    private static Timer Countdown(float seconds)
    {
        GameObject manager = new GameObject("manager");
        manager.AddComponent<GameManagerNoAR>();
        Timer timer = manager.AddComponent<Timer>();
        timer.Tiempo = new GameObject("tiempo").AddComponent<Text>();
        timer.timer = seconds;
        manager.SendMessage("Start");
        Time.deltaTime = 1;
        return timer;
    }

    [Fact]
    public void ScoreIsShownAndAddedUp()
    {
        Text text = new GameObject("score").AddComponent<Text>();
        text.gameObject.SetActive(false);
        ScoreControllerBelvoZo score = text.gameObject.AddComponent<ScoreControllerBelvoZo>();
        score.scoreText = text;
        text.gameObject.SendMessage("Start");
        score.AgregarPuntos(10);
        score.AgregarPuntos(5);
        text.gameObject.SendMessage("Update");
        Assert.True(text.gameObject.activeSelf);
        Assert.Equal("15", text.text);
    }

    [Fact]
    public void SpinTurnsBySpeedTimesDeltaTime()
    {
        SimpleRotate rotate = new GameObject("spinner").AddComponent<SimpleRotate>();
        rotate.SpeedX = 10;
        rotate.SpeedY = 20;
        rotate.SpeedZ = 30;
        Time.deltaTime = 0.5f;
        rotate.gameObject.SendMessage("Update");
        rotate.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(10, 20, 30), rotate.gameObject.transform.turned);
    }

    [Fact]
    public void MusicPlaysItsClipWithItsSettings()
    {
        AudioManager audio = Audio();
        audio.IntroMusic();
        Assert.Equal(("introMusic", true, true, 0.2f, 0.9f, false), (audio.music.clip.name, audio.music.isPlaying, audio.music.loop, audio.music.volume, audio.music.pitch, audio.music.bypassEffects));
        audio.GameMusic();
        Assert.Equal(("gameMusic", 0.2f, false), (audio.music.clip.name, audio.music.volume, audio.music.bypassEffects));
        audio.MainMusic();
        Assert.Equal(("mainMusic", true, 0.9f, 0.9f, true), (audio.music.clip.name, audio.music.loop, audio.music.volume, audio.music.pitch, audio.music.bypassEffects));
        audio.GameMusic();
        Assert.Equal(("gameMusic", 0.9f, true), (audio.music.clip.name, audio.music.volume, audio.music.bypassEffects));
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
        AudioManager audio = Audio();
        audio.gameObject.SendMessage(method);
        Assert.Equal(new[] { clip }, OneShots(audio));
    }

    [Fact]
    public void FireShotPlaysOneOfThreeShotsAndStopEffectsCutsThem()
    {
        AudioManager audio = Audio();
        for (int i = 0; i < 300; i++)
        {
            audio.FireShotSound();
        }
        Assert.Equal(300, OneShots(audio).Length);
        Assert.Equal(new[] { "shotSoundTypeOne", "shotSoundTypeThree", "shotSoundTypeTwo" }, OneShots(audio).Distinct().OrderBy(name => name));
        audio.StopEffects();
        Assert.Empty(OneShots(audio));
    }

    [Fact]
    public void DyingAndRevivingTurnMusicEffectsOffAndOn()
    {
        AudioManager audio = Audio();
        audio.MainMusic();
        audio.DyingSound();
        Assert.False(audio.music.bypassEffects);
        audio.RevivingSound();
        Assert.True(audio.music.bypassEffects);
        Assert.Equal(new[] { "dyingSound", "revivingSound" }, OneShots(audio));
    }

    [Fact]
    public void CountdownShowsMinutesAndSecondsAndEndsTheRound()
    {
        Timer timer = Countdown(3726);
        GameManagerNoAR game = timer.gameObject.GetComponent<GameManagerNoAR>();
        timer.IniciaTiempo();
        timer.gameObject.SendMessage("Update");
        Assert.Equal("62:05", timer.Tiempo.text);
        timer.timer = 1;
        timer.gameObject.SendMessage("Update");
        Assert.Equal("00:00", timer.Tiempo.text);
        game.initial = true;
        timer.gameObject.SendMessage("Update");
        Assert.False(game.endTime);
        Assert.True(timer.empezar);
        game.initial = false;
        timer.gameObject.SendMessage("Update");
        Assert.True(game.endTime);
        Assert.False(timer.empezar);
    }

    [Fact]
    public void CountdownAddsTimeOnceAndCapturarStopsIt()
    {
        Timer timer = Countdown(10);
        timer.addTime = 5;
        timer.agregandoTiempo = true;
        timer.IniciaTiempo();
        timer.gameObject.SendMessage("Update");
        timer.gameObject.SendMessage("Update");
        Assert.Equal(13, timer.timer);
        Assert.Equal("00:13", timer.Tiempo.text);
        timer.CapturarTiempo();
        timer.gameObject.SendMessage("Update");
        Assert.Equal(13, timer.timer);
    }
}
