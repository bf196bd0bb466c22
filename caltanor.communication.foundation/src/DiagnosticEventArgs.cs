/*
 * Read-only event data for a diagnostic report, built from a message prefixed with its subsystem
 * name and an integer severity. For example, subsystem "Port" and text "timeout" give the message
 * "Port: timeout".
 */
using System;
using caltanor.communication.foundation;

namespace caltanor.communication.foundation
{
	public partial class DiagnosticEventArgs : EventArgs
	{
		public DiagnosticEventArgs (string subSysName, int severity, string msgText)
		{
			m_message = subSysName + ": " + msgText;
			m_severity = severity;
		}

		public string Message {
			get { return m_message; }
		}

		public int Severity {
			get { return m_severity; }
		}

		#region Private fields
		private string m_message;
		private int m_severity;
		#endregion
	}
}
