using System.Collections.Generic;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Mediator.
	/// </summary>
	/// <remarks>
	/// In PureMVC, <c>IMediator</c> implementors assume these responsibilities:
	/// 
	/// - Implement a list of <c>INotification</c> name values they are interested in.
	/// - Implement a <c>HandleNotification</c> method that is called by the <c>View</c> when a 
	///	<c>INotification</c> is sent that matches an item in the previously specified list.
	/// - Implement methods that are called when the Mediator is registered or removed from the <c>View</c>
	/// </remarks>
	/// <seealso>View</seealso>
	/// <seealso>Notifications</seealso>
	public interface IMediator
	{
		/// <summary>
		/// Registered name of this <c>IMediator</c>.
		/// </summary>
		/// <returns>the instance name of the <c>IMediator</c></returns>
		string MediatorName{get;} 
	
		/// <summary>
		/// Get or set the ViewComponent encapsulated by this <c>IMediator</c>.
		/// 
		/// A reference is available both in typed and untyped form for subclasses that 
		/// need it.
		/// </summary>
		object ViewComponent{get;set;}

		/// <summary>
		/// List the <c>INotification</c> names this <c>IMediator</c> is interested in being notified of.
		/// </summary>
		/// <returns>the list of notifications</returns>
		IList<string> ListNotificationInterests();

		/// <summary>
		/// Handle <c>INotification</c>s.
		/// </summary>
		/// <param name="note">a notification that this <c>IMediator</c> is interested in.</param>
		/// <remarks>
		/// Typically this will be handled in a switch statement, with one 'case' entry per 
		/// <c>INotification</c> the <c>IMediator</c> is interested in.
		/// </remarks>
		void HandleNotification( INotification notification );

		/// <summary>
		/// Called by the <c>IView</c> when the <c>IMediator</c> is registered
		/// </summary>
		void OnRegister();

		/// <summary>
		/// Called by the <c>IView</c> when the <c>IMediator</c> is removed.
		/// </summary>
		void OnRemove();

	}
}
