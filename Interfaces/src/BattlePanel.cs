/*
 * Drives the two-sided battle screen, where the player's own side and the rival's side each have a
 * name, coin count, role label and message feed. On start it asks the server to enter the battle.
 * BattlePanelMediator then pushes room data into InitGame and feed lines into ShowMsg, and calls
 * ClearOtherMsg when the rival leaves. The two sides are told apart by comparing each entry's
 * UserName with CommondMsg.Instance.MyName, which the login flow sets. Button listeners and
 * background music exist only while the object is enabled: OnEnable adds them and OnDisable
 * removes them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.dto;

public class BattlePanel : MonoBehaviour
{
    
    public Text tex_RivelUserName;
    public Text tex_RivelCoin;
    public Text tex_RivelBankerPlayer;
    public TexContent RivelBroadcastMsg;
    public BattlePanel_rivalPanel RivalPanel;


    public Text tex_MyUserName;
    public Text tex_MyCoin;
    public Text tex_MyBankerPlayer;
    public TexContent MyBroadcastMsg;
    public BattlePanel_MyPanel MyPanel;

    public Button BtnSound;
    public Button BtnRule;
    public Button BtnExit;

    private void OnEnable()
    {
        BtnSound.onClick.AddListener(OnBtnSoundClick);
        BtnRule.onClick.AddListener(OnBtnRuleClick);
        BtnExit.onClick.AddListener(OnBtnExitClick);

        //修改音乐按钮为当前状态
        BtnSound.GetComponent<Image>().sprite = SoundBtnManager.Instance.GetBtnIcon();
        // Each enable starts a random background track, paired with StopBGM in OnDisable.
        SoundManager.Instance.PlayBGMRandom();

    }
    private void OnDisable()
    {
        BtnSound.onClick.RemoveListener(OnBtnSoundClick);
        BtnRule.onClick.RemoveListener(OnBtnRuleClick);
        BtnExit.onClick.RemoveListener(OnBtnExitClick);
        SoundManager.Instance.StopBGM();
    }
    private void OnBtnRuleClick()
    {
        // The rule panel is moved to the end of its parent's children so it draws over this panel.
        GameObject go = GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab, UINotes.RulePanel);
        go.transform.SetAsLastSibling();
    }

    void OnBtnSoundClick()
    {
        BtnSound.GetComponent<Image>().sprite = SoundBtnManager.Instance.OnBtnSoundClick();
    }

    /// <summary>
    /// 点击退出按钮
    /// </summary>
    private void OnBtnExitClick()
    {
        // Only the request is sent here; unloading this panel and loading LotteryPanel happen in
        // BattlePanelMediator.GetExit when the exit notification arrives.
        NetIO.Instance.write(Protocol.TYPE_BATTLEGAME, 0, BattleProtocol.BATTLE_EXIT_CREQ, null);
    }

    /// <summary>
    /// 开始放置进入请求
    /// </summary>
    private void Start()
    {
        // Start runs once per instance, so the enter request is not repeated when the panel is
        // re-enabled.
        NetIO.Instance.write(Protocol.TYPE_BATTLEGAME, 0, BattleProtocol.BATTLE_ENTER_CREQ, null);
    }

    /// <summary>
    /// 放置游戏
    /// </summary>
    public void InitGame(List<BattleRoomDTO> list)
    {
        // Anything other than exactly two seats is ignored and the labels keep their old text.
        if (list.Count == 2)
        {
            // The seat whose name matches the local player fills the own side; if neither seat
            // matches, only a log line is written.
            if (list[0].UserName == CommondMsg.Instance.MyName)
            {
                tex_MyUserName.text = list[0].UserName;
                tex_MyCoin.text = list[0].Coin.ToString();
                // IsBanker true shows the challenger label (挑战方) and false shows the acceptor
                // label (接受方).
                tex_MyBankerPlayer.text = (!list[0].IsBanker ? "接受方" : "挑战方");
                tex_RivelUserName.text = list[1].UserName;
                tex_RivelCoin.text = list[1].Coin.ToString();
                tex_RivelBankerPlayer.text = (!list[1].IsBanker ? "接受方" : "挑战方");

            }
            else if (list[1].UserName == CommondMsg.Instance.MyName)
            {
                tex_MyUserName.text = list[1].UserName;
                tex_MyCoin.text = list[1].Coin.ToString();
                tex_MyBankerPlayer.text = (!list[1].IsBanker ? "接受方" : "挑战方");
                tex_RivelUserName.text = list[0].UserName;
                tex_RivelCoin.text = list[0].Coin.ToString();
                tex_RivelBankerPlayer.text = (!list[0].IsBanker ? "接受方" : "挑战方");
            }
            else
            {
                Debug.Log("没有一个是自己？");
            }



        }
    }

    /// <summary>
    /// 开始走消息提示 type 0为自己 1为对方 2为两个都展示 msg 消息主体 msgItem只有两个都展示的情况下才会显示
    /// </summary>
    public void ShowMsg(byte type, string msg, string msgItem = null)
    {
        // A non-null msgItem overrides type, so msg goes to the own feed and msgItem to the rival
        // feed; with no msgItem, type 2 puts the same text in both feeds.
        if (msgItem == null)
        {
            switch (type)
            {
                case 0:
                    MyBroadcastMsg.AddMsg(msg);
                    break;
                case 1:
                    RivelBroadcastMsg.AddMsg(msg);
                    break;
                case 2:
                    MyBroadcastMsg.AddMsg(msg);
                    RivelBroadcastMsg.AddMsg(msg);
                    break;
                default:
                    Debug.LogError("发来了错误的类型信息");
                    break;
            }
        }
        else
        {
            MyBroadcastMsg.AddMsg(msg);
            RivelBroadcastMsg.AddMsg(msgItem);
        }
    }

    /// <summary>
    /// 提出对方数据
    /// </summary>
    public void ClearOtherMsg()
    {
        tex_RivelUserName.text = string.Empty;
        tex_RivelCoin.text = string.Empty;
        tex_RivelBankerPlayer.text = string.Empty;
        // The rival feed is cleared first, so the departure notice is added to an emptied feed.
        RivelBroadcastMsg.ClearMsg();
        RivelBroadcastMsg.AddMsg("对方已经退出游戏");
        // These are the same two rival objects that GetBetHandle and GetBetResult toggle during a
        // round.
        RivalPanel.UnKnowCoin.SetActive(false);
        RivalPanel.RotationCoin.HideGameObject();
    }
}
