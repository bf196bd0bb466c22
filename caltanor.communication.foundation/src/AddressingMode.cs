namespace caltanor.communication.foundation
{
	public enum AddressingMode : int
	{
		/// <summary>
		/// Selects a one-byte or two-byte station address field.
		/// </summary>
		OneByte		= 0,
		TwoByte		= 1,
		///<summary>
		/// Describes the Addressing Mode. This can be a Standard of an Extended mode.
		///</summary>
		Standard	= OneByte,
		Extended	= TwoByte
	}
}
