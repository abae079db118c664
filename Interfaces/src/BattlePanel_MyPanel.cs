/*
 * Holds the local player's bet controls: two toggles, a confirm button, a continue button and the
 * player's own spinning coin. Confirm sends the chosen side as a bool bet request and hides the
 * controls. BattlePanelMediator calls DelayShowBtnContinue after each result, and Continue then
 * restores the controls and sends the continue request.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;

public class BattlePanel_MyPanel : MonoBehaviour
{
    public Toggle tog_Up;
    public Toggle tog_Down;
    public Button BtnConfirm;
    public Button BtnContinue;

    public CoinRotation RotationCoin;
    private void Start()
    {
        // Continue stays hidden until ShowBtnContinue runs.
        BtnContinue.gameObject.SetActive(false);
    }
    private void OnEnable()
    {
        BtnConfirm.onClick.AddListener(OnBtnConfirmClick);
        BtnContinue.onClick.AddListener(OnBtnContinueClick);
    }
    private void OnDisable()
    {
        BtnConfirm.onClick.RemoveListener(OnBtnConfirmClick);
        BtnContinue.onClick.RemoveListener(OnBtnContinueClick);
    }

    public void ShowOrHideRotationCoin(bool isShow, int rotationNum = 2)
    {
        RotationCoin.gameObject.SetActive(isShow);
        RotationCoin.SetRotationTime(rotationNum);
    }

    public void OnBtnConfirmClick()
    {
        // tog_Up takes priority if both toggles are on; with neither on, nothing is sent and the
        // controls stay visible.
        if (tog_Up.isOn)
        {
            NetIO.Instance.write(Protocol.TYPE_BATTLEGAME, 0, BattleProtocol.BATTLE_BET_CREQ, true);
            ShowOrHideRotationCoin(true, 2);
        }
        else if (tog_Down.isOn)
        {
            NetIO.Instance.write(Protocol.TYPE_BATTLEGAME, 0, BattleProtocol.BATTLE_BET_CREQ, false);
            ShowOrHideRotationCoin(true, 1);
        }
        else
        {
            Debug.LogError("两个按钮都没选中,出错提示");
            return;
        }

        ShowOrHideBtn(false);
        this.BtnConfirm.gameObject.SetActive(false);

    }
    public void OnBtnContinueClick()
    {
        this.BtnConfirm.gameObject.SetActive(true);
        ShowOrHideBtn(true);
        this.BtnContinue.gameObject.SetActive(false);
        RotationCoin.HideGameObject();
        NetIO.Instance.write(Protocol.TYPE_BATTLEGAME, 0, BattleProtocol.BATTLE_BET_CONTINUE_CREQ, null);
    }

    private void ShowOrHideBtn(bool b)
    {
        tog_Up.gameObject.SetActive(b);
        tog_Down.gameObject.SetActive(b);
    }

    public void DelayShowBtnContinue(float delayTime)
    {
        // Invoke finds the method by its name, so renaming ShowBtnContinue also requires changing
        // this string.
        Invoke("ShowBtnContinue",delayTime);
    }

    void ShowBtnContinue()
    {
        this.BtnContinue.gameObject.SetActive(true);
    }
}
