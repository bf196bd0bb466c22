/*
 * Gives each configuration operation an integer code, grouped by area: serial ports, register
 * assignment, outputs on stop, forcing, locking, controller identity, datalogs, DNP points and
 * routing, Ethernet and TCP/IP, store-and-forward, clock, polling and address mapping tables,
 * friendly IP lists, PPP, options containers, wireless security and FTP. Most members take their
 * value implicitly as the previous member plus one, and each explicit value restarts that count,
 * so the trailing number comments act as checkpoints of the running count.
 */
namespace caltanor.communication.foundation
{
	public enum ConfigurationSubCommands : int
    {
		MSP_GetSerialPort		= 0,
		MSP_SetSerialPort,
		MSP_UseSerialPort,
		MSP_TargetQuery,
		/// <summary>
		/// Code 4 is left unassigned. The count resumes from this explicit 5, so SetControllerType
		/// works out as 5 plus 21 steps, which is 26.
		/// </summary>
		MSP_OverrideMultipleRegs= 5,
		MSP_EraseRegisterAssignmentTable,
		MSP_WriteRegisterAssignmentEntry,
		MSP_ReadRegisterAssignmentEntry,
		MSP_WriteRegisterAssignmentSettings,
		MSP_ReadRegisterAssignmentSettings,
		MSP_GetOutputsOnStop,
		MSP_SetOutputsOnStop,
		MSP_ReadForceValue,
		MSP_WriteForceValue,
		MSP_GetForcedRegisters,
		MSP_SetForceFlag,
		MSP_ClearAllForcing,
		MSP_ReadRegisters,
		MSP_GetLockState,
		MSP_LockController,
		MSP_UnlockController,
		MSP_OverrideLock,
		MSP_GetIDandOSOptions,
		MSP_SetControllerID,
		MSP_ChangeOSOption,
		MSP_SetControllerType,  //26
		/// <summary>
		/// Codes 27 and 28 are skipped. Adding or removing any unnumbered member between here and
		/// SetCustomerOption would shift every later code up to 127 and make the checkpoint
		/// comments wrong.
		/// </summary>
		MSP_GetDatalogConfig=29,
		MSP_GetDatalogStart,
		MSP_GetDatalogRecords,
		MSP_PurgeDatalogRecords,
		MSP_GetDNPConfiguration,
		MSP_SetDNPConfiguration,
		MSP_GetDNPBinaryInputs,
		MSP_SetDNPBinaryInputs,
		MSP_GetDNPBinaryOutputs,
		MSP_SetDNPBinaryOutputs,
		MSP_GetDNP16BitAnalogIns,
		MSP_SetDNP16BitAnalogIns,
		MSP_GetDNP32BitAnalogIns,
		MSP_SetDNP32BitAnalogIns,
		MSP_GetDNP16BitAnalogOuts,
		MSP_SetDNP16BitAnalogOuts,
		MSP_GetDNP32BitAnalogOuts,
		MSP_SetDNP32BitAnalogOuts,
		MSP_GetDNP16BitCounterIns,
		MSP_SetDNP16BitCounterIns,
		MSP_GetDNP32BitCounterIns,
		MSP_SetDNP32BitCounterIns,	// 50
		MSP_ReadEthernetSettings,
		MSP_WriteEthernetSettings,
		MSP_ReadTCPIPSettings,
		MSP_WriteTCPIPSettings,
		MSP_ReadModbusTCPSettings,
		MSP_WriteModbusTCPSettings,
		MSP_ReadModbusTCPInterfaceSettings,
		MSP_WriteModbusTCPInterfaceSettings,
		MSP_ClearStoreAndForwardTable,
		MSP_WriteStoreAndForwardEntry,
		MSP_ReadStoreAndForwardTableSize,
		MSP_ReadStoreAndForwardEntry,
		MSP_SaveControllerSettings,
		MSP_GetRealTimeClock,
		MSP_SetRealTimeClock,
		MSP_AdjustRealTimeClock,
		MSP_GetProgramStatus,
		MSP_GetDNPShortFPAnalogIns,
		MSP_SetDNPShortFPAnalogIns,
		MSP_GetDNPShortFPAnalogOuts,      // 70
		MSP_SetDNPShortFPAnalogOuts,
		MSP_CreateDNPRoutingTable,
		MSP_WriteDNPRoutingTableEntry,
		MSP_ReadDNPRoutingTableSize,
		MSP_ReadDNPRoutingTableEntry,
		MSP_GetModbusIPProtocolSettings,
		MSP_SetModbusIPProtocolSettings,
		MSP_CreateMasterPollingTable,
		MSP_WriteMasterPollingTableEntry,
		MSP_ReadMasterPollingTableSize,
		MSP_ReadMasterPollingTableEntry,       // 81
		MSP_CreateAddressMappingTable,
		MSP_WriteAddressMappingTableEntry,
		MSP_ReadAddressMappingTableSize,
		MSP_ReadAddressMappingTableEntry,
		MSP_SetMasterDNPConfiguration,
		MSP_GetMasterDNPConfiguration,
		MSP_WriteEnableFriendlyIPListFlag,
		MSP_ReadEnableFriendlyIPListFlag,
		MSP_CreateFriendlyIPList,
		MSP_WriteFriendlyIPListEntry,
		MSP_ReadFriendlyIPListSize, // 92
		MSP_ReadFriendlyIPListEntry,
		MSP_WritePPPSettings,
		MSP_ReadPPPSettings,
		MSP_WritePPPUserTableSize,
		MSP_ReadPPPUserTableSize,
		MSP_WritePPPUserTableEntry,
		MSP_ReadPPPUserTableEntry,
		MSP_GetIPSetting4000Series,
		MSP_SetIPSetting4000Series,
		MSP_SetMAC, // 102
		MSP_GetProtocols,
		MSP_SetProtocols,
		MSP_GetSerialPortSetting,
		MSP_SetSerialPortSetting,
		MSP_GetFriendlyIPTableEntry,
		MSP_SetFriendlyIPTableEntry,
		MSP_ClearDisableFriendlyIPTable,
		MSP_GetControllerInformation,
		MSP_SetFriendlyIPChecking,
		MSP_GetFriendlyIPChecking,	//112
		MSP_GetDNPBinaryInputsEx,
		MSP_SetDNPBinaryInputsEx,
		MSP_DnpGetLocalStatus,
		MSP_DnpGetRemoteStatus,
		MSP_DnpGetImageData,
		MSP_DnpResetMessageCounters,
		MSP_DnpGetMasterCommStats,
		MSP_WriteOptionsContainer,
		MSP_CreateOptionsContainer,
		MSP_DestroyeOptionsContainer, // 122
		MSP_MoveOptionIntoContainer,
		MSP_MoveOptionsOutOfContainer,
		MSP_GetOSLoaderAndFirmwareVersion,
		MSP_SetFlashSaveControl,
		MSP_SetCustomerOption, // 127
		/// <summary>
		/// Codes 128 to 132 are unassigned. From here on every member carries an explicit value, so
		/// a member can be added without moving its neighbours.
		/// </summary>
		MSP_UnlockControllerFirmware		= 133,
		MSP_GetControllerConfiguration		= 134,
		MSP_WriteSiAinGain					= 135,
		MSP_GetCustomerOption               = 136, 
		MSP_ReadSiSerialNumber              = 137,
        MSP_ReadMemory                      = 138,
		/// <summary>
		/// Codes 139 to 142 are unassigned.
		/// </summary>
		MSP_SetWirelessSecurity             = 143,
		MSP_GetWirelessSecurity             = 144,
		MSP_SIAINZeroCalibration             = 145,
        /// <summary>
        /// Codes 146 to 156 are unassigned.
        /// </summary>
        MSP_FTPClearUsernameAndPassword     = 157,
        MSP_FTPSetOperationState            = 158,
        MSP_FTPGetOperationState            = 159,
        MSP_FTPSetUsernameAndPassword       = 160,
        MSP_FTPGetUsernameAndPassword       = 161,
		MSP_DeviceSecureLockCommand			= 162
	};
}
