/*
 * Runs the hall panel: each enable sends a hall-enter request, wires the sound button and starts
 * music, disable unwires it, and quitting sends a leave request.
 */
using UnityEngine;
using GameProtocol;
using UnityEngine.UI;

public class LotteryPanel : MonoBehaviour {
	public Button BtnSound;
	public LotteryPanel_GridInfo Grid;
	public WindowsConfirm windowsConfirm;
	public Sprite[] BtnImgs;
    private bool isCanPlay = true;

	void Start () {
		
	}

    void OnEnable()
    {
        NetIO.Instance.write(Protocol.TYPE_HALL, 0, HallProtocol.ENTER_ALL_CREQ, null);
		BtnSound.onClick.AddListener (OnBtnSoundClick);
        BtnSound.GetComponent<Image>().sprite = SoundBtnManager.Instance.GetBtnIcon();
        SoundManager.Instance.PlayBGM("kof");
    }

    void OnDisable()
    {
        // Pairs with the AddListener in OnEnable, so repeated enables don't stack duplicate click
        // handlers.
        BtnSound.onClick.RemoveListener(OnBtnSoundClick);
    }

	public void ShowBattleWindows(string userName)
	{
		windowsConfirm.ShowBattleMsg (userName);
	}

	void OnApplicationQuit()
	{
		NetIO.Instance.write(Protocol.TYPE_HALL, 0, HallProtocol.LEAVE_CREQ, null);
	}

    public void OnBtnSoundClick()
    {
        // The sound manager handles the click and returns the icon to show.
        BtnSound.GetComponent<Image>().sprite = SoundBtnManager.Instance.OnBtnSoundClick();
    }
}
