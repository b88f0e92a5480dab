using UnityEngine;

/// <summary>
/// Plays the background music and the sound effects, muted while the player's setting
/// (SystemConfigSave) has them off.
/// </summary>
public class SoundManager : MonoBehaviour
{
    private static SoundManager instance;

    private AudioSource musicSource;

    private AudioSource effectSource;

    public static SoundManager Instance()
    {
        return instance;
    }

    public static void CreateInstance()
    {
        if (instance != null)
        {
            return;
        }

        GameObject go = new GameObject("SoundManager");
        DontDestroyOnLoad(go);
        instance = go.AddComponent<SoundManager>();
        instance.musicSource = go.AddComponent<AudioSource>();
        instance.musicSource.loop = true;
        instance.effectSource = go.AddComponent<AudioSource>();
    }

    /// <summary>
    /// The volume scale of sound effects: 0 while sound is turned off.
    /// </summary>
    public float EffectVolume
    {
        get { return SystemConfigSave.Instance().IsSoundOn ? 1f : 0f; }
    }

    /// <summary>
    /// Loops the music at a resource path.
    /// </summary>
    public void PlayMusic(string path)
    {
        AudioClip clip = Resources.Load(path) as AudioClip;
        if (clip == null)
        {
            Debug.LogError("Music not found: " + path);
            return;
        }

        musicSource.clip = clip;
        musicSource.mute = !SystemConfigSave.Instance().IsMusicOn;
        musicSource.Play();
    }

    /// <summary>
    /// The game scene's music is the music of the map shown.
    /// </summary>
    public void PlayGameSceneMusic()
    {
        if (MapController.Instance != null)
        {
            MapController.Instance.PlayMapMusic();
        }
    }

    public void PlaySound(string path)
    {
        PlayEffect(path);
    }

    public void PlayEffect(string path)
    {
        AudioClip clip = Resources.Load(path) as AudioClip;
        if (clip == null)
        {
            Debug.LogError("Sound not found: " + path);
            return;
        }

        effectSource.clip = clip;
        effectSource.mute = !SystemConfigSave.Instance().IsSoundOn;
        effectSource.Play();
    }

    public bool EffectIsPlaying()
    {
        return effectSource.isPlaying;
    }

    public void TurnOffMusic()
    {
        musicSource.mute = true;
    }

    public void TurnOnMusic()
    {
        musicSource.mute = false;
    }

    public void TurnOffSound()
    {
        effectSource.mute = true;
    }

    public void TurnOnSound()
    {
        effectSource.mute = false;
    }

    /// <summary>
    /// Music volume in percent.
    /// </summary>
    public void SetMusicVolume(int volume)
    {
        musicSource.volume = volume / 100f;
    }
}
