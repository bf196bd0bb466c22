/*
 * Dialog where the user types or picks a C/C++ program name; the caller reads it with
 * GetProgramName after the dialog closes. On load, the combo box is filled with up to ten names
 * from an XML configuration file, when one is given and exists. The Write button stays enabled
 * only while the combo text is not empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace CProgramLoaderFormNamespace
{
	public partial class AddCProgramForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnWrite;
		private System.Windows.Forms.Button m_btnBrowse;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox m_cmbFileName;
		private int m_nControllerType;
		private String m_strXMLConfigFile;

		public AddCProgramForm(int nControllerType, String strXMLConfigFile)
		{
			m_nControllerType = nControllerType;
			m_strXMLConfigFile = strXMLConfigFile;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Stays off until text is typed or OnLoad finds a stored entry.
			m_btnWrite.Enabled = false;

		}
		public String GetProgramName()
		{
			return m_cmbFileName.Text;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.m_cmbFileName = new System.Windows.Forms.ComboBox();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_btnWrite = new System.Windows.Forms.Button();
			this.m_btnBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "&File Name";
			// 
			// m_cmbFileName
			// 
			this.m_cmbFileName.Location = new System.Drawing.Point(8, 36);
			this.m_cmbFileName.Name = "m_cmbFileName";
			this.m_cmbFileName.Size = new System.Drawing.Size(300, 21);
			this.m_cmbFileName.TabIndex = 1;
			this.m_cmbFileName.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(320, 64);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.TabIndex = 4;
			this.m_btnCancel.Text = "&Cancel";
			this.m_btnCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// m_btnWrite
			// 
			this.m_btnWrite.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnWrite.Location = new System.Drawing.Point(320, 36);
			this.m_btnWrite.Name = "m_btnWrite";
			this.m_btnWrite.TabIndex = 3;
			this.m_btnWrite.Text = "&Write";
			this.m_btnWrite.Click += new System.EventHandler(this.OnWrite);
			// 
			// m_btnBrowse
			// 
			this.m_btnBrowse.Location = new System.Drawing.Point(320, 8);
			this.m_btnBrowse.Name = "m_btnBrowse";
			this.m_btnBrowse.TabIndex = 2;
			this.m_btnBrowse.Text = "&Browse";
			this.m_btnBrowse.Click += new System.EventHandler(this.OnBrowse);
			// 
			// AddCProgramForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(406, 93);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_cmbFileName);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnWrite);
			this.Controls.Add(this.m_btnBrowse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "AddCProgramForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add C/C++ Program";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion
		private void OnWrite(Object sender, EventArgs e)
		{

		}

		private void OnCancel(Object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnTextChanged(object sender, EventArgs e)
		{
			// Any text change, including choosing an item, turns Write on or off, so OK never
			// returns an empty name.
			bool bEnabled = m_cmbFileName.Text.Length > 0;
			m_btnWrite.Enabled = bEnabled;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// An empty path skips the XML and only focuses the box; this returns before the
			// SelectAll and Focus at the end.
			if(m_strXMLConfigFile.Length==0)
			{
				m_cmbFileName.Select();
				return;
			}
			try
			{
				FileInfo fi = new FileInfo(m_strXMLConfigFile);
				// A missing file returns at once, also without the final focus step.
				if(!fi.Exists)
					return;
				XmlTextReader reader = new XmlTextReader(m_strXMLConfigFile);
				// With no resolver, external resources the file refers to are not fetched.
				reader.XmlResolver = null;
				XmlDocument doc = new XmlDocument();
				try
				{
					doc.Load(reader);
				}
				finally
				{
					// In finally, so the file is closed even when Load throws.
					reader.Close();
				}
				System.Xml.XmlElement root;
				root = doc.DocumentElement;
				if(root==null)
					return;

				// Each child of this element is one entry, taken from its InnerText.
				System.Xml.XmlNode programList = root.SelectSingleNode("CProgramFileList");
                if (programList == null)
                    return;
				System.Collections.IEnumerator ienum;
				ienum = programList.GetEnumerator();
				int nCriteria=0;
				// At most ten entries are loaded; a list of 15 children adds only the first 10.
				while(ienum.MoveNext() && nCriteria<10)
				{
					XmlNode node = (XmlNode)ienum.Current;
					m_cmbFileName.Items.Add(node.InnerText);
					nCriteria++;

				}
				if(m_cmbFileName.Items.Count>0)
				{
					// Choosing the first entry fills the text, so Write can be pressed at once.
					m_cmbFileName.SelectedIndex = 0;
					m_btnWrite.Enabled = true;
				}
			}
            catch (Exception ex)
            {
                // A bad file is only traced; the dialog still opens with any entries already
                // added.
                System.Diagnostics.Trace.Write(ex.Message);
            }
			// Selecting the whole text lets typing replace the suggested name.
			m_cmbFileName.SelectAll();
			m_cmbFileName.Focus();
		}

	}

}
