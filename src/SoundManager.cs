using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the game's effects by clip name and bends the music during powers. sfx is 1 with sound
/// effects on and 0 with them off, kept in PlayerPrefs under "sfx".
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public static int sfx = 1;

    public AudioSource effects, effects2, music;
    // Every clip the code plays, found by its name.
    public AudioClip[] clips;

    void Awake()
    {
        instance = this;
        sfx = PlayerPrefs.GetInt("sfx", 1);
    }

    /// <summary>
    /// Plays the named clip on the effects source at the given pitch (the coin streak raises it).
    /// </summary>
    public void PlayingSound(string name, float pitch = 1f)
    {
        effects.pitch = pitch;
        Play(effects, name);
    }

    /// <summary>
    /// The second source, so a sound can play over one on the first.
    /// </summary>
    public void PlayingSound2(string name)
    {
        Play(effects2, name);
    }

    void Play(AudioSource source, string name)
    {
        if (sfx == 1)
        {
            source.clip = System.Array.Find(clips, clip => clip.name == name);
            source.Play();
        }
    }

    /// <summary>
    /// Raises the music while a power runs; Bgm_PitchLow puts it back.
    /// </summary>
    public void Bgm_Ingame_Sound()
    {
        music.pitch = 1.2f;
    }

    public void Bgm_PitchLow()
    {
        music.pitch = 1f;
    }
}
