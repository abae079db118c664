using System;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC Model.
	/// </summary>
	/// <seealso cref="PureMVC.Core.Model"/>
	public interface IModel
	{
		/// <summary>
		/// Register an <c>IProxy</c>.
		/// </summary>
		/// <param name="proxy">A reference to the <c>IProxy</c> being registered.</param>
		void RegisterProxy( IProxy proxy);

		/// <summary>
		/// Retrieve an <c>IProxy</c>.
		/// </summary>
		/// <param name="proxyName">the name of the <c>IProxy</c> instance to retrieve.</param>
		/// <returns>the <c>IProxy</c> instance with a name matching <code>proxyName</code></returns>
		IProxy RetrieveProxy( string proxyName );
		
		/// <summary>
		/// Remove an <c>IProxy</c> instance.
		/// </summary>
		/// <param name="proxyName">the name of <c>IProxy</c> to remove.</param>
		/// <returns>the <c>IProxy</c> removed</returns>
		IProxy RemoveProxy( string proxyName );
		
		/// <summary>
		/// Check if a proxy is registered
		/// </summary>
		/// <param name="proxyName">the name of the <c>IProxy</c> to look for</param>
		/// <returns>T/F if a proxy with the name is currently registered</returns>
		Boolean HasProxy( string proxyName );
	}
}
