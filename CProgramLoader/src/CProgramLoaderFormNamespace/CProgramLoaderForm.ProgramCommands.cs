using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using caltanor.communication.foundation;

namespace CProgramLoaderFormNamespace
{
	public partial class CProgramLoaderForm
	{
		// The programs' names as the controller lists them, without the location prefix; a
		// program's index here is its index on the controller, whatever order the list shows.
		private ArrayList m_arrCProgramNames = new ArrayList();

		public unsafe CProgramLoaderForm(CCommInterface* pCommunication, int nControllerType, ProjectData* pProjectData, WindowWrapper pParentWrapper)
		{
			InitializeComponent();
			m_ListViewItemComparer = new ListViewItemComparer();
			this.m_FileList.ListViewItemSorter = m_ListViewItemComparer;
			m_pCommunication = pCommunication;
			m_nControllerType = nControllerType;
			m_pProjectData = pProjectData;
			m_pParenWrapper = pParentWrapper;
			m_nLastSelectedItem = 0;
		}

		/// <summary>
		/// Fills a with pairs: the name as the controller gives it (with its location prefix), then
		/// its status text. False when the controller could not be read.
		/// </summary>
		protected unsafe bool ReadCProgramList(ArrayList a, HWND__* hWnd)
		{
			byte[] arrCount = Module.SendProgramCodeCommand(m_pCommunication, ProgramCodeSubCommands.MPC_GetNumberOfCPrograms, new byte[0]);
			m_arrCProgramNames.Clear();
			if (arrCount == null || arrCount.Length < 1)
			{
				return false;
			}
			for (int i = 0; i < arrCount[0]; i++)
			{
				byte[] arrProgram = Module.SendProgramCodeCommand(m_pCommunication, ProgramCodeSubCommands.MPC_GetCProgramFilenameAndState, new byte[] { (byte)i });
				if (arrProgram == null || arrProgram.Length < 2)
				{
					return false;
				}
				String strName = Encoding.ASCII.GetString(arrProgram, 1, Array.IndexOf(arrProgram, (byte)0, 1) - 1);
				a.Add(strName);
				a.Add(GetStatus(arrProgram[0]));
				m_arrCProgramNames.Add(strName.Substring(4));
			}
			return true;
		}

		private unsafe void OnAdd(object sender, System.EventArgs e)
		{
			String strSettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CProgramLoader.xml");
			AddCProgramForm pAddForm = new AddCProgramForm(m_nControllerType, strSettingsFile);
			if (pAddForm.ShowDialog(this) == DialogResult.OK)
			{
				byte[] arrFile;
				try
				{
					arrFile = File.ReadAllBytes(pAddForm.GetProgramName());
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, this.Text);
					return;
				}
				byte[] arrName = Encoding.ASCII.GetBytes(Path.GetFileName(pAddForm.GetProgramName()) + "\0");
				bool bWritten = Module.SendProgramCodeCommand(m_pCommunication, ProgramCodeSubCommands.MPC_WriteCProgramFilename, arrName) != null;
				// Each segment is [offset (4)][bytes], after the function code and sub-command.
				int nSegmentSize = Module.CCommInterface__GetOptimumPacketSize(m_pCommunication) - 6;
				for (int nOffset = 0; bWritten && nOffset < arrFile.Length; nOffset += nSegmentSize)
				{
					byte[] arrSegment = new byte[4 + Math.Min(nSegmentSize, arrFile.Length - nOffset)];
					fixed (byte* pSegment = arrSegment)
					{
						Module.SetBytesOfLong(nOffset, pSegment, 0);
					}
					Array.Copy(arrFile, nOffset, arrSegment, 4, arrSegment.Length - 4);
					bWritten = Module.SendProgramCodeCommand(m_pCommunication, ProgramCodeSubCommands.MPC_WriteSegmentToFile, arrSegment) != null;
				}
				this.OnRefresh(sender, e);
			}
		}

		private void OnReset(object sender, System.EventArgs e)
		{
			unsafe
			{
				Module.SendControllerCommand(m_pCommunication, (uint)ModbusCommands.MBC_ResetRTU, new byte[0]);
			}
			this.OnRefresh(sender, e);
		}

		/// <summary>
		/// Sends one request about the selected program, named by its index on the controller (one
		/// byte) or, for LP2 controllers, by its name; then shows the list again.
		/// </summary>
		private unsafe void PerformCProgramCommand(ProgramCodeSubCommands subCommand, byte[] arrBefore, bool bByName)
		{
			if (this.m_FileList.SelectedItems.Count == 0)
			{
				return;
			}
			String strName = this.m_FileList.SelectedItems[0].Text;
			byte[] arrProgram = bByName ? Encoding.ASCII.GetBytes(strName + "\0") : new byte[] { (byte)m_arrCProgramNames.IndexOf(strName) };
			byte[] arrArguments = new byte[arrBefore.Length + arrProgram.Length];
			arrBefore.CopyTo(arrArguments, 0);
			arrProgram.CopyTo(arrArguments, arrBefore.Length);
			Module.SendProgramCodeCommand(m_pCommunication, subCommand, arrArguments);
			this.OnRefresh(this, EventArgs.Empty);
		}

		private void PerformRunCProgram()
		{
			PerformCProgramCommand(ProgramCodeSubCommands.MPC_SetCProgramState, new byte[] { 2 }, false);
		}

		private void PerformStopCProgram()
		{
			PerformCProgramCommand(ProgramCodeSubCommands.MPC_SetCProgramState, new byte[] { 1 }, false);
		}

		private void PerformDeleteCProgram()
		{
			PerformCProgramCommand(ProgramCodeSubCommands.MPC_DeleteCProgram, new byte[0], false);
		}

		private void PerformRunCProgramLP2()
		{
			PerformCProgramCommand(ProgramCodeSubCommands.MPC_SetCProgramState, new byte[] { 2 }, true);
		}

		private void PerformStopCProgramLP2()
		{
			PerformCProgramCommand(ProgramCodeSubCommands.MPC_SetCProgramState, new byte[] { 1 }, true);
		}

		private void PerformDeleteCProgramLP2()
		{
			PerformCProgramCommand(ProgramCodeSubCommands.MPC_DeleteCProgram, new byte[0], true);
		}
	}
}
