namespace PureMVC.Interfaces
{
	/// <summary>
	/// the interface definition for a PureMVC Proxy.
	/// 
	/// In PureMVC, <see cref="PureMVC.Patterns.Proxy"/> implementors assume these responsibilities:
	/// 
	/// - implement a common method which returns the name of the Proxy
	/// - provide methods for setting and getting the data object
	/// 
	/// Additionally, <c>IProxy</c>s typically:
	/// 
	/// - Maintain references to one or more pieces of model data.
	/// - Provide methods for manipulating that data.
	/// - Provide the data object to <c>ICommand</c>s upon request
	/// - Generate <c>INotifications</c> when the model the proxy contains changes.
	/// - Expose interfaces for manipulation of and access to the model instances they contain
	/// 
	/// </summary>
	public interface IProxy
	{
		/// <summary>
		/// Get the name of the <c>IProxy</c> instance
		/// </summary>
		string ProxyName{get;}

		/// <summary>
		/// Get or set the <c>IProxy</c>'s data object
		/// </summary>
		object Data{get;set;}

		/// <summary>
		/// Called by the Model when the <c>IProxy</c> is registered
		/// </summary>
		void OnRegister();

		/// <summary>
		/// Called by the Model when the <c>IProxy</c> is removed
		/// </summary>
		void OnRemove();
	}
}
