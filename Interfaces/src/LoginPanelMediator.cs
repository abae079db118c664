/*
 * Opens the login screen on Msg_InitLoginPanel and handles its login click. The click handler
 * checks the typed name and stores it in CommondMsg.Instance.MyName, which the battle code later
 * compares with seat names. It then sends a login request carrying a UserDTO.
 */
using GameProtocol;
using GameProtocol.dto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoginPanelMediator : Mediator
{

    public new const string NAME = "LoginPanelMediator";
    
    private LoginPanel loginPanel;

    public LoginPanelMediator():base(NAME)
    {

    }
    /// <summary>
    /// 获取注册列表
    /// </summary>
    /// <returns></returns>
    public override IList<string> ListNotificationInterests()
    {
        IList<string> notes = new List<string>();
        notes.Add(UINotes.Msg_InitLoginPanel);
        return notes;
    }

    /// <summary>
    /// 处理消息
    /// </summary>
    /// <param name="notification"></param>
    public override void HandleNotification(INotification notification)
    {
        switch (notification.Name)
        {
            case UINotes.Msg_InitLoginPanel:
                Debug.Log("接收到命令,开始启动登陆窗口");
                InitLoginPanel();
                break;
        }
    }
    //初始化
    internal void InitLoginPanel()
    {
        m_mediatorName = NAME;
        GameObject go = GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab,UINotes.LoginPanel);
        
        loginPanel = go.GetComponent<LoginPanel>();
        // Each InitLoginPanel call loads a new panel and subscribes to that instance's event.
        loginPanel.EventBtnLogin += OnBtnLoginClickEvent;




    }
    public void OnBtnLoginClickEvent()
    {
        // A name shorter than three characters, such as "ab", only queues an error message and
        // sends nothing.
        if (loginPanel.IpfUserName.text.Length >= 3)
        {
            Debug.Log(loginPanel.IpfUserName.text);
            // MyName is set as soon as the request goes out, whatever the server later replies.
            CommondMsg.Instance.MyName = loginPanel.IpfUserName.text;
            UserDTO user = new UserDTO();
            user.name = loginPanel.IpfUserName.text;

            NetIO.Instance.write(Protocol.TYPE_LOGIN, 0, LoginProtocol.LOGIN_CREQ, user);
        }
        else
        {
            MessageManager.errors.Add(new MessageModel("用户名至少要三位数", null, 4f));
        }
    }
}
