/*
 * Builds one AudioSource per inspector-assigned clip on this object when it wakes, and stores each
 * in a static field so any code can reach the sources without a reference to this component. The
 * clips must be set before Awake, because each source takes its clip only at creation. A second
 * instance waking would overwrite the static fields with its own sources.
 */
using UnityEngine;

[System.Serializable]
public class SoundProgramming : MonoBehaviour 
{
    /// <summary>
    /// Each clip is read once in Awake, so changing one later leaves its source unchanged.
    /// </summary>
    public AudioClip buttonAudioClip;
    public AudioClip puzzleSolvedAudioClip;
    public AudioClip shuffleAudioClip;
    public AudioClip cantMoveAudioClip;
    public AudioClip timeAlertAudioClip;
    public AudioClip solvedAudioClip;
    public AudioClip gameOverAudioClip;

    [System.NonSerialized]
    public static AudioSource buttonAudioSource;
    [System.NonSerialized]
    public static AudioSource puzzleSolvedAudioSource;
    [System.NonSerialized]
    public static AudioSource shuffleAudioSource;
    [System.NonSerialized]
    public static AudioSource cantMoveAudioSource;
    [System.NonSerialized]
    public static AudioSource timeAlertAudioSource;
    [System.NonSerialized]
    public static AudioSource solvedAudioSource;
    [System.NonSerialized]
    public static AudioSource gameOverAudioSource;

    // Creates the AudioSource
    public virtual AudioSource AddAudio(AudioClip audioClip, bool loop, bool playOnAwake, float volume)
    {
        // Each call adds a new component, so calling this outside Awake adds extra sources instead
        // of reusing one.
        AudioSource newAudioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        newAudioSource.clip = audioClip;
        newAudioSource.loop = loop;
        newAudioSource.playOnAwake = playOnAwake;
        newAudioSource.volume = volume;
        return newAudioSource;
    }

    // Use this for initialization
    public virtual void Awake () 
    {
        // All seven sources play once, stay silent on awake and use full volume. A null clip still
        // yields a source, just one with no clip.
        buttonAudioSource = AddAudio(buttonAudioClip, false, false, 1.0f);
        puzzleSolvedAudioSource = AddAudio(puzzleSolvedAudioClip, false, false, 1.0f);
        shuffleAudioSource = AddAudio(shuffleAudioClip, false, false, 1.0f);
        cantMoveAudioSource = AddAudio(cantMoveAudioClip, false, false, 1.0f);
        timeAlertAudioSource = AddAudio(timeAlertAudioClip, false, false, 1.0f);
        solvedAudioSource = AddAudio(solvedAudioClip, false, false, 1.0f);
        gameOverAudioSource = AddAudio(gameOverAudioClip, false, false, 1.0f);
    }
    
    public virtual void Start () 
    {

    }
    
    public virtual void Update () 
    {

    }


    // MAIN FUNCTION
    public virtual void Main()
    {
        
    }
}
