/*
 * Read-only event data for a dropped connection, built from a message that joins origin and reason
 * plus an optional causing exception. For example, origin "Modem" and reason "NoAnswer" give
 * "Modem: Reason --> NoAnswer".
 */
using System;
using caltanor.communication.foundation;

namespace caltanor.communication.foundation
{
	public partial class DisconnectedEventArgs : EventArgs
	{
		public DisconnectedEventArgs(string origin, string reason, Exception x)
		{
			m_message = origin + ": Reason --> " + reason;
			m_exception = x;
		}

		public string Message
		{
			get { return m_message; }
		}

		public Exception Exception
		{
			get { return m_exception;}
		}
		#region Private fields
		private string m_message;
		private Exception m_exception;
		#endregion
	}
}
