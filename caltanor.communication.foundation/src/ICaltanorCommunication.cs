/*
 * Contract for a connection port that can act as a client, which connects and sends commands and
 * receives responses, or as a server, which sends responses. Connect, send and disconnect
 * operations each come in a blocking form and a Begin/End pair following the .NET IAsyncResult
 * pattern. The client and server send operations also have Abort methods. Port settings go in and
 * out as XML strings. Four events report unsolicited commands, diagnostics, disconnection and
 * progress.
 */
using System;
using System.Windows.Forms;

namespace caltanor.communication.foundation
{
	public interface ICaltanorCommunication
	{
		//client and server
		bool Connected { get;}
		DiagLevel DiagnosticLevel {get; set;}
		bool IsClient { get;}
		bool IsServer { get;}
		int MaxPayload { get;}
		int OptimumPayload{get;}
		string DisplayName{get;}

		//client-specific
		void Connect();
		/// <summary>
		/// The IAsyncResult returned here must be handed to EndConnect, which completes the call.
		/// The same pairing holds for the other Begin/End methods.
		/// </summary>
		IAsyncResult BeginConnect (AsyncCallback cb, object state);
		void EndConnect(IAsyncResult ar);
		void AbortConnect();

		/// <summary>
		/// The response comes back through the out parameter, and commandExecutionTime travels with
		/// the command.
		/// </summary>
		void SendCommand(byte[] command, int commandExecutionTime, out byte[] response);
		IAsyncResult BeginSendCommand(byte[] command, int commandExecutionTime, AsyncCallback cb, object state);
		void EndSendCommand(IAsyncResult ar, out byte[] response);
		void AbortSendCommand();

		//server-specific
		void SendResponse(byte[] response);
		IAsyncResult BeginSendResponse (byte[] response, AsyncCallback cb, object state);
		void EndSendResponse(IAsyncResult ar);
		void AbortSendResponse();

		void Disconnect();
		IAsyncResult BeginDisconnect (AsyncCallback cb, object state);
		void EndDisconnect(IAsyncResult ar);

		// GUI
		void OpenConfigurationDialog(IWin32Window owner, out bool stateChanged);
		// state
		string GetState();
		/// <summary>
		/// The return value reports the outcome, and xmlActualState hands back the state the port
		/// ended up with.
		/// </summary>
		bool SetState(string xmlProposedState, out string xmlActualState);


		event UnsolicitedCommandEventHandler UnsolicitedEvent;
		event DiagnosticEventHandler DiagnosticEvent;
		event DisconnectedEventHandler DisconnectedEvent;
		event ProgressEventHandler ProgressEvent;
	}
}
