/*
 * Delegate signatures for the four ICaltanorCommunication events. Each one takes the sender and
 * the matching EventArgs subclass defined alongside it.
 */
namespace caltanor.communication.foundation
{
	/// <summary>
	/// Signature for ICaltanorCommunication.DiagnosticEvent.
	/// </summary>
	public delegate void DiagnosticEventHandler(object sender, DiagnosticEventArgs e);

	public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs e);

	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

	public delegate void UnsolicitedCommandEventHandler(object sender, UnsolicitedEventArgs e);
}
