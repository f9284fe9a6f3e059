using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    public AudioSource musicAudioCSource;
    public AudioSource soundAudioSource;

    void Awake()
    {
        // Every scene build adds a new SoundManager, and the last one's Awake wins.
        Instance = this;
        // Both sources must be assigned before Awake.
        musicAudioCSource.loop = true;
        PlayBGM("BGM1");
    }

    public float BGMVolume
    {
        get { return musicAudioCSource.volume; }
        set { musicAudioCSource.volume = value; }
    }

    public void PlayAudio(string name)
    {
        // Nothing plays while sound is muted; each clip plays at the set sound volume.
        if (!SetManager.Instance.SoundMute)
            soundAudioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name), SetManager.Instance.SoundVolume);
    }

    public void PlayBGM(string name)
    {
        musicAudioCSource.clip = Resources.Load<AudioClip>("Music/" + name);
        PlayBGM();
    }

    /// <summary>Plays the music, muted while the sound is off.</summary>
    public void PlayBGM()
    {
        // Mute is read only here, so a change of SoundMute needs PlayBGM again.
        musicAudioCSource.mute = SetManager.Instance.SoundMute;
        musicAudioCSource.volume = SetManager.Instance.MusicVolume;
        musicAudioCSource.Play();
    }
}
