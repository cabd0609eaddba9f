/*
 * Plays the game's audio through two AudioSource fields: music carries one looping clip at a time,
 * swapped by IntroMusic, MainMusic or GameMusic, while effects layers one-shot clips over it.
 * Callers pick a sound by calling its method, and the class keeps no state beyond the sources and
 * clips assigned in the Inspector. The dying and reviving sounds also switch whether the music
 * source bypasses its effects.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class AudioManager : MonoBehaviour {

	public AudioSource music;
	public AudioSource effects;

    public AudioClip introMusic;
    public AudioClip mainMusic;
    public AudioClip gameMusic;
    public AudioClip pauseFX;
    public AudioClip camerasFX;
    public AudioClip playFX;
    public AudioClip hitAnvilSound;
    public AudioClip fallingAnvilSound;
    public AudioClip hitFlavorSound;
    public AudioClip fallingFlavorSound;
    public AudioClip startButtonSound;
    public AudioClip exitSound;
    public AudioClip shotSoundTypeOne;
    public AudioClip shotSoundTypeTwo;
    public AudioClip shotSoundTypeThree;
    public AudioClip dyingSound;
    public AudioClip revivingSound;

    void Start () {
    }
	
	public void IntroMusic()
	{
		music.clip = introMusic;
		music.Play();
        // Loop, volume and pitch are set after Play and still apply to the clip now playing.
        music.loop = true;
        music.volume = 0.2f;
        music.pitch = 0.9f;
        music.bypassEffects = false;
    }

    public void MainMusic()
    {
        music.clip = mainMusic;
        music.Play();
        music.loop = true;
        music.volume = 0.9f;
        music.pitch = 0.9f;
        music.bypassEffects = true;
    }

    /// <summary>
    /// Volume and bypassEffects are not set here, so they carry over from the previous call, for
    /// example 0.9 and true after MainMusic.
    /// </summary>
    public void GameMusic()
    {
        music.clip = gameMusic;
        music.Play();
        music.loop = true;
        music.pitch = 0.9f;
    }

    public void PauseMusic()
    {
        effects.PlayOneShot(pauseFX);
    }

    public void SwitchCameraSound()
    {
        effects.PlayOneShot(camerasFX);
    }

    public void PlayMusic()
    {
        effects.PlayOneShot(playFX);
    }

    public void StartButtonSound()
    {
        effects.PlayOneShot(startButtonSound);
    }

    public void ExitSound()
    {
        effects.PlayOneShot(exitSound);
    }

    public void HitAnvilSound()
    {
        effects.PlayOneShot(hitAnvilSound);
        
    }

    public void FallingAnvilSound()
    {
        effects.PlayOneShot(fallingAnvilSound);
    }

    /// <summary>
    /// Only the effects source is stopped; music is left untouched.
    /// </summary>
    public void StopEffects()
    {
        effects.Stop();
    }

    public void HitFlavorSound()
    {
        effects.PlayOneShot(hitFlavorSound);

    }

    public void FallingFlavorSound()
    {
        effects.PlayOneShot(fallingFlavorSound);
    }

    public void FireShotSound()
    {
        // The integer overload of Random.Range excludes its maximum, so this yields 1, 2 or 3, and
        // exactly one branch below plays.
        int numberOfSound = Random.Range(1,4);
        
        if(numberOfSound == 1)
        {
            effects.PlayOneShot(shotSoundTypeOne);
        }
        if (numberOfSound == 2)
        {
            effects.PlayOneShot(shotSoundTypeTwo);
        }
        if (numberOfSound == 3)
        {
            effects.PlayOneShot(shotSoundTypeThree);
        }

    }

    public void DyingSound()
    {
        // DyingSound and RevivingSound flip bypassEffects in opposite directions, so they are
        // meant to be called as a pair.
        music.bypassEffects = false;
        effects.PlayOneShot(dyingSound);
        
    }

    public void RevivingSound()
    {
        music.bypassEffects = true;
        effects.PlayOneShot(revivingSound);
    }
}
