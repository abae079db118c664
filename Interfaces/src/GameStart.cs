using System.Collections.Generic;
using GameProtocol;
using PureMVC.Patterns;
using UnityEngine;

/// <summary>
/// The script the scene starts with. It starts the facade, hands each message from the server to
/// the handler of its module once a frame, and opens the exit panel on the back key.
/// </summary>
public class GameStart : MonoBehaviour
{
    public MessageManager MessageManager;

    private Dictionary<byte, IHandler> handlers = new Dictionary<byte, IHandler>
    {
        { Protocol.TYPE_LOGIN, new LoginHandler() },
        { Protocol.TYPE_HALL, new HallHandler() },
        { Protocol.TYPE_BATTLEGAME, new BattleHandler() },
    };

    void Start()
    {
        Facade.Instance.RegisterCommand(UINotes.Com_InitMediator, typeof(InitMediatorCommand));
        Facade.Instance.SendNotification(UINotes.Com_InitMediator);
    }

    void Update()
    {
        SocketModel model;
        while ((model = NetIO.Instance.Read()) != null)
        {
            IHandler handler;
            if (handlers.TryGetValue(model.type, out handler))
            {
                handler.MessageReceive(model);
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape) && GUIManager.Instance.GetGo(UINotes.ExitPanel) == null)
        {
            GUIManager.Instance.LoadGUI(GUIManager.GUITYPE.Prefab, UINotes.ExitPanel);
        }
    }
}
