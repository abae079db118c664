namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Notifier.
	/// 
	/// <c>MacroCommand</c> and <c>SimpleCommand</c>
	/// are both subclassed from <code>Notifier</code>, giving access to the methods of
	/// the same name as those defined here.
	/// </summary>
	/// <seealso cref="Patterns.MacroCommand"/>
	/// <seealso cref="Patterns.Command"/>
	/// <seealso cref="Patterns.Mediator"/>
	/// <seealso cref="Patterns.Proxy"/>
	public interface INotifier
	{
		/// <summary>
		/// Send an <c>INotification</c>.
		/// 
		/// Convenience method to prevent having to construct new 
		/// notification instances in our implementation code.
		/// </summary>
		/// <param name="notificationName">the name of the notiification to send</param>
		void SendNotification( string notificationName );

		/// <summary>
		/// Send an <c>INotification</c>.
		/// 
		/// Convenience method to prevent having to construct new 
		/// notification instances in our implementation code.
		/// </summary>
		/// <param name="notificationName">the name of the notiification to send</param>
		/// <param name="body">the body of the notification</param>
		void SendNotification( string notificationName, object body );

		/// <summary>
		/// Send an <c>INotification</c>.
		/// 
		/// Convenience method to prevent having to construct new 
		/// notification instances in our implementation code.
		/// </summary>
		/// <param name="notificationName">the name of the notiification to send</param>
		/// <param name="body">the body of the notification</param>
		/// <param name="type">the type of the notification</param>
		void SendNotification( string notificationName, object body, string type );
	}
}
