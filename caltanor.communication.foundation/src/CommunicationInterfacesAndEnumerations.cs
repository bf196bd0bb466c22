namespace caltanor.communication.foundation
{
	#region Enums
     
     #region CaltanorDriver enums
	/// <summary>
	/// Used for setting a field in Autocommupdate
	/// </summary>
	public enum AutoCommUpdate {ignore, replace}

	#endregion

    #region CaltanorProperty enums
	/// <summary>
	/// Enumerator of names of configuration properties. Each of these properties
	/// must correlate to a public property in the object properties pattern
	/// class
	/// </summary>
	public enum CaltanorPropertyName
	{
		/// <summary>
		/// These names serve as property keys. Station, Addressing, Timeout, Retries,
		/// OptimumPayload and CustomPayload also appear in the cached names of CaltanorProperties.
		/// </summary>
		Port,
		BaudRate,
		ByteSize,
		Parity,
		StopBits,
		ConnectionType,
		Station,
		Addressing,
		Timeout,
		Retries,
		OptimumPayload,
		CustomPayload,
		AutomaticUpdate,
		RTSHoldTime,
		CTSDelayTime,
		DialPrefix, 
		DialNumber,
		DialType,
		DialAttempts,
		DialConnectTime,
		DialPauseTime,
		DialInactivityState,
		DialInactivityTimeoutValue,
		RtuStation,
		MasterStation,
		Preamble,
		CorruptCRCsAndPCRCsMode, // CROS-474
	}
	#endregion
	#endregion
}
