using System;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Notification.
	/// </summary>
	public interface INotification
	{
		/// <summary>
		/// The name of the <c>INotification</c> instance.
		/// 
		/// Notification names are available as readonly declarations from the implementor, for example:
		/// 
		/// <code>public final static string NAME = "NotificationName";</code>
		/// </summary>
		/// <returns>name of the <c>INotification</c> instance.</returns>
		string Name{get;}
		
		/// <summary>
		/// Get or set the <c>INotification</c> instance body.
		/// </summary>
		object Body{get;set;}

		/// <summary>
		/// Get or set the <c>INotification</c> type.
		/// </summary>
		string Type{get;set;}

		/// <summary>
		/// Get the string representation of the 
		/// <c>INotification</c> instance.
		/// </summary>
		/// <returns>a string representation of the <c>INotification</c> instance.</returns>
		/// <remarks>This method returns the Name, Body and Type of the instance as a single string</remarks>
		String ToString();
	}
}
