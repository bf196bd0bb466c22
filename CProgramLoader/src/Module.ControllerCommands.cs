internal partial class Module
{
	public static unsafe int CCommInterface__GetMaxPacketSize(CCommInterface* self)
	{
		if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null)
		{
			return 0;
		}
		return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).GetMaxPayload();
	}

	/// <summary>
	/// One begin/poll/end exchange of function `command` through CCommInterface__SendCommandAndWait. The answer frame is
	/// [function code][result][data]; its data comes back, or null when the exchange failed or the
	/// controller refused (result not 0).
	/// </summary>
	public static unsafe byte[] SendControllerCommand(CCommInterface* self, uint command, byte[] arrRequest)
	{
		byte[] arrResponse = new byte[4096];
		int nActualSize = 0;
		int succeeded;
		fixed (byte* pRequest = arrRequest, pResponse = arrResponse)
		{
			succeeded = CCommInterface__SendCommandAndWait(self, command, pRequest, arrRequest.Length, pResponse, arrResponse.Length, &nActualSize, 0);
		}
		if (succeeded == 0 || nActualSize < 2 || arrResponse[1] != 0)
		{
			return null;
		}
		byte[] arrData = new byte[nActualSize - 2];
		System.Array.Copy(arrResponse, 2, arrData, 0, arrData.Length);
		return arrData;
	}

	/// <summary>
	/// An MBC_ProgramCode request: [sub-command][arguments].
	/// </summary>
	public static unsafe byte[] SendProgramCodeCommand(CCommInterface* self, caltanor.communication.foundation.ProgramCodeSubCommands subCommand, byte[] arrArguments)
	{
		byte[] arrRequest = new byte[arrArguments.Length + 1];
		arrRequest[0] = (byte)subCommand;
		arrArguments.CopyTo(arrRequest, 1);
		return SendControllerCommand(self, (uint)caltanor.communication.foundation.ModbusCommands.MBC_ProgramCode, arrRequest);
	}
}
