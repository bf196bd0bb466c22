/*
 * Event data holding one completion figure as a double, fixed at construction. The value is stored
 * unchecked, so nothing here limits it to 0 through 100.
 */
using System;
using caltanor.communication.foundation;

namespace caltanor.communication.foundation
{
	public partial class ProgressEventArgs : EventArgs
	{
		// constructor
		public ProgressEventArgs (double percentDone)
		{
			m_percentDone = percentDone;
		}

		public double PercentDone
		{
			get { return m_percentDone;}
		}

		#region Private fields
		private double m_percentDone;
		#endregion
	}
}
