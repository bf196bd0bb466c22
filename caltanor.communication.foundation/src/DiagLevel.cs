/*
 * Ordered diagnostic verbosity levels, rising from Off at 0 to Verbose at 4.
 */
namespace caltanor.communication.foundation
{
	public enum DiagLevel : int
	{
		Off			= 0,
		Error		= 1,
		Warning		= 2,
		Info		= 3,
		Verbose		= 4,
	}
}
