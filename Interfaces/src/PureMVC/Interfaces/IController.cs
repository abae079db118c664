using System;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Controller.
	/// 
	/// In PureMVC, <c>IController</c> implementors assume these responsibilities:
	/// 
	/// - Remember which <c>ICommand</c>s are intended to handle which <c>INotifications</c>.
	/// - Registers itself as an <c>IObserver</c> with the <c>View</c> for each <c>INotification</c> 
	/// that it has an <c>ICommand</c> mapping for.
	/// - Creates a new instance of the proper <c>ICommand</c> to handle a given <c>INotification</c> 
	/// when notified by the <c>View</c>.
	/// - Calls the <c>ICommand</c>'s Execute Method, passing in the <c>INotification</c>.
	/// 
	/// Your application must register <c>ICommands</c> with the <c>IController</c>.
	/// </summary>
	/// <seealso cref="PureMVC.Core.Controller"/>
	public interface IController
	{
		/// <summary>
		/// Register a particular <c>ICommand</c> class as the handler for a particular <c>INotification</c>.
		/// <P>
		/// If an <c>ICommand</c> has previously been registered to handle <c>INotification</c>, then it is NOT
		/// re-registered.
		/// <P>
		/// <remarks>
		/// It may be better to
		/// check IController.hasCommand( notificationName ) to see if an <c>ICommand</c> if
		/// already registered for <c>notificationName</c>
		/// </remarks>
		/// </summary>
		/// <param name="notificationName">name of the <c>INotification</c> to associate the <c>ICommand</c> with</param>
		/// <param name="commandType">type indicating <c>ICommand</c> to register</param>

		void RegisterCommand( string notificationName, Type commandType );

		/// <summary>
		/// Execute the <c>ICommand</c> previously registered as the handler for <c>INotificationName</c>.
		/// </summary>
		/// <param name="notification">notification instance containing name and payload for execution</param>
		void ExecuteCommand( INotification notification );
		
		
		/// <summary>
		/// Remove a previously registered <c>ICommand</c> handler.
		/// </summary>
		/// <param name="notificationName">if the <c>ICommand</c> registered for this notification needs to be removed</param>
		void RemoveCommand( string notificationName );

		/// <summary>
		/// Check if a command is registered for a given notification 
		/// </summary>
		/// <param name="notificationName">notification name</param>
		/// <returns>T/F if a command is currently registered for this notification</returns> 
		bool HasCommand( string notificationName );
	}	
}
