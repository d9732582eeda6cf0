using UnityEngine;
using Random = UnityEngine.Random;

public class SoundManagerScript : MonoBehaviour
{
    public AudioClip buttonAudioClip;
    public AudioClip shuffleAudioClip;
    public AudioClip cantMoveAudioClip;
    public AudioClip timeAlertAudioClip;
    public AudioClip solvedAudioClip;
    public AudioClip gameOverAudioClip;
    
    /// <summary>
    /// Static so other scripts can reach a source without holding a reference to this component;
    /// they stay null until Awake runs, and if another instance's Awake runs later it replaces
    /// them.
    /// </summary>
    public static AudioSource buttonAudioSource;
    public static AudioSource shuffleAudioSource;
    public static AudioSource cantMoveAudioSource;
    public static AudioSource timeAlertAudioSource;
    public static AudioSource solvedAudioSource;
    public static AudioSource gameOverAudioSource;

    /// <summary>
    /// Adds a new AudioSource to this GameObject on every call, so each clip gets its own source
    /// and several sounds can play at the same time.
    /// </summary>
    private AudioSource AddAudio(AudioClip audioClip, bool loop, bool playOnAwake, float volume)
    {
        AudioSource newAudio = gameObject.AddComponent<AudioSource>();
        newAudio.clip = audioClip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playOnAwake;
        newAudio.volume = volume;
        return newAudio;
    }
    
    private void Awake()
    {
        // Every source is non-looping, does not play on awake and has full volume 1, so it stays
        // silent until other code calls Play on it.
        buttonAudioSource = AddAudio(buttonAudioClip, false, false, 1f);
        shuffleAudioSource = AddAudio(shuffleAudioClip, false, false, 1f);
        cantMoveAudioSource = AddAudio(cantMoveAudioClip, false, false, 1f);
        timeAlertAudioSource = AddAudio(timeAlertAudioClip, false, false, 1f);
        solvedAudioSource = AddAudio(solvedAudioClip, false, false, 1f);
        gameOverAudioSource = AddAudio(gameOverAudioClip, false, false, 1f);
    }
}
