using System;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// A single entry point over Model, View and Controller. Proxies, commands and mediators are
	/// all looked up by exact string name. A second RegisterCommand for the same notification is
	/// not re-registered. When a mediator is registered, its ListNotificationInterests decides
	/// which notifications reach its HandleNotification, so names added to that list later are not
	/// seen until it is registered again. NotifyObservers takes a prebuilt notification, while the
	/// SendNotification overloads from INotifier build one from a name, an optional body and an
	/// optional type.
	/// </summary>
	public interface IFacade : INotifier
	{
		/// <summary>
		/// Register an <c>IProxy</c> with the <c>Model</c> by name.
		/// </summary>
		/// <param name="proxy">
		/// IProxy to register
		/// </param>
		void RegisterProxy( IProxy proxy );

		/// <summary>
		/// Retrieve an <c>IProxy</c> from the <c>Model</c> by name.
		/// </summary>
		/// <param name="proxyName">
		/// name of the <c>IProxy</c> instance to be retrieved.
		/// </param>
		/// <returns>the <c>IProxy</c> previously regisered by <code>proxyName</code> with the <c>Model</c>.</returns>
		IProxy RetrieveProxy( string proxyName );
		
		/// <summary>
		/// Remove an <c>IProxy</c> from the <c>Model</c> by name.
		/// </summary>
		/// <param name="proxyName">
		/// name of the <c>IProxy</c> instance to be removed.
		/// </param>
		/// <returns>the <c>IProxy</c> that was removed from the <c>Model</c></returns>
		IProxy RemoveProxy( string proxyName );

		/// <summary>
		/// Check if a proxy is registered
		/// </summary>
		/// <param name="proxyName">test proxy name</param>
		/// <returns>T/F proxy instance for name is registered</returns> 		
		bool HasProxy( string proxyName );

		///<summary>
		///Register an <c>ICommand</c> with the <c>Controller</c> by Notification name.
		///</summary>
		///<param name="notificationName">the name of the <c>INotification</c> to associate the <c>ICommand</c> with</param>
		///<param name="commandType">a <c>Type</c> reference for the <c>ICommand</c> to register</param>
		void RegisterCommand( string notificationName, Type commandType );

		///<summary>
		///Remove a previously registered <c>ICommand</c> to <c>INotification</c> mapping.
		///</summary>
		///<param name="notificationName">the name of the <c>INotification</c> to remove the <c>ICommand</c> mapping for</param>
		void RemoveCommand( string notificationName );

		/// <summary>
		/// Check if a command is registered for a given notification.
		/// </summary>
		/// <param name="notificationName">the name of the <c>INotification</c> to check</param>
		/// <returns>T/F if command registered.</returns>
		bool HasCommand( string notificationName );

		/// <summary>
		/// Register an <c>IMediator</c> with the <c>View</c>.
		/// </summary>
		/// <param name="mediator">the <c>IMediator</c> instance to be registered.</param>
		void RegisterMediator( IMediator mediator );

		/// <summary>
		/// Retrieve an <c>IMediator</c> from the <c>View</c> by name.
		/// </summary>
		/// <param name="mediatorName">The name of the <c>IMediator</c> to retrieve.</param>
		/// <returns>The <c>IMediator</c> instance previously registered with the given <code>mediatorName</code> from the <c>View</c>.</returns>
		IMediator RetrieveMediator( string mediatorName );
		
		/// <summary>
		/// Remove an <c>IMediator</c> from the <c>View</c> by name.
		/// </summary>
		/// <param name="mediatorName">
		/// The name of the <c>IMediator</c> to removed from the <c>View</c>
		/// </param>
		/// <remarks>
		/// When an <c>IMediator</c> is registered or removed from the <c>View</c>, it's registered
		/// <c>IMediator.ListNotificationInterests</c> are called to determine what <c>INotifications</c> it wishes
		/// to actively handle.  The <c>IMediator</c> is added to an 'interest table', and may now be used as an
		/// <c>IObserver</c>.
		/// 
		/// <code>
		/// void ListNotificationInterests() 
		///
		/// INotification note1 = new Notification( Notifications.PAUSE );
		/// INotification note2 = new Notification( Notifications.RESUME );
		/// NotifyObservers ( note1 );
		/// NotifyObservers ( note2 );
		/// </code>
		/// </remarks> 
		/// <returns>The <c>IMediator</c> that was removed.</returns>
		IMediator RemoveMediator( string mediatorName );

		/// <summary>
		/// Check if a mediator is registered.
		/// </summary>
		/// <param name="mediatorName">name of mediator to check</param>
		/// <returns>T/F if a mediator instance by this name is registered</returns>
		bool HasMediator( string mediatorName );

		/// <summary>
		/// Notify Observers.
		/// This method is left public mostly for backward compatibility, and to allow you to send custom 
		/// notification classes using the facade.Usually you should just call SendNotification
		/// and pass the parameters, never having to construct the notification yourself.
		/// </summary>
		/// <param name="note">The <c>INotification</c> to send</param>
		void NotifyObservers( INotification note );
	}
}
