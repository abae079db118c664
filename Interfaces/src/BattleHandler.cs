/*
 * Turns each battle-module reply from the server into a facade notification chosen by its command.
 * The enter and bet-result replies pass the server's message on as the body, and the other four
 * pass none.
 */
using GameProtocol;
using PureMVC.Patterns;

/// <summary>
/// Battle replies, handed to BattlePanelMediator.
/// </summary>
public class BattleHandler : IHandler
{
    public void MessageReceive(SocketModel model)
    {
        // A command with no case here is dropped without any notification.
        switch (model.command)
        {
            case BattleProtocol.BATTLE_ENTER_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetBattleGameInitMsg, model.message);
                break;
            case BattleProtocol.BATTLE_BET_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetBattleGameBetMsg);
                break;
            case BattleProtocol.BATTLE_BET_RESULT:
                Facade.Instance.SendNotification(UINotes.Msg_GetBattleGameBetResultMsg, model.message);
                break;
            case BattleProtocol.BATTLE_BET_CONTINUE_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetBattleGameBetContinueMsg);
                break;
            case BattleProtocol.BATTLE_EXIT_SRES:
                Facade.Instance.SendNotification(UINotes.Msg_GetBattleGameExitMsg);
                break;
            // The other player's exit has its own command, kept apart from this player's own exit
            // reply above.
            case BattleProtocol.BATTLE_EXIT_OTHE_SRESR:
                Facade.Instance.SendNotification(UINotes.Msg_GetBattleGameOtherExitMsg);
                break;
        }
    }
}
