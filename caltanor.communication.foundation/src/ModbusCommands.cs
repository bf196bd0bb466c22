/*
 * Modbus function codes: the standard coil and register reads and writes (1 to 6, 15 and 16) plus
 * codes 65 to 71 for program, execution and configuration control.
 */
namespace caltanor.communication.foundation
{
	public enum ModbusCommands : int {
		MBC_ReadCoilStates		=  1,
		MBC_ReadContactStates	=  2,
		MBC_ReadHoldingRegisters=  3,
		MBC_ReadInputRegisters	=  4,
		MBC_ForceSingleCoil		=  5,
		MBC_PresetOneRegister	=  6,
		MBC_ForceMultipleCoils	= 15,
		MBC_PresetRegisters		= 16,
		MBC_ProgramCode			= 65,
		MBC_StopExecution		= 66,
		MBC_StartExecution		= 67,
		MBC_ResetRTU			= 68,
		MBC_ProgramLogic		= 69,
		MBC_Configuration		= 70,
		MBC_Application			= 71
	}
}
