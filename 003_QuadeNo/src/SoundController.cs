/*
 * Copies the inspector loop flag onto an AudioSource at Start and, when autoPlay is set, plays it,
 * obeying the global sound setting.
 */
using UnityEngine;

public class SoundController : MonoBehaviour 
{
    public AudioSource audioSource;
    public bool loop;
    public bool autoPlay;
    // Use this for initialization
    void Start()
    {
        if (null == audioSource)
        {
            return;
        }
        audioSource.loop = loop;
        if (autoPlay)
        {
            Play();
        }
    }

    public void Play()
    {
        if (audioSource == null)
            return;
        // With sound off the source is only muted, and with sound on each Play resets volume to
        // 0.7.
        if (SystemConfigSave.Instance().IsSoundOn)
        {
            audioSource.volume = 0.7f;
            audioSource.mute = false;
            audioSource.Play();
        }
        else
        {
            audioSource.mute = true;
        }
    }
}
