using UnityEngine;

/// <summary>
/// The sound button's state, shared by the sound buttons of every screen.
/// </summary>
public class SoundBtnManager : Singleton<SoundBtnManager>
{
    private Sprite imgSoundOn = Resources.Load<Sprite>("Image/SoundOn");
    private Sprite imgSoundOff = Resources.Load<Sprite>("Image/SoundOff");

    /// <summary>
    /// 当前声音状态的按钮图标
    /// </summary>
    public Sprite GetBtnIcon()
    {
        return SoundManager.Instance.IsSoundOn ? imgSoundOn : imgSoundOff;
    }

    /// <summary>
    /// 开关声音，返回新的按钮图标
    /// </summary>
    public Sprite OnBtnSoundClick()
    {
        SoundManager.Instance.IsSoundOn = !SoundManager.Instance.IsSoundOn;
        return GetBtnIcon();
    }
}
