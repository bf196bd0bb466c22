using System;
using System.IO;
using System.Runtime.InteropServices;
using caltanor.communication.foundation;

// The forms share one screen: a modal dialog in one test would disable the windows of another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The simulated controller's CCommInterface as the start makes it, over the type that discovery finds,
/// with no programs.
/// </summary>
unsafe static class TestController
{
	public static CCommInterface* Create()
	{
		Type type = CaltanorDiscovery.GetAvailableComponentTypes(typeof(ICaltanorCommunication))[0];
		// Each test starts from an empty controller.
		File.Delete(Path.Combine(Path.GetDirectoryName(type.Assembly.Location), "SimulatedController.programs"));
		return Program.CreateCommInterface(type);
	}

	public static CCommInterface* Connected()
	{
		CCommInterface* pCommunication = Create();
		Module.CCommInterface__OpenConnection(pCommunication);
		return pCommunication;
	}

	public static CCommInterfaceManaged Bridge(CCommInterface* pCommunication)
	{
		return Module.GetCommInterface((CommInterfaceHandle*)((nint)pCommunication + 4));
	}

	/// <summary>
	/// Writes a program to the controller: its name, then its bytes in one segment.
	/// </summary>
	public static void Write(CCommInterface* pCommunication, string strName, int nBytes)
	{
		byte[] arrSegment = new byte[4 + nBytes];
		Module.SendProgramCodeCommand(pCommunication, ProgramCodeSubCommands.MPC_WriteCProgramFilename, System.Text.Encoding.ASCII.GetBytes(strName + "\0"));
		Module.SendProgramCodeCommand(pCommunication, ProgramCodeSubCommands.MPC_WriteSegmentToFile, arrSegment);
	}

	public static void SetState(CCommInterface* pCommunication, int nIndex, byte nState)
	{
		Module.SendProgramCodeCommand(pCommunication, ProgramCodeSubCommands.MPC_SetCProgramState, new byte[] { nState, (byte)nIndex });
	}
}
