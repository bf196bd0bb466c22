/*
 * Event data for a command that arrives unasked. It holds the command bytes and an execution time,
 * both read-only after construction.
 */
using System;
using caltanor.communication.foundation;

namespace caltanor.communication.foundation
{
	public partial class UnsolicitedEventArgs : EventArgs
	{
		// constructor
		public UnsolicitedEventArgs (byte[] command, int commandExecutionTime)
		{
			// This stores the caller's array reference, not a copy, so any later change to that
			// array shows through Data.
			m_data = command;
			m_commandExecutionTime = commandExecutionTime;
		}

		public byte[] Data
		{
			get { return m_data;}
		}

		public int CommandExecutionTime
		{
			get { return m_commandExecutionTime;}
		}

		#region Private fields
		private byte[] m_data;
		private int m_commandExecutionTime;
		#endregion
	}
}
