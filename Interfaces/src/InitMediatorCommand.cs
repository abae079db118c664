using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// Runs on UINotes.Com_InitMediator: registers the three mediators and opens the login panel.
/// </summary>
public class InitMediatorCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        Facade.Instance.RegisterMediator(new LoginPanelMediator());
        Facade.Instance.RegisterMediator(new HallPanelMediator());
        Facade.Instance.RegisterMediator(new BattlePanelMediator());
        Facade.Instance.SendNotification(UINotes.Msg_InitLoginPanel);
    }
}
