/*
 * Keeps the hall player list on LotteryPanel in step with server notifications. A full list
 * creates one Toggle_Item prefab per user, a join adds one item, a leave removes that user's item,
 * and a battle challenge opens the panel's confirm window with the challenger's name. Joins,
 * leaves and challenges also play a sound. Each handler looks up LotteryPanel through
 * GUIManager.GetGo on every call, and only GetAllUsersHandle checks that it was found.
 */
using GameProtocol.dto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HallPanelMediator : Mediator
{
    public new const string NAME = "HallPanelMediator";
    public LotteryPanel lotteryPanel;
    public HallPanelMediator() : base(NAME)
    {

    }
    void Start()
    {
        
    }

    /// <summary>
    /// 获取注册列表
    /// </summary>
    /// <returns></returns>
    public override IList<string> ListNotificationInterests()
    {
        IList<string> notes = new List<string>();
        notes.Add(UINotes.Msg_GetAllUsersMsg);
        notes.Add(UINotes.Msg_GetInUserMsg);
        notes.Add(UINotes.Msg_GetOutUserMsg);
        notes.Add(UINotes.Msg_ConfirmAcceptBattleMsg);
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
            case UINotes.Msg_GetAllUsersMsg:
                Debug.Log("接收到全部玩家信息:");
                List<UserDTO> userList = notification.Body as List<UserDTO>;
                GetAllUsersHandle(userList);
                break;
            case UINotes.Msg_GetInUserMsg:
                UserDTO  newUser= notification.Body as UserDTO;
                GetInNewUserHandle(newUser);
                break;
            case UINotes.Msg_GetOutUserMsg:
                UserDTO outUser = notification.Body as UserDTO;
                GetOutUserHandle(outUser);
                break;
            case UINotes.Msg_ConfirmAcceptBattleMsg:
                Debug.Log("处理是否接受玩家对战申请");
                // The body is expected to be a string naming the challenger.
                string user = notification.Body as string;
                ConfirmAcceptBattleHandle(user);
                break;
        }
    }

    public void GetAllUsersHandle(List<UserDTO> list)
    {
        GameObject obj = GUIManager.Instance.GetGo(UINotes.LotteryPanel);
        if (obj != null)
        {
            // An empty list creates no items, and nothing in this loop removes items that are
            // already there.
            for (int i = 0; i < list.Count; i++)
            {
                GameObject go = GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab,UINotes.Toggle_Item);
                obj.GetComponent<LotteryPanel>().Grid.SetItem(go, list[i]);
            }

        }
        else
        {
            Debug.Log("没有取到LotteryPanel的信息，请检查");
        }

    }

    public void GetInNewUserHandle(UserDTO user)
    {
        
        GameObject obj = GUIManager.Instance.GetGo(UINotes.LotteryPanel);
        // Each join loads a fresh item prefab, the same way GetAllUsersHandle does.
        GameObject go = GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab, UINotes.Toggle_Item);
        obj.GetComponent<LotteryPanel>().Grid.SetItem(go, user);

        //页面出现音效
        SoundManager.Instance.PlaySound("In");
    }

    public void GetOutUserHandle(UserDTO user)
    {
        GameObject obj = GUIManager.Instance.GetGo(UINotes.LotteryPanel);
        obj.GetComponent<LotteryPanel>().Grid.ClearOutUser(user);

        //播放退出音效
        SoundManager.Instance.PlaySound("Out");
    }

    void ConfirmAcceptBattleHandle(string user)
    {
        Debug.Log("处理是否接受玩家对战申请" + user);
        GameObject obj = GUIManager.Instance.GetGo(UINotes.LotteryPanel);
        // Only the prompt is shown here; the player's answer is handled elsewhere.
        obj.GetComponent<LotteryPanel>().windowsConfirm.ShowBattleMsg(user);

        //播放战斗提示音效
        SoundManager.Instance.PlaySound("Battle");
    }

}
