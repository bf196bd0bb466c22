/*
 * Foxcom command codes, stored in a single byte with explicit hexadecimal values.
 */
namespace caltanor.communication.foundation
{
	public enum FoxcomCommand : byte {
		ReadDeviceIdAndDevnam			= 0x2B,
		ReadOrWriteByteParameters		= 0x31,
		Reinitialise					= 0x60,
		ReadParameterTableInfo			= 0x61,
		SetCalibrationMode				= 0x64,
		SetConfigureFactoryMode			= 0x67
	};
}
