using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlugInsConfigNameSpace
{
	internal partial class PlugInsConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox		m_lbxComponents;
		private System.Windows.Forms.Button			m_btnConfigure;
		private System.Windows.Forms.Button			m_btnOK;
		private System.Windows.Forms.Button			m_btnCancel;
		private System.Windows.Forms.Label			label1;
		private System.ComponentModel.Container	components;

		private ListOfComponents		m_pConfiguredLstComponents;
		private unsafe CStringArray*	m_lstOriginalConfig;
		private string					m_strOriginalSelectedTypeName;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			ResourceManager resources= null;

			resources = new ResourceManager(typeof(PlugInsConfig));
			this.m_lbxComponents = new System.Windows.Forms.ListBox();
			this.m_btnConfigure = new System.Windows.Forms.Button();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_lbxComponents
			// 
			this.m_lbxComponents.Location = new System.Drawing.Point(8, 32);
			this.m_lbxComponents.Name = "m_lbxComponents";
			this.m_lbxComponents.Size = new System.Drawing.Size(208, 225);
			this.m_lbxComponents.Sorted = true;
			this.m_lbxComponents.TabIndex = 1;
			this.m_lbxComponents.DoubleClick += new System.EventHandler(this.OnDblClickComponents);
			this.m_lbxComponents.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
			// 
			// m_btnConfigure
			// 
			this.m_btnConfigure.Location = new System.Drawing.Point(224, 96);
			this.m_btnConfigure.Name = "m_btnConfigure";
			this.m_btnConfigure.TabIndex = 4;
			this.m_btnConfigure.Text = "Configure";
			this.m_btnConfigure.Click += new System.EventHandler(this.OnConfigureBtnClick);
			// 
			// m_btnOK
			// 
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Location = new System.Drawing.Point(224, 32);
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.TabIndex = 2;
			this.m_btnOK.Text = "OK";
			this.m_btnOK.Click += new System.EventHandler(this.OnOkBtnClicked);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(224, 64);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.TabIndex = 3;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.Click += new System.EventHandler(this.OnCancelBtnClicked);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Communication Protocols";
			// 
			// PlugInsConfig
			// 
			this.AcceptButton = this.m_btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(306, 263);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_btnConfigure);
			this.Controls.Add(this.m_lbxComponents);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlugInsConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Communication Protocols Configuration";
			this.Load += new System.EventHandler(this.OnLoadPlugInsConfigForm);
			this.ResumeLayout(false);
		}
		#endregion

		unsafe private void OnConfigureBtnClick(	object		sender,
													EventArgs	e)
		{
			IWin32Window		pParentWindow	= null;
			ComponentObject		pComponent		= null;
			CCommInterface *	pInterface		= null;

			pParentWindow	= null;
			pComponent		= null;

			pComponent	= m_lbxComponents.SelectedItem as ComponentObject;
			pInterface	= pComponent.GetInterface();
			pParentWindow	= this as IWin32Window;

			CActionsOnCategory.ConfigureComponent(pInterface, pParentWindow);

		}

		private void OnLoadPlugInsConfigForm(	object		sender,
												EventArgs	e)
		{
			int				i;
			int				j;
			string			strTempTypeName;
			Type			pInstance;
			ComponentObject	pComponentObjFromList;
			ComponentObject	pComponentObj= null;

			pComponentObjFromList	= null;
			pInstance				= null;
			strTempTypeName			= null;

			if (m_pConfiguredLstComponents.Count == 0)
			{
				this.m_btnConfigure.Enabled = false;
			}
			else
			{
				for (i = 0; i < m_pConfiguredLstComponents.Count; i++)
				{
					pComponentObj = m_pConfiguredLstComponents[i] as ComponentObject;
					m_lbxComponents.Items.Add(pComponentObj);
				}

				j = 0;

				m_strOriginalSelectedTypeName = m_pConfiguredLstComponents.GetSelectedTypeName();
				for (i = 0; i < m_lbxComponents.Items.Count; i++)
				{
					pComponentObjFromList 	= m_lbxComponents.Items[i] as ComponentObject;
					pInstance				= pComponentObjFromList.GetType();
					strTempTypeName			= pInstance.FullName;
					if (string.Compare(m_strOriginalSelectedTypeName, strTempTypeName) == 0)
					{
						j = i;
					}
				}

				m_lbxComponents.SelectedIndex = j;
			}
		}

		private void OnSelectionChanged(	object		sender,
											EventArgs	e)
		{
			ComponentObject	pComponentObj = null;

			pComponentObj = m_lbxComponents.SelectedItem as ComponentObject;
			m_pConfiguredLstComponents.SetSelectedTypeName(pComponentObj.GetType().FullName);
		}

		private void OnDblClickComponents(	object		sender,
											EventArgs	e)
		{
			this.OnConfigureBtnClick(sender, e);
		}
	}
}
