namespace PureMVC.Interfaces
{
	/// <summary>
	/// The interface definition for a PureMVC SimpleCommand.
	/// 
	/// Your subclass should override the <c>execute</c> method where your business logic will handle the 
	/// <c>INotification</c>.
	/// 
	/// </summary>
	/// <seealso cref="PureMVC.Patterns.Command"/>
	public interface ICommand 
	{
		/// <summary>
		/// The Controller creates a new command instance for each notification, so fields do not
		/// keep state between calls.
		/// </summary>
		void Execute( INotification notification );
	}
}
