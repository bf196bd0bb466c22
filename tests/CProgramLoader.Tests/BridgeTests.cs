using System;
using System.Collections;
using System.Runtime.InteropServices;
using caltanor.communication.foundation;
using Xunit;

public unsafe class BridgeTests
{
	[Fact]
	public void DiscoveryFindsTheSimulatedControllerFromBothConfigurations()
	{
		// Both discovery routes must find the simulated controller and nothing else.
		Assert.Equal(new[] { typeof(SimulatedController.SimulatedController) }, CaltanorDiscovery.GetAvailableComponentTypes(typeof(ICaltanorCommunication)));
		Assert.Equal(new[] { typeof(SimulatedController.SimulatedController) }, CaltanorDiscovery.GetAvailableComponentTypesForISDK_COM(typeof(ICaltanorTeleBUS)));
	}

	[Fact]
	public void ConnectAndExchangesReachTheController()
	{
		CCommInterface* pCommunication = TestController.Create();
		Assert.Equal(1, Module.CCommInterface__Connect(pCommunication));
		Assert.True(TestController.Bridge(pCommunication).IsConnected());

		// The request is the subcommand, the file name 'a' and its terminating zero. The reply
		// starts with the command code 65 and a zero byte.
		byte[] arrRequest = { (byte)ProgramCodeSubCommands.MPC_WriteCProgramFilename, (byte)'a', 0 };
		byte[] arrResponse = new byte[16];
		int nActual = 0;
		fixed (byte* pRequest = arrRequest, pResponse = arrResponse)
		{
			Assert.Equal(1, Module.CCommInterface__SendModbusCommand(pCommunication, 65u, pRequest, arrRequest.Length, pResponse, arrResponse.Length, &nActual, 0));
			Assert.Equal(new byte[] { 65, 0 }, new ArraySegment<byte>(arrResponse, 0, nActual));
			// Only the subcommand byte changes. The length passed below is 1, so the leftover 'a'
			// and 0 are not sent.
			arrRequest[0] = (byte)ProgramCodeSubCommands.MPC_GetNumberOfCPrograms;
			Assert.Equal(1, Module.CCommInterface__SendCommandAndWait(pCommunication, 65u, pRequest, 1, pResponse, arrResponse.Length, &nActual, 0));
			// After one file name was written, the count in the third byte is 1.
			Assert.Equal(new byte[] { 65, 0, 1 }, new ArraySegment<byte>(arrResponse, 0, nActual));
		}
	}

	[Fact]
	public void AFailedExchangeAnswersZeroAndTheBridgeKeepsTheMessage()
	{
		// Create does not connect, so both exchanges below must fail with 0 and leave the message
		// on the bridge.
		CCommInterface* pCommunication = TestController.Create();
		byte[] arrRequest = { (byte)ProgramCodeSubCommands.MPC_GetNumberOfCPrograms };
		byte[] arrResponse = new byte[16];
		int nActual = 0;
		fixed (byte* pRequest = arrRequest, pResponse = arrResponse)
		{
			Assert.Equal(0, Module.CCommInterface__SendModbusCommand(pCommunication, 65u, pRequest, 1, pResponse, arrResponse.Length, &nActual, 0));
			Assert.Equal(0, Module.CCommInterface__SendCommandAndWait(pCommunication, 65u, pRequest, 1, pResponse, arrResponse.Length, &nActual, 0));
		}
		Assert.Contains("not connected", TestController.Bridge(pCommunication).GetErrorMessage());

		Module.CCommInterface__OpenConnection(pCommunication);
		// A command that succeeds gives bytes. Asking for the program at index 0 when none was
		// written gives null.
		Assert.NotNull(Module.SendProgramCodeCommand(pCommunication, ProgramCodeSubCommands.MPC_GetNumberOfCPrograms, new byte[0]));
		Assert.Null(Module.SendProgramCodeCommand(pCommunication, ProgramCodeSubCommands.MPC_GetCProgramFilenameAndState, new byte[] { 0 }));
	}

	[Fact]
	public void PayloadStationDialupAndState()
	{
		CCommInterface* pCommunication = TestController.Connected();
		// The bridge reports 64 bytes as the optimum packet size and 256 as the maximum.
		Assert.Equal(64, Module.CCommInterface__GetOptimumPacketSize(pCommunication));
		Assert.Equal(256, Module.CCommInterface__GetMaxPacketSize(pCommunication));
		Assert.Equal(1, Module.CCommInterface__GetCurrentStationAddress(pCommunication));
		Assert.Equal(0, Module.CCommInterface__IsDialupMode(pCommunication));
		string strState = TestController.Bridge(pCommunication).GetState();
		// The state is a property list that passes the schema and names the station.
		Assert.True(new ValidateCaltanorPropertiesSchema().Validate(strState));
		Assert.Contains("<Name>Station</Name>", strState);
	}

	[Fact]
	public void DisconnectClosesTheConnection()
	{
		CCommInterface* pCommunication = TestController.Connected();
		Module.CCommInterface__CloseConnection(pCommunication);
		Assert.False(TestController.Bridge(pCommunication).IsConnected());
		// Restart must connect again after CloseConnection.
		Assert.Equal(1, Module.CCommInterface__Restart(pCommunication));
		Assert.True(TestController.Bridge(pCommunication).IsConnected());
	}

	[Fact]
	public void LoadTeleBusComponentTypesFillsTheApplicationsList()
	{
		// Only the 4-byte type list handle at offset 164 is constructed. The rest of the 168 bytes
		// stays uninitialized.
		CIntercomApp* pApp = (CIntercomApp*)Marshal.AllocHGlobal(168);
		Module.TypeListHandleConstruct((TypeListHandle*)((nint)pApp + 164));
		// With ait at 0 the list stays null. With 1 it holds the simulated controller.
		Module.ait = 0;
		Module.LoadTeleBusComponentTypes(pApp);
		Assert.Null(Module.TypeListHandleValue((TypeListHandle*)((nint)pApp + 164)));
		Module.ait = 1;
		Module.LoadTeleBusComponentTypes(pApp);
		Assert.Equal(new object[] { typeof(SimulatedController.SimulatedController) }, Module.TypeListHandleValue((TypeListHandle*)((nint)pApp + 164)).ToArray());
		// The handle is destroyed before the memory under it is freed.
		Module.TypeListHandleDestroy((TypeListHandle*)((nint)pApp + 164));
		Marshal.FreeHGlobal((IntPtr)pApp);
	}
}

public unsafe class ModuleRuleTests
{
	[Fact]
	public void ControllerTypeGroups()
	{
		// Group A takes 2 and 26 but not 1, 27 or 36.
		Assert.Equal(new[] { 0, 1, 1, 0, 0 }, Array.ConvertAll(new[] { 1, 2, 26, 27, 36 }, Module.IsControllerTypeGroupA));
		Assert.Equal(new[] { 0, 1, 0, 1, 1, 0 }, Array.ConvertAll(new[] { 1, 2, 8, 9, 36, 37 }, Module.IsControllerTypeGroupB));
		Assert.Equal(new[] { 1, 0, 1, 1, 0 }, Array.ConvertAll(new[] { 1, 3, 36, 32000, 0 }, Module.IsControllerTypeGroupC));
	}

	[Fact]
	public void IsPortAvailable()
	{
		// For the first argument 2, ports 0 and 1 are available and 2 is not.
		Assert.Equal(new[] { 1, 1, 0 }, Array.ConvertAll(new[] { 0, 1, 2 }, n => Module.IsPortAvailable(2, n)));
		Assert.Equal(new[] { 1, 0 }, Array.ConvertAll(new[] { 2, 3 }, n => Module.IsPortAvailable(5, n)));
		Assert.Equal(new[] { 0, 1 }, Array.ConvertAll(new[] { 2, 3 }, n => Module.IsPortAvailable(6, n)));
		Assert.Equal(1, Module.IsPortAvailable(10, 3));
		Assert.Equal(0, Module.IsPortAvailable(3, 0));
	}

	[Fact]
	public void IsPortTypeSupported()
	{
		// The port type is read from the first 16 bits of _ControllerPortData, so a lone short
		// stands in for the struct.
		short nPortType = 4;
		// For type 9, port type 4 is refused at 123 and accepted at 124.
		Assert.Equal(0, Module.IsPortTypeSupported(9, 123u, (_ControllerPortData*)&nPortType));
		Assert.Equal(1, Module.IsPortTypeSupported(9, 124u, (_ControllerPortData*)&nPortType));
		Assert.Equal(1, Module.IsPortTypeSupported(5, 1u, (_ControllerPortData*)&nPortType));
		nPortType = 7;
		Assert.Equal(1, Module.IsPortTypeSupported(10, 1u, (_ControllerPortData*)&nPortType));
	}

	[Fact]
	public void ADefaultIPAddressingHasTheMask255_255_255_0()
	{
		// 51 ints cover the addressing block. The mask lands in ints 18 to 21, one octet per int.
		int[] arrAddressing = new int[51];
		fixed (int* pAddressing = arrAddressing)
		{
			Module.CControllerIPAddressing__Init((CControllerIPAddressing*)pAddressing);
		}
		Assert.Equal(new[] { 255, 255, 255, 0 }, new ArraySegment<int>(arrAddressing, 18, 4));
	}

	[Fact]
	public void AnAssignedFriendlyIPListKeepsItsValidity()
	{
		int[] arrSource = new int[7];
		int[] arrTarget = new int[7];
		// The validity flag is the seventh int, and assignment must carry it over.
		arrSource[6] = 1;
		fixed (int* pSource = arrSource, pTarget = arrTarget)
		{
			Module.CFriendlyIPList__assign((CFriendlyIPList*)pTarget, (CFriendlyIPList*)pSource);
			Assert.Equal(1, Module.CFriendlyIPList__IsListValid((CFriendlyIPList*)pTarget));
		}
	}

	[Fact]
	public void HexPairToByte()
	{
		// Both digits are case-insensitive. A non-hex digit in either place gives -1.
		Assert.Equal(0x3F, Module.HexPairToByte('3', 'F'));
		Assert.Equal(0xA9, Module.HexPairToByte('a', '9'));
		Assert.Equal(0xCE, Module.HexPairToByte('C', 'e'));
		Assert.Equal(-1, Module.HexPairToByte('g', '1'));
		Assert.Equal(-1, Module.HexPairToByte('1', 'G'));
	}

	[Fact]
	public void NumbersAreFourBytesMostSignificantFirst()
	{
		byte[] arrBytes = new byte[6];
		fixed (byte* pBytes = arrBytes)
		{
			// With offset 1 the value fills bytes 1 to 4 most significant first, and bytes 0 and 5
			// stay 0.
			Module.SetBytesOfLong(0x01020304, pBytes, 1);
		}
		Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 0 }, arrBytes);
		Assert.Equal(0x01020304, Module.GetLongFromArray(arrBytes, 1));
	}

	[Fact]
	public void GetDoubleFromArrayGivesKilobytesRoundedToTwoDecimals()
	{
		// 0x0600 is 1536 bytes, and 1536 / 1024 gives 1.5. 0x03E8 is 1000, and 1000 / 1024 =
		// 0.9766 rounds to 0.98.
		Assert.Equal(1.5, Module.GetDoubleFromArray(new byte[] { 0, 0, 6, 0 }, 0));
		Assert.Equal(0.98, Module.GetDoubleFromArray(new byte[] { 0, 0, 3, 0xE8 }, 0));
	}
}
