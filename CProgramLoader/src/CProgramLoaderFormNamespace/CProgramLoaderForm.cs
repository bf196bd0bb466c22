using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;
using System.Runtime.InteropServices;
using System.Globalization;

namespace CProgramLoaderFormNamespace
{
	public partial class CProgramLoaderForm : System.Windows.Forms.Form
	{
		/****************************************************************************
		 *
		 *								C L A S S   IMPLEMENTATI
		 *
		 ****************************************************************************/
		private	System.Windows.Forms.Button m_btnRefresh;
		private System.Windows.Forms.Button m_btnReset;
		private System.Windows.Forms.Button m_btnDelete;
		private System.Windows.Forms.Button m_btnStop;
		private System.Windows.Forms.Button m_btnRun;
		private System.Windows.Forms.Button m_btnAdd;
		private System.Windows.Forms.Button m_btnClose;
		private System.Windows.Forms.ListView m_FileList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.ComponentModel.Container components;

		private ListViewItemComparer		m_ListViewItemComparer;
		private unsafe CCommInterface*		m_pCommunication;
		private int							m_nControllerType;
		private ResourceManager				m_ResourceManager;
		private CultureInfo					m_CultureInfo;
		private WindowWrapper				m_pParenWrapper;
		private int							m_nLastSelectedItem;
		private unsafe ProjectData*			m_pProjectData;

		/// <summary>
		/// The bool goes to the native caller as one byte.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool	InitDialog(HWND__* hWnd)
		{
			ArrayList				a= null;
			int						i;
			String[]				s;
			String					rstrFname= null;
			String					lstrFname= null;
			bool					b;
			System.Windows.Forms.ListViewItem	c;

			s		=	null;
			c		=	null;

			this.m_FileList.Items.Clear();

			a	= new ArrayList();
			
			// ReadCProgramList fills a with pairs: the name with its 4-character location prefix,
			// then the status text.
			b	= this.ReadCProgramList(a, hWnd);
			if (b)
			{
				// The step of 2 relies on the list holding whole pairs.
				for (i = 0; i < a.Count; i += 2)
				{
					rstrFname= Convert.ToString(a[i]);
					// This strips the 4-character location prefix; a name shorter than that
					// throws.
					lstrFname = rstrFname.Substring(4, rstrFname.Length-4);

					s	= new String[2];
					s[0]= lstrFname;
					s[1]= Convert.ToString(a[i+1]);
				    c	= new System.Windows.Forms.ListViewItem(s);
					this.m_FileList.Items.Add(c);
				}
				if (a.Count > 0)
				{
					this.m_btnRun.Enabled = true;
					this.m_btnStop.Enabled = true;
					this.m_btnDelete.Enabled = true;
					// The top item is selected so that Run, Stop and Delete have a target.
					this.m_FileList.TopItem.Selected = true;
				}
				else
				{
					this.m_btnRun.Enabled = false;
					this.m_btnStop.Enabled = false;
					this.m_btnDelete.Enabled = false;
				}
			}
			else
			{
				// When the list can't be read, the list stays empty and every program action is
				// disabled.
				this.m_btnRun.Enabled = false;
				this.m_btnStop.Enabled = false;
				this.m_btnDelete.Enabled = false;
			}

			return b;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 1 is stopped, 2 running, and any other value, 0 included, shows as "No Program".
		/// </summary>
		protected String GetStatus(byte chStatus)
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

				default:
					strStatus = "No Program";
					break;
			}

			return strStatus;
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.ColumnHeader[]	columnHeaderArray= null;

			this.m_btnRefresh = new System.Windows.Forms.Button();
			this.m_btnReset = new System.Windows.Forms.Button();
			this.m_btnDelete = new System.Windows.Forms.Button();
			this.m_btnStop = new System.Windows.Forms.Button();
			this.m_btnRun = new System.Windows.Forms.Button();
			this.m_btnAdd = new System.Windows.Forms.Button();
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_FileList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_btnRefresh
			// 
			this.m_btnRefresh.Location = new System.Drawing.Point(484, 236);
			this.m_btnRefresh.Name = "m_btnRefresh";
			this.m_btnRefresh.TabIndex = 15;
			this.m_btnRefresh.Text = "Refres&h";
			this.m_btnRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// m_btnReset
			// 
			this.m_btnReset.Location = new System.Drawing.Point(484, 196);
			this.m_btnReset.Name = "m_btnReset";
			this.m_btnReset.TabIndex = 14;
			this.m_btnReset.Text = "Rese&t";
			this.m_btnReset.Click += new System.EventHandler(this.OnReset);
			// 
			// m_btnDelete
			// 
			this.m_btnDelete.Location = new System.Drawing.Point(484, 160);
			this.m_btnDelete.Name = "m_btnDelete";
			this.m_btnDelete.TabIndex = 13;
			this.m_btnDelete.Text = "&Delete";
			this.m_btnDelete.Click += new System.EventHandler(this.OnDelete);
			// 
			// m_btnStop
			// 
			this.m_btnStop.Location = new System.Drawing.Point(484, 120);
			this.m_btnStop.Name = "m_btnStop";
			this.m_btnStop.TabIndex = 12;
			this.m_btnStop.Text = "&Stop";
			this.m_btnStop.Click += new System.EventHandler(this.OnStop);
			// 
			// m_btnRun
			// 
			this.m_btnRun.Location = new System.Drawing.Point(484, 84);
			this.m_btnRun.Name = "m_btnRun";
			this.m_btnRun.TabIndex = 11;
			this.m_btnRun.Text = "&Run";
			this.m_btnRun.Click += new System.EventHandler(this.OnRun);
			// 
			// m_btnAdd
			// 
			this.m_btnAdd.Location = new System.Drawing.Point(484, 44);
			this.m_btnAdd.Name = "m_btnAdd";
			this.m_btnAdd.TabIndex = 10;
			this.m_btnAdd.Text = "&Add";
			this.m_btnAdd.Click += new System.EventHandler(this.OnAdd);
			// 
			// m_btnClose
			// 
			this.m_btnClose.Location = new System.Drawing.Point(484, 8);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.TabIndex = 9;
			this.m_btnClose.Text = "&Close";
			this.m_btnClose.Click += new System.EventHandler(this.OnClose);
			// 
			// m_FileList
			// 
			columnHeaderArray= new System.Windows.Forms.ColumnHeader[2];
			columnHeaderArray[0]= this.columnHeader1;
			columnHeaderArray[1]= this.columnHeader2;

			this.m_FileList.Columns.AddRange(columnHeaderArray);
			this.m_FileList.FullRowSelect = true;
			this.m_FileList.HideSelection = false;
			this.m_FileList.Location = new System.Drawing.Point(8, 8);
			this.m_FileList.MultiSelect = false;
			this.m_FileList.Name = "m_FileList";
			this.m_FileList.Size = new System.Drawing.Size(460, 248);
			this.m_FileList.TabIndex = 8;
			this.m_FileList.View = System.Windows.Forms.View.Details;
			this.m_FileList.MouseUp +=new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.m_FileList.KeyUp +=new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			this.m_FileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Loaded C/C++ Programs";
			this.columnHeader1.Width = 380;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Status";
			// 
			// CProgramLoaderForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 265);
			this.ControlBox = false;
			this.Controls.Add(this.m_btnRefresh);
			this.Controls.Add(this.m_btnReset);
			this.Controls.Add(this.m_btnDelete);
			this.Controls.Add(this.m_btnStop);
			this.Controls.Add(this.m_btnRun);
			this.Controls.Add(this.m_btnAdd);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_FileList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CProgramLoaderForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "C/C++ Program Loader";
			this.ResumeLayout(false);

		}
		#endregion

		private void OnClose(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void OnRun(object sender, System.EventArgs e)
		{
			// These controller types use the LP2 requests. OnStop and OnDelete test the same set
			// and must be kept alike.
			if (this.m_nControllerType == 27 ||
				this.m_nControllerType == 29 ||
				this.m_nControllerType == 30 ||
				33 == this.m_nControllerType ||
				34 == this.m_nControllerType ||
				36 == this.m_nControllerType)
			{
				this.PerformRunCProgramLP2();
			}
			else
			{
				this.PerformRunCProgram();
			}
		}

		private void OnStop(object sender, System.EventArgs e)
		{
			if (this.m_nControllerType == 27 ||
				this.m_nControllerType == 29 ||
				this.m_nControllerType == 30 ||
				33 == this.m_nControllerType ||
				34 == this.m_nControllerType ||
				36 == this.m_nControllerType)
			{
				this.PerformStopCProgramLP2();
			}
			else
			{
				this.PerformStopCProgram();
			}
		}

		private void OnDelete(object sender, System.EventArgs e)
		{
			if (this.m_nControllerType == 27 ||
				this.m_nControllerType == 29 ||
				this.m_nControllerType == 30 ||
				33 == this.m_nControllerType ||
				34 == this.m_nControllerType ||
				36 == this.m_nControllerType)
			{
				this.PerformDeleteCProgramLP2();
			}
			else
			{
				this.PerformDeleteCProgram();
			}
		}

		private unsafe void OnRefresh(	object			sender, 
										System.EventArgs	e)
		{
			System.IntPtr pWnd;

			pWnd= this.Handle;
			// Rereading the list also resets the buttons and selects the top item.
			this.InitDialog((HWND__*)pWnd.ToInt32());

			// Focus goes back to the list so the keyboard keeps acting on it.
			this.m_FileList.Focus();
		}

		private void OnColumnClick(	object						sender,
									System.Windows.Forms.ColumnClickEventArgs	e)
		{
			// A click on the sorted column flips the order; a click on another column sorts it
			// ascending.
			if (e.Column == m_ListViewItemComparer.GetSortColumn())
			{
				if (this.m_ListViewItemComparer.GetSortOrder() == System.Windows.Forms.SortOrder.Ascending)
				{
					this.m_ListViewItemComparer.SetSortOrder(System.Windows.Forms.SortOrder.Descending);
				}
				else
				{
					this.m_ListViewItemComparer.SetSortOrder(System.Windows.Forms.SortOrder.Ascending);
				}
			}
			else
			{
				this.m_ListViewItemComparer.SetSortColumn(e.Column);
				this.m_ListViewItemComparer.SetSortOrder(System.Windows.Forms.SortOrder.Ascending);
			}

			this.m_FileList.Sort();
		}

		private void OnMouseUp(	object									sender,
								System.Windows.Forms.MouseEventArgs 	e)
		{
			// A click on empty space clears the selection, so the last item chosen is selected
			// again. The index is clamped when the list has shrunk since then.
			if (this.m_FileList.SelectedItems.Count == 0)
			{
				if (this.m_FileList.Items.Count > 0)
				{
					if (this.m_nLastSelectedItem >= this.m_FileList.Items.Count)
					{
						this.m_nLastSelectedItem = this.m_FileList.Items.Count - 1;
					}
					this.m_FileList.Items[this.m_nLastSelectedItem].Selected = true;
				}
			}
			else
			{
				this.m_nLastSelectedItem = this.m_FileList.SelectedIndices[0];
			}
		}

		private void OnKeyUp(	object								sender,
								System.Windows.Forms.KeyEventArgs 	e)
		{
			// Same rule as OnMouseUp: once the list has items, one of them stays selected.
			if (this.m_FileList.SelectedItems.Count == 0)
			{
				if (this.m_FileList.Items.Count > 0)
				{
					if (this.m_nLastSelectedItem >= this.m_FileList.Items.Count)
					{
						this.m_nLastSelectedItem = this.m_FileList.Items.Count - 1;
					}
					this.m_FileList.Items[this.m_nLastSelectedItem].Selected = true;
				}
			}
			else
			{
				this.m_nLastSelectedItem = this.m_FileList.SelectedIndices[0];
			}
		}
	}

	/// <summary>
	/// Implements the manual sorting of items by columns.
	/// </summary>
	public class ListViewItemComparer : System.Collections.IComparer
	{
		private int						m_nColumnToSort;
		private System.Windows.Forms.SortOrder	m_OrderOfSort;

		public ListViewItemComparer()
		{
			// The order is left at None, so Compare treats all items as equal until a column is
			// clicked.
			m_nColumnToSort = 0;
		}

		public int GetSortColumn()
		{
			int nValue;

			nValue = m_nColumnToSort;

			return nValue;
		}

		public void SetSortColumn(int value)
		{
			m_nColumnToSort = value;
		}

		public System.Windows.Forms.SortOrder GetSortOrder()
		{
			System.Windows.Forms.SortOrder nValue;

			nValue = m_OrderOfSort;

			return nValue;
		}

		public void SetSortOrder(System.Windows.Forms.SortOrder value)
		{
			m_OrderOfSort = value;
		}

		// Implements the IComparer.Compare method.
		public virtual int Compare(object x, object y)
		{
			int nCompareResult;
			ListViewItem pListItemX= null;
			ListViewItem pListItemY= null;

			pListItemX	= x as ListViewItem;
	        pListItemY	= y as ListViewItem;            
			// This is a culture-sensitive text compare, so a number in a column sorts as text. A
			// column index beyond an item's sub-items throws.
			nCompareResult	= String.Compare(pListItemX.SubItems[m_nColumnToSort].Text, pListItemY.SubItems[m_nColumnToSort].Text);

			if (this.m_OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
			{
	        	   return nCompareResult;
			}
			else
				if (this.m_OrderOfSort == System.Windows.Forms.SortOrder.Descending)
			{
				return -nCompareResult;
			}
				else
			{
				// With SortOrder.None every pair compares equal.
				return 0;
			}
		}
	}
}
