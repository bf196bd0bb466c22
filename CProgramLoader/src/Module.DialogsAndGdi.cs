using System;

internal partial class Module
{
	/// <summary>
	/// Sets the enable state of twelve dialog controls together; enable is passed through
	/// unchanged.
	/// </summary>
	public static unsafe void CRTClockDialog__SetEnableSecondGroup(CRTClockDialog* dialog, int enable)
	{
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1544), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1545), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1546), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1547), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1548), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1549), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1533), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1534), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1535), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1536), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1537), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1538), enable);
	}

	public static unsafe void CRTClockDialog__SetEnableThirdGroup(CRTClockDialog* dialog, int enable)
	{
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1550), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1539), enable);
	}

	/// <summary>
	/// Each Select*Group calls one of the three SetEnable methods (the date-time picker, the second and
	/// the third group) with 1 and the other two with 0, so exactly one control group is active.
	/// </summary>
	public static unsafe void CRTClockDialog__SelectFirstGroup(CRTClockDialog* dialog)
	{
		CRTClockDialog__SetEnableDtTmPicker(dialog, 1);
		CRTClockDialog__SetEnableSecondGroup(dialog, 0);
		CRTClockDialog__SetEnableThirdGroup(dialog, 0);
	}

	public static unsafe void CRTClockDialog__SelectSecondGroup(CRTClockDialog* dialog)
	{
		CRTClockDialog__SetEnableDtTmPicker(dialog, 0);
		CRTClockDialog__SetEnableSecondGroup(dialog, 1);
		CRTClockDialog__SetEnableThirdGroup(dialog, 0);
	}

	public static unsafe void CRTClockDialog__SelectThirdGroup(CRTClockDialog* dialog)
	{
		CRTClockDialog__SetEnableDtTmPicker(dialog, 0);
		CRTClockDialog__SetEnableSecondGroup(dialog, 0);
		CRTClockDialog__SetEnableThirdGroup(dialog, 1);
	}

	public static unsafe void CRTClockDialog__OnApply(CRTClockDialog* dialog)
	{
		// Nothing happens unless CWnd__UpdateData(dialog, 1) returns nonzero.
		if (CWnd__UpdateData((CWnd*)dialog, 1) != 0)
		{
			// The value at offset 120 is released through CWnd__KillTimer when nonzero, then replaced by CWnd__SetTimer's
			// result, so only one id is ever held there.
			int timerId = *(int*)((nint)dialog + 120);
			if (timerId != 0)
			{
				CWnd__KillTimer((CWnd*)dialog, (uint)timerId);
			}
			int mode = *(int*)((nint)dialog + 112);
			// Modes 0 and 1 pass six unsigned 16-bit fields from offsets 192 to 202; mode 2 passes
			// the signed field at 204. Any other mode sends nothing but still rearms.
			switch (mode)
			{
				case 0:
				case 1:
					CRTClockDialog__SendDateTime(dialog, *(ushort*)((nint)dialog + 192), *(ushort*)((nint)dialog + 194), *(ushort*)((nint)dialog + 196), *(ushort*)((nint)dialog + 198), *(ushort*)((nint)dialog + 200), *(ushort*)((nint)dialog + 202));
					break;
				case 2:
					CRTClockDialog__SendAdjustment(dialog, *(short*)((nint)dialog + 204));
					break;
			}
			*(int*)((nint)dialog + 120) = (int)CWnd__SetTimer((CWnd*)dialog, (uint)(*(int*)((nint)dialog + 124)), 1000u, 0);
		}
	}

	public static unsafe void CRTClockDialog__OnCancel(CRTClockDialog* dialog)
	{
		// Same release of the id at offset 120 as in CRTClockDialog__OnApply, done before CDialog__OnCancel.
		int timerId = *(int*)((nint)dialog + 120);
		if (timerId != 0)
		{
			CWnd__KillTimer((CWnd*)dialog, (uint)timerId);
		}
		CDialog__OnCancel((CDialog*)dialog);
	}

	public static unsafe void CTimedCloser__Destroy(CTimedCloser* closer)
	{
		CDialog__Destroy((CDialog*)closer);
	}

	public static unsafe void CTimedCloser__DoDataExchange(CTimedCloser* closer, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)closer, pDX);
	}

	public static unsafe void CTimedCloser__SetLinkName(CTimedCloser* closer, sbyte* linkName)
	{
		// linkName must be null-terminated and fit the space from offset 112, since strcpy takes
		// no length.
		strcpy((sbyte*)((nint)closer + 112), linkName);
	}

	public static unsafe void CTimedCloser__OnTimer(CTimedCloser* closer, uint nIDEvent)
	{
		// Id 1 is the one armed in CTimedCloser__OnShowWindow; it is released before EndLink and before the dialog is
		// ended.
		CWnd__KillTimer((CWnd*)closer, 1u);
		EndLink((sbyte*)((nint)closer + 112));
		CCommProgressDialog__OnTimeout((CWnd*)closer, nIDEvent);
		CDialog__EndDialog((CDialog*)closer, 1);
	}

	public static unsafe void CTimedCloser__OnShowWindow(CTimedCloser* closer, int bShow, uint nStatus)
	{
		CWnd__OnShowWindow((CWnd*)closer, bShow, nStatus);
		// Arms id 1 with 100 on every show call; CTimedCloser__OnTimer releases it.
		CWnd__SetTimer((CWnd*)closer, 1u, 100u, 0);
	}

	public static unsafe void CUnlockController__DoDataExchange(CUnlockController* dialog, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)dialog, pDX);
		DDX_Text(pDX, 1015, (ATL.CStringT*)((nint)dialog + 116));
		// On validation, the text of control 1015 is limited to 8 characters.
		DDV_MaxChars(pDX, (ATL.CStringT*)((nint)dialog + 116), 8);
	}

	public static unsafe ATL.CStringT* CUnlockController__GetText(CUnlockController* dialog, ATL.CStringT* result)
	{
		CStringConstruct(result, (ATL.CStringT*)((nint)dialog + 116));
		return result;
	}

	public static unsafe void* CGdiObject__GetSafeHandle(CGdiObject* gdiObject)
	{
		int handle;
		// A null object yields a null handle instead of being read; otherwise the handle comes
		// from offset 4.
		if (gdiObject == null)
		{
			handle = 0;
		}
		else
		{
			handle = *(int*)((nint)gdiObject + 4);
		}
		return (void*)handle;
	}

	public static unsafe HBRUSH__* CBrush__GetSafeHandle(CBrush* brush)
	{
		int handle;
		if (brush == null)
		{
			handle = 0;
		}
		else
		{
			handle = *(int*)((nint)brush + 4);
		}
		return (HBRUSH__*)handle;
	}

	public static unsafe int CBrush__CreateSolidBrush(CBrush* brush, uint crColor)
	{
		return CGdiObject__Attach((CGdiObject*)brush, (void*)CreateSolidBrush(crColor));
	}

	public static unsafe int CFont__CreateFont(CFont* font, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, sbyte* lpszFacename)
	{
		return CGdiObject__Attach((CGdiObject*)font, (void*)CreateFontA(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
	}

	public static unsafe int CDC__GetDeviceCaps(CDC* dc, int nIndex)
	{
		return GetDeviceCaps((HDC__*)(*(int*)((nint)dc + 8)), nIndex);
	}

	public static unsafe void CWnd__SetFont(CWnd* wnd, CFont* pFont, int bRedraw)
	{
		// WM_SETFONT
		SendMessageA((HWND__*)(*(int*)((nint)wnd + 28)), 48u, (uint)CGdiObject__GetSafeHandle((CGdiObject*)pFont), bRedraw);
	}

	public static unsafe CDC* CWnd__GetDC(CWnd* wnd)
	{
		// Every DC obtained here must be released through CWnd__ReleaseDC on the same window.
		return CDC__FromHandle(GetDC((HWND__*)(*(int*)((nint)wnd + 28))));
	}

	public static unsafe int CWnd__ReleaseDC(CWnd* wnd, CDC* pDC)
	{
		return ReleaseDC((HWND__*)(*(int*)((nint)wnd + 28)), (HDC__*)(*(int*)((nint)pDC + 4)));
	}

	public static unsafe void CWorkbenchOptions__DoDataExchange(CWorkbenchOptions* dialog, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)dialog, pDX);
		DDX_Check(pDX, 1001, (int*)((nint)dialog + 116));
		DDX_Check(pDX, 1000, (int*)((nint)dialog + 120));
	}

	public static unsafe void CWorkbenchOptions__OnOK(CWorkbenchOptions* dialog)
	{
		CDialog__OnOK((CDialog*)dialog);
	}

	public static unsafe void CWorkbenchAbout__DoDataExchange(CWorkbenchAbout* dialog, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)dialog, pDX);
		DDX_Text(pDX, 1098, (ATL.CStringT*)((nint)dialog + 112));
		DDX_Text(pDX, 1097, (ATL.CStringT*)((nint)dialog + 116));
		DDX_Text(pDX, 1100, (ATL.CStringT*)((nint)dialog + 120));
	}
}
