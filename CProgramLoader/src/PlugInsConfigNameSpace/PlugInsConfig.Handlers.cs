using System;
using System.Windows.Forms;

namespace PlugInsConfigNameSpace
{
	internal partial class PlugInsConfig
	{
		/// <summary>
		/// lstOriginalConfig is the caller's original configuration, or null when it has none.
		/// </summary>
		public unsafe PlugInsConfig(ListOfComponents pConfiguredLstComponents, CStringArray* lstOriginalConfig)
		{
			m_pConfiguredLstComponents = pConfiguredLstComponents;
			m_lstOriginalConfig = lstOriginalConfig;
			InitializeComponent();
		}

		private void OnOkBtnClicked(object sender, EventArgs e)
		{
			// The selection made in the list stays in m_pConfiguredLstComponents.
		}

		private void OnCancelBtnClicked(object sender, EventArgs e)
		{
			m_pConfiguredLstComponents.SetSelectedTypeName(m_strOriginalSelectedTypeName);
		}
	}
}
