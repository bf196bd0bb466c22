using System;

internal partial class Module
{
	/// <summary>
	/// Sets the enable state of twelve dialog controls together; enable is passed through
	/// unchanged.
	/// </summary>
	public static unsafe void ccf(CRTClockDialog* dialog, int enable)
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

	public static unsafe void ccg(CRTClockDialog* dialog, int enable)
	{
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1550), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)dialog, 1539), enable);
	}

	/// <summary>
	/// ccl, ccm and ccn each call one of cce, ccf, ccg with 1 and the other two with 0, so exactly
	/// one control group is active.
	/// </summary>
	public static unsafe void ccl(CRTClockDialog* dialog)
	{
		CRTClockDialog__SetEnableDtTmPicker(dialog, 1);
		ccf(dialog, 0);
		ccg(dialog, 0);
	}

	public static unsafe void ccm(CRTClockDialog* dialog)
	{
		CRTClockDialog__SetEnableDtTmPicker(dialog, 0);
		ccf(dialog, 1);
		ccg(dialog, 0);
	}

	public static unsafe void ccn(CRTClockDialog* dialog)
	{
		CRTClockDialog__SetEnableDtTmPicker(dialog, 0);
		ccf(dialog, 0);
		ccg(dialog, 1);
	}

	public static unsafe void cco(CRTClockDialog* dialog)
	{
		// Nothing happens unless cfg(dialog, 1) returns nonzero.
		if (cfg((CWnd*)dialog, 1) != 0)
		{
			// The value at offset 120 is released through cbk when nonzero, then replaced by cbj's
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
					cct(dialog, *(ushort*)((nint)dialog + 192), *(ushort*)((nint)dialog + 194), *(ushort*)((nint)dialog + 196), *(ushort*)((nint)dialog + 198), *(ushort*)((nint)dialog + 200), *(ushort*)((nint)dialog + 202));
					break;
				case 2:
					ccu(dialog, *(short*)((nint)dialog + 204));
					break;
			}
			*(int*)((nint)dialog + 120) = (int)cbj((CWnd*)dialog, (uint)(*(int*)((nint)dialog + 124)), 1000u, 0);
		}
	}

	public static unsafe void ccp(CRTClockDialog* dialog)
	{
		// Same release of the id at offset 120 as in cco, done before cia.
		int timerId = *(int*)((nint)dialog + 120);
		if (timerId != 0)
		{
			CWnd__KillTimer((CWnd*)dialog, (uint)timerId);
		}
		cia((CDialog*)dialog);
	}

	public static unsafe void ccy(CTimedCloser* closer)
	{
		ceq((CDialog*)closer);
	}

	public static unsafe void ccz(CTimedCloser* closer, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)closer, pDX);
	}

	public static unsafe void cdb(CTimedCloser* closer, sbyte* linkName)
	{
		// linkName must be null-terminated and fit the space from offset 112, since strcpy takes
		// no length.
		strcpy((sbyte*)((nint)closer + 112), linkName);
	}

	public static unsafe void cdc(CTimedCloser* closer, uint nIDEvent)
	{
		// Id 1 is the one armed in cdd; it is released before EndLink and before the dialog is
		// ended.
		CWnd__KillTimer((CWnd*)closer, 1u);
		EndLink((sbyte*)((nint)closer + 112));
		CCommProgressDialog__OnTimeout((CWnd*)closer, nIDEvent);
		cib((CDialog*)closer, 1);
	}

	public static unsafe void cdd(CTimedCloser* closer, int bShow, uint nStatus)
	{
		bbl((CWnd*)closer, bShow, nStatus);
		// Arms id 1 with 100 on every show call; cdc releases it.
		cbj((CWnd*)closer, 1u, 100u, 0);
	}

	public static unsafe void cdh(CUnlockController* dialog, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)dialog, pDX);
		DDX_Text(pDX, 1015, (ATL.h*)((nint)dialog + 116));
		// On validation, the text of control 1015 is limited to 8 characters.
		DDV_MaxChars(pDX, (ATL.h*)((nint)dialog + 116), 8);
	}

	public static unsafe ATL.h* cdl(CUnlockController* dialog, ATL.h* result)
	{
		azu(result, (ATL.h*)((nint)dialog + 116));
		return result;
	}

	public static unsafe void* cdn(CGdiObject* gdiObject)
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

	public static unsafe HBRUSH__* cdp(CBrush* brush)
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

	public static unsafe int cdr(CBrush* brush, uint crColor)
	{
		return cic((CGdiObject*)brush, (void*)CreateSolidBrush(crColor));
	}

	public static unsafe int cdt(CFont* font, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, sbyte* lpszFacename)
	{
		return cic((CGdiObject*)font, (void*)CreateFontA(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
	}

	public static unsafe int cdu(CDC* dc, int nIndex)
	{
		return GetDeviceCaps((HDC__*)(*(int*)((nint)dc + 8)), nIndex);
	}

	public static unsafe void cdv(CWnd* wnd, CFont* pFont, int bRedraw)
	{
		// WM_SETFONT
		SendMessageA((HWND__*)(*(int*)((nint)wnd + 28)), 48u, (uint)cdn((CGdiObject*)pFont), bRedraw);
	}

	public static unsafe CDC* cdw(CWnd* wnd)
	{
		// Every DC obtained here must be released through cdx on the same window.
		return cid(GetDC((HWND__*)(*(int*)((nint)wnd + 28))));
	}

	public static unsafe int cdx(CWnd* wnd, CDC* pDC)
	{
		return ReleaseDC((HWND__*)(*(int*)((nint)wnd + 28)), (HDC__*)(*(int*)((nint)pDC + 4)));
	}

	public static unsafe void ceb(CWorkbenchOptions* dialog, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)dialog, pDX);
		DDX_Check(pDX, 1001, (int*)((nint)dialog + 116));
		DDX_Check(pDX, 1000, (int*)((nint)dialog + 120));
	}

	public static unsafe void cee(CWorkbenchOptions* dialog)
	{
		cfi((CDialog*)dialog);
	}

	public static unsafe void cek(CWorkbenchAbout* dialog, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)dialog, pDX);
		DDX_Text(pDX, 1098, (ATL.h*)((nint)dialog + 112));
		DDX_Text(pDX, 1097, (ATL.h*)((nint)dialog + 116));
		DDX_Text(pDX, 1100, (ATL.h*)((nint)dialog + 120));
	}
}
