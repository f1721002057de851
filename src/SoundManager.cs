using UnityEngine;

/// <summary>
/// 声音管理: plays the voices of the scene on its own AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager self;

    public AudioSource speakAS;

    void Awake()
    {
        self = this;
        speakAS = gameObject.AddComponent<AudioSource>();
    }

    public void SetPlaySpeakAC(AudioClip clip)
    {
        speakAS.clip = clip;
        speakAS.Play();
    }
}
