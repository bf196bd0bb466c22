using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using caltanor.communication.foundation;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CProgramLoader.Tests")]

/// <summary>
/// The start, in place of the native shell that opened these dialogs:
/// CProgramLoader [loader|status] [controller type]
/// </summary>
unsafe class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		ListOfComponents lstComponents = LoadComponents();
		PlugInsConfigNameSpace.PlugInsConfig pPlugInsConfig = new PlugInsConfigNameSpace.PlugInsConfig(lstComponents, null);
		if (lstComponents.Count == 0 || pPlugInsConfig.ShowDialog() != DialogResult.OK)
		{
			return 1;
		}
		CCommInterface* pCommunication = GetSelectedInterface(lstComponents);
		Module.CCommInterface__Connect(pCommunication);
		int nControllerType = args.Length > 1 ? int.Parse(args[1]) : 0;
		if (args.Length > 0 && args[0] == "status")
		{
			Application.Run(new ProgramStatusFormNamespace.ProgramStatusForm(pCommunication));
		}
		else
		{
			CProgramLoaderFormNamespace.CProgramLoaderForm pLoader = new CProgramLoaderFormNamespace.CProgramLoaderForm(pCommunication, nControllerType, null, null);
			pLoader.InitDialog(null);
			Application.Run(pLoader);
		}
		return 0;
	}

	/// <summary>
	/// One component object for each communication component the configuration names, the first
	/// type selected.
	/// </summary>
	internal static ListOfComponents LoadComponents()
	{
		ListOfComponents lstComponents = new ListOfComponents();
		foreach (Type type in CaltanorDiscovery.GetAvailableComponentTypes(typeof(ICaltanorCommunication)))
		{
			if (type != null)
			{
				lstComponents.Add(new ComponentObject(type, CreateCommInterface(type)));
			}
		}
		if (lstComponents.Count > 0)
		{
			lstComponents.SetSelectedTypeName(((ComponentObject)lstComponents[0]).GetType().FullName);
		}
		return lstComponents;
	}

	/// <summary>
	/// The native CCommInterface as its constructor makes it: the handle slot at +4, no progress
	/// dialog at +8, an empty CString at +12 and the critical section at +20.
	/// </summary>
	internal static CCommInterface* CreateCommInterface(Type type)
	{
		CCommInterface* pInterface = (CCommInterface*)Marshal.AllocHGlobal(64);
		for (int i = 0; i < 64; i += 4)
		{
			*(int*)((nint)pInterface + i) = 0;
		}
		Module.CommInterfaceHandleConstruct((CommInterfaceHandle*)((nint)pInterface + 4), null);
		Module.CCommInterface__SetComponentType(pInterface, type);
		return pInterface;
	}

	internal static CCommInterface* GetSelectedInterface(ListOfComponents lstComponents)
	{
		foreach (ComponentObject pComponent in lstComponents)
		{
			if (pComponent.GetType().FullName == lstComponents.GetSelectedTypeName())
			{
				return pComponent.GetInterface();
			}
		}
		return null;
	}
}
