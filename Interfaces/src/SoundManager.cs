using UnityEngine;

/// <summary>
/// Background music and one-shot sounds, loaded by name from Resources/Sound. While the sound is
/// off both sources are muted.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
    private AudioSource bgm;
    private AudioSource sound;
    private string[] bgmNames = { "kof", "battle" };

    public SoundManager()
    {
        GameObject go = new GameObject("SoundManager");
        bgm = go.AddComponent<AudioSource>();
        bgm.loop = true;
        sound = go.AddComponent<AudioSource>();
    }

    public bool IsSoundOn
    {
        get { return !bgm.mute; }
        set { bgm.mute = sound.mute = !value; }
    }

    public void PlayBGM(string name)
    {
        bgm.clip = Resources.Load<AudioClip>("Sound/" + name);
        bgm.Play();
    }

    public void PlayBGMRandom()
    {
        PlayBGM(bgmNames[new System.Random().Next(bgmNames.Length)]);
    }

    public void StopBGM()
    {
        bgm.Stop();
    }

    public void PlaySound(string name)
    {
        sound.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
    }
}
