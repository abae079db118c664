/*
 * Turns lobby replies from the server into facade notifications that carry the server's message.
 * Two commands are handled here instead: a failed challenge queues a four-second error text for
 * MessageManager, and a started battle swaps the lobby panel for the battle panel through
 * GUIManager.
 */
using GameProtocol;
using PureMVC.Patterns;

/// <summary>
/// Lobby replies, handed to HallPanelMediator; a started battle swaps the lobby for the battle
/// screen.
/// </summary>
public class HallHandler : IHandler
{
    public void MessageReceive(SocketModel model)
    {
        switch (model.command)
        {
            case HallProtocol.ENTER_ALL_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetAllUsersMsg, model.message);
                break;
            case HallProtocol.ENTER_SINGLE_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetInUserMsg, model.message);
                break;
            case HallProtocol.LEAVE_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetOutUserMsg, model.message);
                break;
            case HallProtocol.BATTLE_CONFIRM_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_ConfirmAcceptBattleMsg, model.message);
                break;
            case HallProtocol.BATTLE_ESRES:
                // The message has no callback, so MessageManager only shows it for 4 seconds and
                // then drops it.
                MessageManager.errors.Add(new MessageModel("对战邀请失败", null, 4f));
                break;
            case HallProtocol.BATTLE_GAMESTART_SRES:
                // If the lobby panel is not loaded, UnLoadGUI just removes nothing, and the battle
                // panel is still loaded.
                GUIManager.Instance.UnLoadGUI(UINotes.LotteryPanel);
                GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab, UINotes.BattlePanel);
                break;
        }
    }
}
