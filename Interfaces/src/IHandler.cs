/// <summary>
/// Contract for receivers of incoming SocketModel messages through MessageReceive.
/// </summary>
interface IHandler
{
    void MessageReceive(SocketModel model);
}
