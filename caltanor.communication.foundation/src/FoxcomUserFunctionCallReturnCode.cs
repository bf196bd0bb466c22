/*
 * Result codes for Foxcom user function calls, with int as the underlying type because no base
 * type is given.
 */
namespace caltanor.communication.foundation
{
	public enum FoxcomUserFunctionCallReturnCode
	{
		SuccessfulOperation				= 0x00000000,
		LRVIsNotDisplayable				= 0x00000021,
		URVIsNotDisplayable				= 0x00000022,
		/// <summary>
		/// From here on every value has bit 0x8000 set. The three values above it, success and the
		/// two display warnings, do not have that bit set.
		/// </summary>
		FunctionNotCompleted			= 0x00008000,
		Bad_TDWN						= 0x0000800B,
		Bad_ECNV						= 0x0000800C,
		Bad_CLRV						= 0x0000800D,
		LRV_EQ_URV						= 0x0000800E,
		Invalid							= 0x0000800F,
		URV_LT_LRV						= 0x00008010,
		Bad_EOFF						= 0x00008012,
		Bad_ZERO						= 0x00008013,
		Bad_SPAN						= 0x00008014,
		HardwardLock					= 0x00008017,
		CalibInProgress					= 0x0000801B,
		Reject							= 0x0000801C,
		CalibErrorBadOffset				= 0x0000801E,
		CalibErrorBadSLP				= 0x00008024,
		UnsupportedReading				= 0x00008028
	}
}
