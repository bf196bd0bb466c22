namespace caltanor.communication.foundation
{
	/// <remarks>
	/// The ICaltanorTeleBus object controls the effect of a 7 bit station address on the "Target" property of
	/// CALTANOR connection ports that support a "TeleBUS Station Address"
	///
	/// Using this interface to expose properties and methods of CALTANOR telebus managed by CALTANOR TCMI and/or CAN connection ports 
	/// allows application developers to override the default port behavior and do things like "programmable
	/// telebus station addressing."
	///
	/// When programmable station addressing operation is desired, both the StationAddressOverride and the OverriddenStationAddress properties
	/// can be set by the consuming application. 
	///  
	/// Clearing the programmable station addressing override can be accomplished  by setting the StationAddressOverride property to "false."
	/// </remarks>
	public interface ICaltanorTeleBUS
	{
		/// <summary>
		/// This is the StationAddressOverride property named in the remarks. Turning it off clears
		/// the override.
		/// </summary>
		bool StationOverride {get; set;}
		/// <summary>
		/// The type is int, but the remarks describe a 7-bit address; this interface does not
		/// enforce a range.
		/// </summary>
		int OverriddenStationAddress {get; set;}
		AddressingMode OverriddenAddressingMode {get; set;}
		/// <summary>
		/// Read-only. Reports the address currently in use.
		/// </summary>
		int CurrentStationAddress {get;}
	}
}
