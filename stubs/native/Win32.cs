// Stand-in for the Win32 API that the native shell calls. There are no native windows here: a window
// call answers as if no such window exists. Sleep sleeps and the critical section really locks.
using System.Collections.Generic;
using System.Threading;

internal partial class Module
{
	private static Dictionary<nint, object> m_CriticalSections = new Dictionary<nint, object>();

	public static unsafe sbyte* IDC_WAIT
	{
		get { return (sbyte*)32514; }
	}

	public static unsafe uint GetPrivateProfileIntA(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName)
	{
		// No INI file is read here, so every key answers its default.
		return (uint)nDefault;
	}

	public static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
	{
		lock (m_CriticalSections)
		{
			m_CriticalSections[(nint)lpCriticalSection] = new object();
		}
	}

	private static unsafe object GetCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
	{
		lock (m_CriticalSections)
		{
			// A section that was never initialized throws KeyNotFoundException here. Under Win32,
			// entering one is undefined.
			return m_CriticalSections[(nint)lpCriticalSection];
		}
	}

	public static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
	{
		Monitor.Enter(GetCriticalSection(lpCriticalSection));
	}

	public static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
	{
		Monitor.Exit(GetCriticalSection(lpCriticalSection));
	}

	public static void Sleep(uint dwMilliseconds)
	{
		Thread.Sleep((int)dwMilliseconds);
	}

	public static int IsWindow(int hWnd)
	{
		return 0;
	}

	public static unsafe int IsWindow(HWND__* hWnd)
	{
		return 0;
	}

	public static int SendMessageA(int hWnd, uint msg, uint wParam, int lParam)
	{
		return 0;
	}

	public static unsafe int SendMessageA(HWND__* hWnd, uint msg, uint wParam, int lParam)
	{
		return 0;
	}

	public static int PostMessageA(int hWnd, uint msg, uint wParam, int lParam)
	{
		return 0;
	}

	public static int UpdateWindow(int hWnd)
	{
		return 0;
	}

	public static unsafe HWND__* GetParent(int hWnd)
	{
		return null;
	}

	public static unsafe HWND__* GetFocus()
	{
		return null;
	}

	public static int KillTimer(int hWnd, uint uIDEvent)
	{
		return 0;
	}

	public static unsafe HICON__* LoadCursorA(int hInstance, sbyte* lpCursorName)
	{
		return null;
	}

	public static unsafe HICON__* SetCursor(HICON__* hCursor)
	{
		return null;
	}

	public static unsafe HBRUSH__* CreateSolidBrush(uint crColor)
	{
		return null;
	}

	public static unsafe void* CreateFontA(int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, sbyte* lpszFacename)
	{
		return null;
	}

	public static unsafe HDC__* GetDC(HWND__* hWnd)
	{
		return null;
	}

	public static unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC)
	{
		return 0;
	}

	public static unsafe int GetDeviceCaps(HDC__* hDC, int nIndex)
	{
		return 0;
	}
}
