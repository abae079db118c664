using GameProtocol;

/// <summary>
/// Login replies: 0 opens the lobby in place of the login panel, anything else is refused.
/// </summary>
public class LoginHandler : IHandler
{
    public void MessageReceive(SocketModel model)
    {
        switch (model.command)
        {
            case LoginProtocol.LOGIN_SRES:
                if ((int)model.message == 0)
                {
                    GUIManager.Instance.UnLoadGUI(UINotes.LoginPanel);
                    GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab, UINotes.LotteryPanel);
                }
                else
                {
                    MessageManager.errors.Add(new MessageModel("该用户名已经在线", null, 4f));
                }
                break;
        }
    }
}
