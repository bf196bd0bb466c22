using System.Windows.Forms;

namespace caltanor.communication.foundation
{
	/// <summary>
	/// ICaltanorDialup modulates the effect of a dialup station number on the "target" property of
	/// CALTANOR connection ports that support dialup connections
	/// </summary>
	/// <remarks>
	/// Using this interface to expose properties and methods of the CALTANOR dialup managed by CALTANOR TDLC connection ports 
	/// allows application developers to override the default port behavior and do things like "programmable
	/// dialup".
	///
	/// When programmable dialup operation is desired, both the DialupOverride and the DialupOverrideTelNo properties
	/// can be set by the consuming application. Special rules attend the setting of these properties. In particular, setting the DialupOverrideTelNo
	/// to anything but an empty string or a null string will automatically set the DialupOverride property to "true". In fact, the application need
	/// not explicitly set the DialupOverride property at all; simply just setting the DialupOverrideTelNo property to desired string value will accomplish
	/// the goal of causing the associated connection port to enter "programmable dialup mode."
	/// 
	/// Clearing the programmable dialup mode can be accomplished either by setting the DialupOverride property to "false" or by setting 
	/// the DialupOverrideTelNo property to an empty string or a null string.
	/// </remarks>

	public interface ICaltanorDialup
	{
		// Called By ICaltanorCommunication object
		bool InDialupMode {get;}

		//Called By consuming application

		bool DialupOverride {get; set;}
		/// <summary>
		/// Per the remarks, a non-empty value also turns DialupOverride on, and a null or empty
		/// value clears programmable dialup. An implementation must keep the two properties
		/// consistent in both directions, because the application may set only this one.
		/// </summary>
		string DialupOverrideTelNo {get; set;}
	}
}
