/*
 * Routes battle-room notifications to the battle screen. Most handlers fetch the BattlePanel
 * component through GUIManager only when the cached reference is null; GetBetResult fetches it
 * again on every call. They update the rival's coin display, the feeds and the labels. lastCoin
 * links the calls: it is set from the local seat at init, then each result is compared with it to
 * pick a win or loss sound before it is replaced.
 */
using GameProtocol.dto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattlePanelMediator : Mediator
{
    /// <summary>
    /// The new modifier hides the base Mediator's NAME, so this constant is what the mediator
    /// registers under.
    /// </summary>
    public new const string NAME = "BattlePanelMediator";
    public BattlePanel battlePanel;

    /// <summary>
    /// itemCoin is this player's coin from the latest result and lastCoin is the one before it,
    /// the coin on entering the room for the first result.
    /// </summary>
    private int itemCoin = 0;
    private int lastCoin = 0;

    public BattlePanelMediator() : base(NAME)
    {

    }

    /// <summary>
    /// 获取注册列表
    /// </summary>
    /// <returns></returns>
    public override IList<string> ListNotificationInterests()
    {
        // Each name listed here also needs a case in HandleNotification, otherwise the
        // notification is delivered and silently ignored.
        IList<string> notes = new List<string>();
        notes.Add(UINotes.Msg_GetBattleGameInitMsg);
        notes.Add(UINotes.Msg_GetBattleGameBetMsg);
        notes.Add(UINotes.Msg_GetBattleGameBetResultMsg);
        notes.Add(UINotes.Msg_GetBattleGameBetContinueMsg);
        notes.Add(UINotes.Msg_GetBattleGameExitMsg);
        notes.Add(UINotes.Msg_GetBattleGameOtherExitMsg);
        return notes;
    }

    /// <summary>
    /// 处理消息
    /// </summary>
    /// <param name="notification"></param>
    public override void HandleNotification(INotification notification)
    {
        Debug.Log(notification.Name);
        switch (notification.Name)
        {
            case UINotes.Msg_GetBattleGameInitMsg:
                Debug.Log("接收到全部玩家信息:");
                // The body is expected to be a List<BattleRoomDTO>; as gives null for any other
                // type.
                List<BattleRoomDTO> userList = notification.Body as List<BattleRoomDTO>;
                GetAllUsersHandle(userList);
                break;
            case UINotes.Msg_GetBattleGameBetMsg:
                GetBetHandle();
                break;
            case UINotes.Msg_GetBattleGameBetResultMsg:
                List<BattleRoomDTO> list = notification.Body as List<BattleRoomDTO>;
                GetBetResult(list);
                break;
            case UINotes.Msg_GetBattleGameBetContinueMsg:
                GetBetContinue();
                break;
            case UINotes.Msg_GetBattleGameExitMsg:
                GetExit();
                break;
            case  UINotes.Msg_GetBattleGameOtherExitMsg:
                GetOtherExit();
                break;
        }
    }
    
    
    private void GetAllUsersHandle(List<BattleRoomDTO> userList)
    {
        if (battlePanel == null)
        {
            GameObject go = GUIManager.Instance.GetGo(UINotes.BattlePanel);
            battlePanel = go.GetComponent<BattlePanel>();
        }
        battlePanel.InitGame(userList);
        // If no seat matches the local name, lastCoin keeps its previous value instead of
        // resetting.
        BattleRoomDTO mySeat = userList.Find(seat => seat.UserName == CommondMsg.Instance.MyName);
        lastCoin = mySeat != null ? mySeat.Coin : lastCoin;
        // The rival coin starts spinning with 1000 passed as its rotation value; GetBetHandle
        // hides it again.
        battlePanel.RivalPanel.ShowOrHideRotationCoin(true, 1000);

    }

    /// <summary>
    /// 通知展示按钮
    /// </summary>
    private void GetBetHandle()
    {
        if (battlePanel == null)
        {
            GameObject go = GUIManager.Instance.GetGo(UINotes.BattlePanel);
            battlePanel = go.GetComponent<BattlePanel>();
        }
        // rivalPanel turns the 2 into -1 because isShow is false, then the unknown-coin marker
        // takes the coin's place and the rival feed reports that the choice is made.
        battlePanel.RivalPanel.ShowOrHideRotationCoin(false, 2);
        battlePanel.RivalPanel.ShowOrHideUnKnowCoin(true);
        battlePanel.ShowMsg(1, "对方已经选择完毕");
    }

    private void GetBetResult(List<BattleRoomDTO> list)
    {
        GameObject go = GUIManager.Instance.GetGo(UINotes.BattlePanel);
        battlePanel = go.GetComponent<BattlePanel>();
        // The marker shown by GetBetHandle is removed before the rival's actual choice is
        // revealed.
        battlePanel.RivalPanel.ShowOrHideUnKnowCoin(false);
        if (list.Count == 2)
        {
            if (list[0].UserName == CommondMsg.Instance.MyName)
            {
                // The rival is the other seat; its BetType 1 means heads (正面) and 0 means tails
                // (反面).
                int currentBetType = list[1].BetType;
                if (currentBetType == 1)
                {
                    Debug.Log("对方下了正面");
                    battlePanel.ShowMsg(1, "对方选择了正面");
                }
                else if(currentBetType == 0)
                {
                    Debug.Log("对方下了反面");
                    battlePanel.ShowMsg(1, "对方选择了反面");
                }

                // BetType plus one gives the rotation value: 1 becomes 2 and 0 becomes 1, the same
                // values MyPanel uses for its own true and false bets. Any other BetType posts no
                // message but still passes BetType+1.
                battlePanel.RivalPanel.ShowOrHideRotationCoin(true, currentBetType + 1);
             }else if (list[1].UserName == CommondMsg.Instance.MyName)
            {
                int currentBetType = list[0].BetType;
                if (currentBetType == 1)
                {
                    Debug.Log("对方下了正面");
                    battlePanel.ShowMsg(1, "对方选择了正面");
                }
                else if(currentBetType == 0)
                {
                    Debug.Log("对方下了反面");
                    battlePanel.ShowMsg(1, "对方选择了反面");
                }

                battlePanel.RivalPanel.ShowOrHideRotationCoin(true, currentBetType + 1);
            }
            else
            {
                Debug.Log("没有一个是自己？");
            }

        }

        // UpdateMsg is called whatever the list size; with anything but two seats it does nothing.
        UpdateMsg(list);
    }

    private void UpdateMsg(List<BattleRoomDTO> list)
    {
        if (list.Count == 2)
        {
            if (list[0].UserName == CommondMsg.Instance.MyName)
            {
                // If neither seat matches, itemCoin keeps the previous result's value.
                itemCoin = list[0].Coin;
            }
            else if (list[1].UserName == CommondMsg.Instance.MyName)
            {
                itemCoin = list[1].Coin;
            }
            
            // A tie counts as a loss. Example: lastCoin 100 and a result of 150 plays Win and
            // stores 150; a following result of 150 plays Lose.
            if (itemCoin > lastCoin)
            {
                SoundManager.Instance.PlaySound("Win");

            }
            else
            {
                SoundManager.Instance.PlaySound("Lose");
            }
            lastCoin = itemCoin;

            if (list.Count == 2)
            {
                if(list[0].UserName == CommondMsg.Instance.MyName)
                {
                    // Same label mapping as BattlePanel.InitGame, applied again so that the coin
                    // totals show the result.
                    battlePanel.tex_MyUserName.text = list[0].UserName;
                    battlePanel.tex_MyCoin.text = list[0].Coin.ToString();
                    battlePanel.tex_MyBankerPlayer.text = (!list[0].IsBanker ? "接受方" : "挑战方");
                    battlePanel.tex_RivelUserName.text = list[1].UserName;
                    battlePanel.tex_RivelCoin.text = list[1].Coin.ToString();
                    battlePanel.tex_RivelBankerPlayer.text = (!list[1].IsBanker ? "接受方" : "挑战方");

                }else if(list[1].UserName == CommondMsg.Instance.MyName)
                {
                    battlePanel.tex_MyUserName.text = list[1].UserName;
                    battlePanel.tex_MyCoin.text = list[1].Coin.ToString();
                    battlePanel.tex_MyBankerPlayer.text = (!list[1].IsBanker ? "接受方" : "挑战方");
                    battlePanel.tex_RivelUserName.text = list[0].UserName;
                    battlePanel.tex_RivelCoin.text = list[0].Coin.ToString();
                    battlePanel.tex_RivelBankerPlayer.text = (!list[0].IsBanker ? "接受方" : "挑战方");
                }
                else
                {
                    Debug.Log("没有一个是自己？");
                }

                

            }

            // The continue button appears 5 seconds later through MyPanel's Invoke, even when
            // neither seat matched.
            battlePanel.MyPanel.DelayShowBtnContinue(5f);
        }

    }

    /// <summary>
    /// 对方又继续的请求
    /// </summary>
    private void GetBetContinue()
    {
        Debug.Log("对方继续了");
        if (battlePanel == null)
        {
            GameObject go = GUIManager.Instance.GetGo(UINotes.BattlePanel);
            battlePanel = go.GetComponent<BattlePanel>();
        }
        battlePanel.ShowMsg(1,"对方继续开始游戏");
        // The rival coin spins again with 10000 passed as its rotation value, ready for the next
        // round.
        battlePanel.RivalPanel.ShowOrHideRotationCoin(true, 10000);
    }

    /// <summary>
    /// 退出方自己的退出协议
    /// </summary>
    private void GetExit()
    {
        // This is the reply path for BattlePanel's exit button: the battle screen is unloaded and
        // LotteryPanel, the list HallPanelMediator fills, is loaded.
        GUIManager.Instance.UnLoadGUI(UINotes.BattlePanel);
        GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab, UINotes.LotteryPanel);
    }

    private void GetOtherExit()
    {
        Debug.Log("对方退出游戏清空对方的数据");
        if (battlePanel == null)
        {
            GameObject go = GUIManager.Instance.GetGo(UINotes.BattlePanel);
            battlePanel = go.GetComponent<BattlePanel>();
        }
        // Only the rival's data is cleared; the local player's side keeps its text.
        battlePanel.ClearOtherMsg();

    }

}
