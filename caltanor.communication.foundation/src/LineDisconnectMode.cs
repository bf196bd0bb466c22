/*
 * Reasons a line connection ended, numbered without gaps from Normal at 0 to Cancelled at 19,
 * including outcomes such as busy, no answer and blocked.
 */
namespace caltanor.communication.foundation
{
	public enum LineDisconnectMode : int {
		Normal					=0,
		Unknown					=1,
		Reject					=2,
		PickUp					=3,
		Forwarded				=4,
		Busy					=5,
		NoAnswer				=6,
		BadAddress				=7,
		Unreachable				=8,
		Congestion				=9,
		Incompatible			=10,
		Unavailable				=11, 
		NoDialtone				=12,
		NumberChanged			=13,
		OutOfOrder				=14,
		TempFailure				=15,
		QualityOfServiceUnavailable	=16,
		Blocked					=17,
		DoNotDisturb			=18,
		Cancelled				=19
	};
}
