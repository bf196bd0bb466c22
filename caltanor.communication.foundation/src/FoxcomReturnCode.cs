/*
 * Single-byte Foxcom reply codes. Most are acknowledgements or write and mode errors in the run
 * 0x00 to 0x0B, and several slots there are marked reserved.
 */
namespace caltanor.communication.foundation
{
	public enum FoxcomReturnCode : byte
	{
		AcknowledgeGeneralRequest		= 0x00,
		AcknowledgeDirectWrite			= 0x01,
		Reserved_0x02					= 0x02,
		DeviceModeError					= 0x03,
		Reserved_0x04					= 0x04,
		WriteDataTypeMismatch			= 0x05,
		WriteDataOutOfRange				= 0x06,
		AttemptedWriteToUnusedBits		= 0x07,
		Reserved_0x08					= 0x08,
		EepromAlreadyBeingProgrammed	= 0x09,
		Reserved_0x0A					= 0x0A,
		Reserved_0x0B					= 0x0B,
		/// <summary>
		/// 0xFE lies outside the 0x00 to 0x0B run and is the only mode-change acknowledgement.
		/// </summary>
		AcknowledgeModeChange			= 0xFE,
		Reserved_0xFF					= 0xFF
	}
}
