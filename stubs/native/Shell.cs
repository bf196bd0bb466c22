// Stand-in for the native shell's own windows and data that this fragment calls and does not hold:
// its event sink, project data, dialogs and the MFC progress dialog. Slot 0 at CCommInterface+8
// means "no progress dialog": it reports no user abort, no window, and does nothing else. The shell's
// INI strings stay hidden: declared, with no text.
internal partial class Module
{
	public static int ait;
	public static unsafe sbyte* aic;
	public static unsafe sbyte* aiq;
	public static unsafe sbyte* aje;
	public static unsafe sbyte* aie;
	public static unsafe sbyte* ajb;
	public static uint WM_UPDATE_PROGRESS_TEXT = 1024u + 100u;

	public static unsafe void CCommInterface__OnEvent(CCommInterface* self, int nEvent, System.EventArgs e)
	{
		// Event 0 is progress and 1 a disconnect; the progress dialog they feed is not made here.
	}

	public static unsafe void CIntercomApp__ReportException(CIntercomApp* app, System.Exception exception, int nFlags)
	{
		System.Diagnostics.Trace.WriteLine(exception.Message);
	}

	public static unsafe void ProjectDataDestroy(ProjectData* project)
	{
	}

	public static unsafe void DnpDataDestroy(DNPData* data)
	{
	}

	public static unsafe void DnpInterface2Destroy(CDNPInterface2* dnpInterface)
	{
	}

	public static unsafe void IPConfigIntDestroy(CIPConfigInt* config)
	{
	}

	public static unsafe void bmm(ProjectData* project, int nValue, int nPort)
	{
	}

	public static unsafe uint ProjectDataQuery(ProjectData* project)
	{
		return 0;
	}

	public static int bjd(int dialog)
	{
		return 0;
	}

	public static unsafe void bit(int dialog, CWnd* parent)
	{
	}

	public static unsafe void biu(int dialog, CWnd* parent)
	{
	}

	public static unsafe void biv(int dialog, CWnd* parent)
	{
	}

	public static unsafe void biw(int dialog, CWnd* parent)
	{
	}

	public static unsafe void bix(int dialog, CWnd* parent)
	{
	}

	public static unsafe void biy(int dialog, CWnd* parent)
	{
	}

	public static unsafe void biz(int dialog, CWnd* parent)
	{
	}

	public static unsafe void bjg(int dialog, CWnd* parent)
	{
	}

	public static unsafe void CRTClockDialog__SendDateTime(CRTClockDialog* dialog, ushort wYear, ushort wMonth, ushort wDay, ushort wHour, ushort wMinute, ushort wSecond)
	{
	}

	public static unsafe void CRTClockDialog__SendAdjustment(CRTClockDialog* dialog, short nAdjust)
	{
	}

	public static unsafe void EndLink(sbyte* linkName)
	{
	}

	public static unsafe void CCommProgressDialog__PumpMessages(CCommProgressDialog* self, int bWait)
	{
	}

	public static unsafe void CCommProgressDialog__UpdateControlStatus(CCommProgressDialog* self)
	{
	}

	// The progress dialog as CCommInterface keeps it, in the int slot at +8.
	public static unsafe void ProgressDialogSetCommInterface(int dialog, CCommInterfaceManaged pCaltanorComm)
	{
		if (dialog != 0)
		{
			CCommProgressDialog__SetCommInterface((CCommProgressDialog*)dialog, pCaltanorComm);
		}
	}

	public static unsafe void ProgressDialogOpen(int dialog, CWnd* pParent, int eAbortType, int bShowProgress)
	{
	}

	public static unsafe bool ProgressDialogUserAbort(int dialog)
	{
		if (dialog == 0)
		{
			return false;
		}
		return CCommProgressDialog__UserAbort((CCommProgressDialog*)dialog);
	}

	public static unsafe void ProgressDialogResetUserAbortFlag(int dialog)
	{
		if (dialog != 0)
		{
			CCommProgressDialog__ResetUserAbortFlag((CCommProgressDialog*)dialog);
		}
	}

	public static unsafe void ProgressDialogClose(int dialog)
	{
	}

	public static unsafe void ProgressDialogSetProgress(int dialog, int nPos)
	{
		if (dialog != 0)
		{
			CCommProgressDialog__SetProgress((CCommProgressDialog*)dialog, nPos);
		}
	}

	public static unsafe void ProgressDialogShowProgressBar(int dialog, int bShow)
	{
		if (dialog != 0)
		{
			CCommProgressDialog__ShowProgressBar((CCommProgressDialog*)dialog, bShow);
		}
	}

	public static unsafe HWND__* ProgressDialogGetSafeHwnd(int dialog)
	{
		if (dialog == 0)
		{
			return null;
		}
		return CCommProgressDialog__GetSafeHwnd((CCommProgressDialog*)dialog);
	}

	public static unsafe void ProgressDialogPumpMessages(int dialog, int bWait)
	{
		if (dialog != 0)
		{
			CCommProgressDialog__PumpMessages((CCommProgressDialog*)dialog, bWait);
		}
	}
}
