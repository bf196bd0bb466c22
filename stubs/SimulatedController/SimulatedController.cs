// Stand-in for the controller, a device that is not here: a communication component that keeps a table
// of C programs (name, bytes written, state) and answers the program loader's requests from it. The table
// is kept in the file SimulatedController.programs beside this assembly, so it lasts from one start to the
// next. There is no ladder program (ladder state 0) and no RAM or NVRAM use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using caltanor.communication.foundation;

namespace SimulatedController
{
	public class SimulatedController : ICaltanorCommunication, ICaltanorTeleBUS
	{
		// Every program name the controller lists starts with its 4-character location prefix.
		public const string LOCATION_PREFIX = "/FL/";
		private const byte STATE_STOPPED = 1;
		private const byte STATE_RUNNING = 2;
		private const string PROGRAMS_FILE = "SimulatedController.programs";

		private class CProgram
		{
			public string m_strName;
			public List<byte> m_arrBytes = new List<byte>();
			public byte m_nState = STATE_STOPPED;
		}

		private List<CProgram> m_arrPrograms = new List<CProgram>();
		private CProgram m_pLastNamed;
		private bool m_bConnected;
		private CaltanorProperties m_Properties = new CaltanorProperties();

		public SimulatedController()
		{
			m_Properties.SetXml("<PropertyList><Property><Name>Station</Name><Value>1</Value></Property></PropertyList>");
			if (File.Exists(ProgramsPath()))
			{
				using (BinaryReader reader = new BinaryReader(File.OpenRead(ProgramsPath())))
				{
					for (int nCount = reader.ReadInt32(); nCount > 0; nCount--)
					{
						CProgram program = new CProgram();
						program.m_strName = reader.ReadString();
						program.m_nState = reader.ReadByte();
						program.m_arrBytes.AddRange(reader.ReadBytes(reader.ReadInt32()));
						m_arrPrograms.Add(program);
					}
				}
			}
		}

		private static string ProgramsPath()
		{
			return Path.Combine(Path.GetDirectoryName(typeof(SimulatedController).Assembly.Location), PROGRAMS_FILE);
		}

		/// <summary>
		/// Writes the program table to its file, after each request that changes it.
		/// </summary>
		private void SavePrograms()
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(ProgramsPath())))
			{
				writer.Write(m_arrPrograms.Count);
				foreach (CProgram program in m_arrPrograms)
				{
					writer.Write(program.m_strName);
					writer.Write(program.m_nState);
					writer.Write(program.m_arrBytes.Count);
					writer.Write(program.m_arrBytes.ToArray());
				}
			}
		}

		public bool Connected { get { return m_bConnected; } }
		public DiagLevel DiagnosticLevel { get; set; }
		public bool IsClient { get { return true; } }
		public bool IsServer { get { return false; } }
		public int MaxPayload { get { return 256; } }
		public int OptimumPayload { get { return 64; } }
		public string DisplayName { get { return "Simulated Controller"; } }

		public bool StationOverride { get; set; }
		public int OverriddenStationAddress { get; set; }
		public AddressingMode OverriddenAddressingMode { get; set; }
		public int CurrentStationAddress
		{
			get { return StationOverride ? OverriddenStationAddress : int.Parse(m_Properties["Station"]); }
		}

		public event UnsolicitedCommandEventHandler UnsolicitedEvent;
		public event DiagnosticEventHandler DiagnosticEvent;
		public event DisconnectedEventHandler DisconnectedEvent;
		public event ProgressEventHandler ProgressEvent;

		public void Connect()
		{
			m_bConnected = true;
		}

		public IAsyncResult BeginConnect(AsyncCallback cb, object state)
		{
			return Begin<bool>(delegate { Connect(); return true; }, cb, state);
		}

		public void EndConnect(IAsyncResult ar)
		{
			End<bool>(ar);
		}

		public void AbortConnect()
		{
		}

		public void SendCommand(byte[] command, int commandExecutionTime, out byte[] response)
		{
			if (!m_bConnected)
			{
				throw new SendCommandException("The controller is not connected.");
			}
			lock (m_arrPrograms)
			{
				response = Answer(command);
			}
		}

		public IAsyncResult BeginSendCommand(byte[] command, int commandExecutionTime, AsyncCallback cb, object state)
		{
			return Begin<byte[]>(delegate { byte[] response; SendCommand(command, commandExecutionTime, out response); return response; }, cb, state);
		}

		public void EndSendCommand(IAsyncResult ar, out byte[] response)
		{
			response = End<byte[]>(ar);
		}

		public void AbortSendCommand()
		{
		}

		public void SendResponse(byte[] response) { throw new NotSupportedException(); }
		public IAsyncResult BeginSendResponse(byte[] response, AsyncCallback cb, object state) { throw new NotSupportedException(); }
		public void EndSendResponse(IAsyncResult ar) { throw new NotSupportedException(); }
		public void AbortSendResponse() { throw new NotSupportedException(); }

		public void Disconnect()
		{
			m_bConnected = false;
			if (DisconnectedEvent != null)
			{
				DisconnectedEvent(this, new DisconnectedEventArgs(LineDisconnectMode.Normal));
			}
		}

		public IAsyncResult BeginDisconnect(AsyncCallback cb, object state)
		{
			return Begin<bool>(delegate { Disconnect(); return true; }, cb, state);
		}

		public void EndDisconnect(IAsyncResult ar)
		{
			End<bool>(ar);
		}

		public void OpenConfigurationDialog(IWin32Window owner, out bool stateChanged)
		{
			string strOldState = GetState();
			string strActualState;
			ConfigurationForm form = new ConfigurationForm(m_Properties["Station"]);
			stateChanged = false;
			if (form.ShowDialog(owner) == DialogResult.OK)
			{
				CaltanorProperties properties = new CaltanorProperties();
				properties.SetXml(strOldState);
				properties["Station"] = form.GetStation();
				stateChanged = SetState(properties.GetXml(), out strActualState) && strActualState != strOldState;
			}
		}

		public string GetState()
		{
			return m_Properties.GetXml();
		}

		public bool SetState(string xmlProposedState, out string xmlActualState)
		{
			int nStation;
			CaltanorProperties properties = new CaltanorProperties();
			bool bTaken = new ValidateCaltanorPropertiesSchema().Validate(xmlProposedState) &&
				properties.SetXml(xmlProposedState) && int.TryParse(properties["Station"], out nStation);
			if (bTaken)
			{
				m_Properties = properties;
			}
			xmlActualState = GetState();
			return bTaken;
		}

		/// <summary>
		/// Answers one request frame [function code][payload] with [function code][result][data];
		/// result 0 is done, 1 refused.
		/// </summary>
		private byte[] Answer(byte[] command)
		{
			List<byte> data = new List<byte>();
			bool bDone = command.Length > 0;
			if (bDone && command[0] == (byte)ModbusCommands.MBC_ResetRTU)
			{
				foreach (CProgram program in m_arrPrograms)
				{
					program.m_nState = STATE_STOPPED;
				}
				SavePrograms();
			}
			else if (bDone && command[0] == (byte)ModbusCommands.MBC_ProgramCode && command.Length > 1)
			{
				bDone = AnswerProgramCode((ProgramCodeSubCommands)command[1], command, data);
			}
			else
			{
				bDone = false;
			}
			data.InsertRange(0, new byte[] { command.Length > 0 ? command[0] : (byte)0, (byte)(bDone ? 0 : 1) });
			return data.ToArray();
		}

		private bool AnswerProgramCode(ProgramCodeSubCommands subCommand, byte[] command, List<byte> data)
		{
			CProgram program;
			switch (subCommand)
			{
				case ProgramCodeSubCommands.MPC_GetNumberOfCPrograms:
					data.Add((byte)m_arrPrograms.Count);
					return true;
				case ProgramCodeSubCommands.MPC_GetCProgramFilenameAndState:
					program = FindProgram(command, 2, true);
					if (program == null)
						return false;
					data.Add(program.m_nState);
					AddName(data, LOCATION_PREFIX + program.m_strName);
					return true;
				case ProgramCodeSubCommands.MPC_WriteCProgramFilename:
					string strName = ReadName(command, 2);
					if (strName.Length == 0)
						return false;
					m_arrPrograms.RemoveAll(delegate(CProgram p) { return p.m_strName == strName; });
					m_pLastNamed = new CProgram();
					m_pLastNamed.m_strName = strName;
					m_arrPrograms.Add(m_pLastNamed);
					SavePrograms();
					return true;
				case ProgramCodeSubCommands.MPC_WriteSegmentToFile:
					if (m_pLastNamed == null || command.Length < 6)
						return false;
					int nOffset = (command[2] << 24) | (command[3] << 16) | (command[4] << 8) | command[5];
					if (nOffset != m_pLastNamed.m_arrBytes.Count)
						return false;
					for (int i = 6; i < command.Length; i++)
						m_pLastNamed.m_arrBytes.Add(command[i]);
					SavePrograms();
					return true;
				case ProgramCodeSubCommands.MPC_SetCProgramState:
					program = FindProgram(command, 3, false);
					if (program == null || command.Length < 3 || (command[2] != STATE_STOPPED && command[2] != STATE_RUNNING))
						return false;
					program.m_nState = command[2];
					SavePrograms();
					return true;
				case ProgramCodeSubCommands.MPC_DeleteCProgram:
					program = FindProgram(command, 2, false);
					if (program == null)
						return false;
					m_arrPrograms.Remove(program);
					if (program == m_pLastNamed)
						m_pLastNamed = null;
					SavePrograms();
					return true;
				case ProgramCodeSubCommands.MPC_GetProgramStatusInfo:
					data.Add(0);
					data.Add((byte)m_arrPrograms.Count);
					foreach (CProgram each in m_arrPrograms)
					{
						// Here state 1 is running and anything else stopped.
						data.Add((byte)(each.m_nState == STATE_RUNNING ? 1 : 0));
						AddNumber(data, each.m_arrBytes.Count);
						AddNumber(data, 0);
						AddNumber(data, 0);
						AddName(data, each.m_strName);
					}
					return true;
			}
			return false;
		}

		/// <summary>
		/// A program is named by its one-byte index, or (LP2 controllers) by its name without the
		/// prefix, which is longer than one byte.
		/// </summary>
		private CProgram FindProgram(byte[] command, int nAt, bool byIndexOnly)
		{
			if (command.Length <= nAt)
				return null;
			if (byIndexOnly || command.Length == nAt + 1)
				return command[nAt] < m_arrPrograms.Count ? m_arrPrograms[command[nAt]] : null;
			string strName = ReadName(command, nAt);
			return m_arrPrograms.Find(delegate(CProgram p) { return p.m_strName == strName; });
		}

		private static string ReadName(byte[] command, int nAt)
		{
			int nEnd = nAt;
			while (nEnd < command.Length && command[nEnd] != 0)
				nEnd++;
			return nAt < command.Length ? Encoding.ASCII.GetString(command, nAt, nEnd - nAt) : "";
		}

		private static void AddName(List<byte> data, string strName)
		{
			data.AddRange(Encoding.ASCII.GetBytes(strName));
			data.Add(0);
		}

		private static void AddNumber(List<byte> data, int nValue)
		{
			data.Add((byte)(nValue >> 24));
			data.Add((byte)(nValue >> 16));
			data.Add((byte)(nValue >> 8));
			data.Add((byte)nValue);
		}

		private static IAsyncResult Begin<T>(Func<T> work, AsyncCallback cb, object state)
		{
			TaskCompletionSource<T> completion = new TaskCompletionSource<T>(state);
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					completion.SetResult(work());
				}
				catch (Exception ex)
				{
					completion.SetException(ex);
				}
				if (cb != null)
					cb(completion.Task);
			});
			return completion.Task;
		}

		private static T End<T>(IAsyncResult ar)
		{
			try
			{
				return ((Task<T>)ar).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
