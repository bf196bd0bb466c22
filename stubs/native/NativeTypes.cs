// Stand-in for the native types that the shell's C++/MFC code names and this fragment does not hold:
// the C++ library (std), ATL strings, MFC classes, Win32 handles, the C runtime's FILE and the native
// shell's own dialog and data classes. None of them exists here, and their 32-bit layouts can't be
// reached from int slots on 64-bit, so each is an empty struct, used only through pointers.
#pragma warning disable 0169

namespace std
{
	public struct basic_string
	{
		public struct iterator { }
		public struct const_iterator { }
	}
	public struct dt
	{
		public struct sentry { }
		public struct _Sentry_base { }
	}
	public struct ei { }
	public struct allocator { }
	public struct fpos { }
	public struct basic_ios { }
	public struct basic_streambuf { }
	public struct basic_filebuf { }
	public struct _String_val { }
	public struct codecvt { }
	public struct dr { }
	public struct ios_base { }
	public struct locale { }
	public struct _Locinfo { }
	public struct _Mutex { }
	public struct _String_base { }
}

namespace ATL
{
	public struct CStringT { }
	public struct CSimpleStringT { }
	public struct CStringData { }
}

// The gcroot slots: a GC handle kept in an int.
public struct CommInterfaceHandle { }
public struct ComponentListHandle { }
public struct TypeListHandle { }

// Win32 handles and structures.
public struct HWND__ { }
public struct HDC__ { }
public struct HBRUSH__ { }
public struct HICON__ { }
public struct _RTL_CRITICAL_SECTION { }
public struct _iobuf { }
public struct tagRECT
{
	public int left;
	public int top;
	public int right;
	public int bottom;
}

// MFC classes.
public struct CObject { }
public struct CWnd { }
public struct CDialog { }
public struct CDataExchange { }
public struct CByteArray { }
public struct CUIntArray { }
public struct CStringArray { }
public struct CPtrArray { }
public struct CGdiObject { }
public struct CDC { }
public struct CFont { }
public struct CBrush { }
public struct CProgressCtrl { }
public struct CWinApp { }

// The native shell's own classes.
public struct CCommInterface { }
public struct CCommProgressDialog { }
public struct ProjectData { }
public struct CIntercomApp { }
public struct CRTClockDialog { }
public struct CTimedCloser { }
public struct CUnlockController { }
public struct CLockController { }
public struct CWorkbenchOptions { }
public struct CWorkbenchAbout { }
public struct CProgramStatusDlg { }
public struct CControllerIPAddressing { }
public struct CControllerIPConfig { }
public struct CFriendlyIPList { }
public struct CPPPConfig { }
public struct CFTPConfig { }
public struct CRomImage { }
public struct CIPConfigInt { }
public struct CDNPInterface2 { }
public struct CONTROLLER_TYPES { }
public struct DNPData { }
public struct DebuggerData { }
public struct RTClockAsynCtl { }
public struct FormatedTime { }
public struct _LockControllerData { }
public struct _ControllerPortData { }
public struct _DictionaryInfoData { }
