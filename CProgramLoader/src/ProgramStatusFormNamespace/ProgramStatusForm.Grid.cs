using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using caltanor.communication.foundation;

namespace ProgramStatusFormNamespace
{
	public partial class ProgramStatusForm
	{
		private void InitializeComponent()
		{
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_DataGridProgramStatus = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.m_DataGridProgramStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// m_DataGridProgramStatus
			// 
			this.m_DataGridProgramStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_DataGridProgramStatus.CaptionVisible = false;
			this.m_DataGridProgramStatus.DataMember = "";
			this.m_DataGridProgramStatus.Location = new System.Drawing.Point(8, 8);
			this.m_DataGridProgramStatus.Name = "m_DataGridProgramStatus";
			this.m_DataGridProgramStatus.ReadOnly = true;
			this.m_DataGridProgramStatus.Size = new System.Drawing.Size(480, 160);
			this.m_DataGridProgramStatus.TabIndex = 1;
			// 
			// m_btnClose
			// 
			this.m_btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnClose.Location = new System.Drawing.Point(413, 176);
			this.m_btnClose.Name = "m_btnClose";
			// Close takes the focus first: Mono's grid fails to start editing when it gets the focus
			// without rows.
			this.m_btnClose.TabIndex = 0;
			this.m_btnClose.Text = "&Close";
			this.m_btnClose.Click += new System.EventHandler(this.OnClose);
			// 
			// ProgramStatusForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_btnClose;
			this.ClientSize = new System.Drawing.Size(496, 207);
			this.Controls.Add(this.m_DataGridProgramStatus);
			this.Controls.Add(this.m_btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgramStatusForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Program Status";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.m_DataGridProgramStatus)).EndInit();
			this.ResumeLayout(false);
		}

		private void AddCustomDataGridStyles()
		{
			m_DGTableStyle = new DataGridTableStyle();
			// This must match the DataTable name used in OnLoad, or the style is not applied.
			m_DGTableStyle.MappingName = "ProgramStatus";
			String[] arrColumns = { "Program", "Status", "ROM (KB)", "RAM (KB)", "NVRAM (KB)" };
			int[] arrWidths = { 160, 70, 70, 70, 70 };
			for (int i = 0; i < arrColumns.Length; i++)
			{
				DataGridTextBoxColumn column = new DataGridTextBoxColumn();
				// Column names must match those added to the table in OnLoad.
				column.MappingName = arrColumns[i];
				column.HeaderText = arrColumns[i];
				column.Width = arrWidths[i];
				// The ladder logic row carries no sizes; its null cells show blank.
				column.NullText = "";
				m_DGTableStyle.GridColumnStyles.Add(column);
			}
			m_DataGridProgramStatus.TableStyles.Add(m_DGTableStyle);
		}

		/// <summary>
		/// Asks the controller for MPC_GetProgramStatusInfo: [ladder state][count], then per program
		/// [state][ROM (4)][RAM (4)][NVRAM (4)][name]. The ladder logic's row comes first, then the C
		/// programs sorted by name. When the controller can't be read the grid stays without rows.
		/// </summary>
		private unsafe void OnLoad(object sender, EventArgs e)
		{
			DataTable table = new DataTable("ProgramStatus");
			table.Columns.Add("Program", typeof(String));
			table.Columns.Add("Status", typeof(String));
			table.Columns.Add("ROM (KB)", typeof(double));
			table.Columns.Add("RAM (KB)", typeof(double));
			table.Columns.Add("NVRAM (KB)", typeof(double));
			m_dsProgramStatus = new DataSet();
			m_dsProgramStatus.Tables.Add(table);

			byte[] arrData = Module.SendProgramCodeCommand(m_pCommunication, ProgramCodeSubCommands.MPC_GetProgramStatusInfo, new byte[0]);
			if (arrData != null && arrData.Length >= 2)
			{
				table.Rows.Add(new object[] { "Ladder Logic", GetLLStatus(arrData[0]) });
				// Records start after the two header bytes.
				int nAt = 2;
				for (int i = 0; i < arrData[1]; i++)
				{
					// The name follows 13 bytes: state, then three 4-byte sizes. For the first
					// record (nAt 2), ROM is at 3–6, RAM at 7–10, NVRAM at 11–14, and the name
					// starts at 15.
					int nNameEnd = Array.IndexOf(arrData, (byte)0, nAt + 13);
					String strName = Encoding.ASCII.GetString(arrData, nAt + 13, nNameEnd - nAt - 13);
					m_arrCPrograms.Add(new CProgramDesc(strName, GetCProgStatus(arrData[nAt]), Module.GetDoubleFromArray(arrData, nAt + 1), Module.GetDoubleFromArray(arrData, nAt + 5), Module.GetDoubleFromArray(arrData, nAt + 9)));
					m_nMaxFilenameLen = Math.Max(m_nMaxFilenameLen, strName.Length);
					// The next record starts just past the name's zero terminator.
					nAt = nNameEnd + 1;
				}
				m_arrCPrograms.Sort();
				foreach (CProgramDesc program in m_arrCPrograms)
				{
					table.Rows.Add(new object[] { program.GetProgramFileName(), program.GetProgramStatus(), program.GetUsedROM(), program.GetUsedRAM(), program.GetUsedNVRAM() });
				}
			}
			m_DataGridProgramStatus.SetDataBinding(m_dsProgramStatus, "ProgramStatus");

			m_nProgramStatusFormMinWidth = this.Width;
			m_nProgramStatusFormCurrentWidth = this.Width;
			m_nProgramStatusDataGridMinWidth = m_DataGridProgramStatus.Width;
			m_nProgramStatusFormMinHeight = this.Height;
			m_nMinRowHeaderWidth = m_DGTableStyle.RowHeaderWidth;
			// This is the height left over for everything but the rows, plus one row.
			m_nAdjustFactorForStyle = this.Height - m_DataGridProgramStatus.Height + m_DataGridProgramStatus.PreferredRowHeight;
			// This is set only after the minimum sizes above have been recorded.
			m_bOnLoadOk = true;
		}
	}
}
