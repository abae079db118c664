using System;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Observer.
	/// </summary>
	/// <remarks>
	/// In PureMVC, <c>IObserver</c> implementors assume these responsibilities:
	/// 
    /// - Encapsulate the notification (interesting event) handling method for the interest.
	/// - Encapsulate the notification context (this) for the Observer.
	/// - Provide methods for setting the interest method, context, and notification.
	/// - Provide a method for notifying the Observer.
	/// 
	/// 
	/// The Observer pattern as described in Design Patterns at Elements of Reusable Object Oriented Software
	/// and numerous other sources is relatively loosely coupled. The requirement is that, 
	/// in a class to be an Observer of a subject, it must implement an Update method which is then registered 
	/// with the Subject as an interest. In this way, the Subject can "notify" the Observer without any 
	/// specific knowledge of the observing class. Because the Update method is implemented by the Observer, 
	/// that method can refer to any specific code in the Observer necessary to react to the interest.
	/// 
	/// PureMVC simplies this relationship in many (but not all) cases by encapsulating the interest method
	/// (Update) and the instance that needs to be notified (this) within this Observer class. When a 
	/// notification is sent by the Subject, it calls notifyObserver to send the notification to the specific
	/// registered Observer.
	/// 
	/// </remarks>
	/// <seealso>View</seealso> 
	/// <seealso>INotification</seealso>
	public interface IObserver
	{
		/// <summary>
		/// Set the method in the Notifying class which should be called when the
		/// notification is received.  Typically this is just a simple visiblility
		/// modification from private to public for the method to be called.
		/// </summary>
		string NotifyMethod { set; }

		/// <summary>
		/// Set a reference to the context object in the Notifying class.
		/// 
		/// Typically this is just a property of the Notifying class.
		/// </summary>
		object NotifyContext { set; }

		/// <summary>
		/// Notification method.
		/// The Observing class typically implements this by calling
		/// the method specified with NotifyMethod on the object specified
		/// by NotifyContext
		/// </summary>
		/// <param name="notification">
		/// The <code>INotification</code> instance that this <code>IObserver</code> is 
		/// required to encapsulate.
		/// </param>
		void NotifyObserver( INotification notification );

		/// <summary>
		/// Encapsulate the comparison of NotifyContext of the object which 
		/// notification is being sent to by the Observer.
		/// </summary>
		/// <param name="obj">
		/// The object to compare to this Observer's <code>NotifyContext</code>.
		/// </param>
		/// <returns>
		/// Will evaluate and return True if the <code>notifyContext</code> passed in equals
		/// the <code>NotifyContext</code> of the Observing class
		/// </returns>
		bool CompareNotifyContext( object obj );
	}
}
