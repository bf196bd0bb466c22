using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Security.Permissions;

namespace ProgramStatusFormNamespace
{
	public partial class ProgramStatusForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_btnClose;
		private System.Windows.Forms.DataGrid m_DataGridProgramStatus;

		private int                    m_nProgramStatusFormMinWidth;
		private int                    m_nProgramStatusFormCurrentWidth;
		private int                    m_nProgramStatusDataGridMinWidth;
		private int                    m_nProgramStatusFormMinHeight;
		private DataGridTableStyle     m_DGTableStyle;
		private unsafe CCommInterface* m_pCommunication;
		private ArrayList              m_arrCPrograms;
		private bool                   m_bOnLoadOk;
		private DataSet                m_dsProgramStatus;
		private int                    m_bVScroll;
		private ScrollBar              m_VertScroll;
		private int                    m_nMinRowHeaderWidth;
		private int                    m_nMaxFilenameLen;
		private int					   m_nAdjustFactorForStyle;
		private System.ComponentModel.Container components;

		public unsafe ProgramStatusForm(CCommInterface* pCommunication)
		{
			System.Windows.Forms.Control control = null;
			
			m_bOnLoadOk = false;
			m_pCommunication= pCommunication;
			
			m_arrCPrograms = new ArrayList();
			InitializeComponent();
			AddCustomDataGridStyles();
			// Shrink the grid's own scroll bars and keep the vertical one
			System.Collections.IEnumerator enumerator = m_DataGridProgramStatus.Controls.GetEnumerator();
			while (enumerator.MoveNext())
			{
				control = (System.Windows.Forms.Control) enumerator.Current;
				if (control.GetType().ToString().CompareTo("System.Windows.Forms.HScrollBar") == 0 || 
					control.GetType().ToString().CompareTo("System.Windows.Forms.VScrollBar") == 0)
				{
					control.Width = 0;
					control.Height = 0;
					if (control.GetType().ToString().CompareTo("System.Windows.Forms.VScrollBar") == 0)
						m_VertScroll = (ScrollBar) control;
				}
			}
			m_bVScroll = 0;
			m_nMaxFilenameLen = 0;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, Flags=SecurityPermissionFlag.UnmanagedCode)]
		protected override unsafe void WndProc(ref Message pMsg)
		{
			tagRECT*		pRect;
			IntPtr			colAdd;
			bool			bFlag = false;
			int             nHeightSoFar;

			int 			nWidth;
			int 			nHeight;
			bool			bChanged = false;
			System.Drawing.Rectangle	rect;

			if(m_bOnLoadOk == true)
			{
				switch(pMsg.Msg)
				{
					case 532:
						int					nWidthToAdd;

						IntPtr lParam = pMsg.LParam;
						colAdd = lParam;
						pRect = (tagRECT*) colAdd.ToPointer();
						nWidth = pRect->right - pRect->left;
						nHeight = pRect->bottom - pRect->top;

						if(m_dsProgramStatus.Tables.Count > 0)
						{
							nHeightSoFar = m_nAdjustFactorForStyle + m_dsProgramStatus.Tables[0].Rows.Count*this.m_DataGridProgramStatus.PreferredRowHeight;  
						}
						else
						{
							nHeightSoFar = m_nAdjustFactorForStyle + 2*this.m_DataGridProgramStatus.PreferredRowHeight;
						}

						if(nHeight > m_nProgramStatusFormMinHeight)
						{
							if(nHeight >= nHeightSoFar - 7)
							{
								pRect->bottom = pRect->top + nHeightSoFar;
								if(m_bVScroll!=0)
								{
									AddVScrollBar(0);
									bChanged = true;
								}
							}
							else
							{
								if(m_bVScroll == 0)
								{
									AddVScrollBar(1);
									bChanged = true;
								}
							}
							pMsg.Result = new IntPtr(1);
							bFlag = true;
						}
						else
						{
							pRect->bottom = pRect->top + base.Height;
							pMsg.Result = new IntPtr(1);
							bFlag = true;
						}

						if(bChanged == true)
						{
							rect = Screen.AllScreens[0].Bounds;
							if(m_nMaxFilenameLen*this.Font.Size > rect.Width - base.Width + m_DGTableStyle.RowHeaderWidth)
							{
								m_nMinRowHeaderWidth = (int) (rect.Width - base.Width + m_DGTableStyle.RowHeaderWidth);
							}
							else
							{
								m_nMinRowHeaderWidth = (int) (m_nMaxFilenameLen*this.Font.Size);
							}
							
							if(m_bVScroll != 0)
							{
								m_nMinRowHeaderWidth -= 16;
							}
						}


						if(nWidth > m_nProgramStatusFormMinWidth)
						{
							nWidthToAdd = base.Width - m_nProgramStatusFormCurrentWidth;
							if(m_DataGridProgramStatus.Width > m_nProgramStatusDataGridMinWidth)
							{
								this.m_DGTableStyle.RowHeaderWidth += nWidthToAdd;
								if(this.m_DGTableStyle.RowHeaderWidth < this.m_nMinRowHeaderWidth) 
									this.m_DGTableStyle.RowHeaderWidth = this.m_nMinRowHeaderWidth;
								if(this.m_DGTableStyle.RowHeaderWidth > m_DataGridProgramStatus.Width - m_nProgramStatusDataGridMinWidth + this.m_nMinRowHeaderWidth)
								{
									this.m_DGTableStyle.RowHeaderWidth = m_DataGridProgramStatus.Width - m_nProgramStatusDataGridMinWidth + this.m_nMinRowHeaderWidth;
								}
							}
							else
							{
								this.m_DataGridProgramStatus.Width = this.m_nProgramStatusDataGridMinWidth;
								this.m_DGTableStyle.RowHeaderWidth = this.m_nMinRowHeaderWidth;
							}
							m_nProgramStatusFormCurrentWidth = base.Width;
						}
						else 
						{
							pRect->right = pRect->left + m_nProgramStatusFormMinWidth;
							this.m_DGTableStyle.RowHeaderWidth=m_nMinRowHeaderWidth;
							pMsg.Result = new IntPtr(1);
							bFlag = true;
						}

						break;
				}
			}

			if(!bFlag)
				base.WndProc(ref pMsg);
		}

		protected String GetLLStatus(byte chStatus)
		{
			String	strStatus= null;

			strStatus = "";

			switch(chStatus)
			{
				case 1:
					strStatus = "Stopped";
					break;

				case 2:
					strStatus = "Running";
					break;

				case 3:
					strStatus = "Debug";
					break;

				default:
					strStatus = "No program";
					break;
			}

			return strStatus;
		}

		protected String GetCProgStatus(byte chStatus)
		{
			String	strStatus= null;

			strStatus = "";

			if(chStatus != 1)
			{
				strStatus = "Stopped";
			}
			else
			{
				strStatus = "Running";
			}

			return strStatus;
		}

		protected void AddVScrollBar(int bAdd)
		{
			if(bAdd!=0)
			{
				m_VertScroll.Width = 16;
				m_VertScroll.Height = base.Height;
				m_VertScroll.Show();
				m_bVScroll = 1;
			}
			else
			{
				m_VertScroll.Width = 0;
				m_VertScroll.Height = 0;
				m_VertScroll.Hide();
				m_bVScroll = 0;
			}
			base.Update();
		}

		#region Windows Form Designer generated code

		private void OnClose(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
	#endregion
}
