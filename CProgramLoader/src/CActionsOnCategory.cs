using System;
using System.Windows.Forms;

/// <summary>
/// What the protocols dialog does to one component.
/// </summary>
unsafe class CActionsOnCategory
{
	/// <summary>
	/// Opens the component's own configuration dialog; true when it changed the component's state.
	/// </summary>
	public static bool ConfigureComponent(CCommInterface* pInterface, IWin32Window pParent)
	{
		return Module.CCommInterface__OpenConfigurationDialog(pInterface, pParent);
	}
}
