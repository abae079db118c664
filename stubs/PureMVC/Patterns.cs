// Stand-in for PureMVC's runtime classes, which no registry serves: written fresh against the
// project's own interfaces (Interfaces/src/PureMVC/Interfaces), with only what the game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Notification : INotification
    {
        public Notification(string name, object body)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; private set; }
        public object Body { get; set; }
        public string Type { get; set; }

        public override string ToString()
        {
            return "Notification " + Name;
        }
    }

    public class Mediator : IMediator
    {
        public const string NAME = "Mediator";
        protected string m_mediatorName;

        public Mediator(string mediatorName)
        {
            m_mediatorName = mediatorName;
        }

        public string MediatorName
        {
            get { return m_mediatorName; }
        }

        public object ViewComponent { get; set; }

        public virtual IList<string> ListNotificationInterests()
        {
            return new List<string>();
        }

        public virtual void HandleNotification(INotification notification)
        {
        }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }

    public class SimpleCommand : ICommand
    {
        public virtual void Execute(INotification notification)
        {
        }
    }

    /// <summary>
    /// The one facade: it keeps the mediators and commands and hands each notification to the
    /// mediators that listed it, then to its command.
    /// </summary>
    public class Facade
    {
        private static Facade instance;
        private Dictionary<string, IMediator> mediators = new Dictionary<string, IMediator>();
        private Dictionary<string, Type> commands = new Dictionary<string, Type>();

        public static Facade Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Facade();
                }
                return instance;
            }
        }

        public void RegisterMediator(IMediator mediator)
        {
            // A second mediator with the same name replaces the first here, whereas PureMVC keeps
            // the first one and ignores the new one.
            mediators[mediator.MediatorName] = mediator;
            mediator.OnRegister();
        }

        public void RegisterCommand(string notificationName, Type commandType)
        {
            commands[notificationName] = commandType;
        }

        public void NotifyObservers(INotification note)
        {
            // Interests are read again on every notification and mediators always run before the
            // command. PureMVC reads interests once at registration and notifies observers in the
            // order they were registered.
            foreach (IMediator mediator in mediators.Values.ToList())
            {
                if (mediator.ListNotificationInterests().Contains(note.Name))
                {
                    mediator.HandleNotification(note);
                }
            }
            Type command;
            if (commands.TryGetValue(note.Name, out command))
            {
                ((ICommand)Activator.CreateInstance(command)).Execute(note);
            }
        }

        public void SendNotification(string notificationName, object body = null)
        {
            NotifyObservers(new Notification(notificationName, body));
        }
    }
}
