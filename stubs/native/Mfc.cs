// Stand-in for MFC and ATL as the native shell calls them. There is no MFC here and no native window,
// and a CString slot is an int that can't hold a 64-bit address: an empty slot (0) stands for the
// empty string, dialogs and windows do nothing, and data exchange moves nothing.
using System.Runtime.InteropServices;

internal partial class Module
{
	private static unsafe sbyte* m_pszEmpty = (sbyte*)Marshal.StringToHGlobalAnsi("");

	/// <summary>
	/// Gives null, while MFC returns the running application object.
	/// </summary>
	public static unsafe CWinApp* AfxGetApp()
	{
		return null;
	}

	public static void AfxThrowInvalidArgException()
	{
		throw new System.ArgumentException();
	}

	public static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CStringT* value)
	{
	}

	public static unsafe void DDX_Radio(CDataExchange* pDX, int nIDC, int* value)
	{
	}

	public static unsafe void DDX_Check(CDataExchange* pDX, int nIDC, int* value)
	{
	}

	public static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
	{
	}

	public static unsafe void DDV_MaxChars(CDataExchange* pDX, ATL.CStringT* value, int nChars)
	{
	}

	public static unsafe CWnd* CWnd__GetDlgItem(CWnd* self, int nID)
	{
		return null;
	}

	public static unsafe int CWnd__EnableWindow(CWnd* self, int bEnable)
	{
		return 0;
	}

	public static unsafe CWnd* CWnd__FromHandle(HWND__* hWnd)
	{
		return null;
	}

	public static unsafe void CWnd__SetWindowText(CWnd* self, sbyte* lpszString)
	{
	}

	public static unsafe int CWnd__ShowWindow(CWnd* self, int nCmdShow)
	{
		return 0;
	}

	public static unsafe HWND__* CWnd__GetSafeHwnd(CWnd* self)
	{
		return null;
	}

	public static unsafe int CWnd__DestroyWindow(CWnd* self)
	{
		return 0;
	}

	public static unsafe void CWnd__CenterWindow(CWnd* self, int pAlternateOwner)
	{
	}

	public static unsafe int CWnd__Default(CWnd* self)
	{
		return 0;
	}

	public static unsafe void CDialog__DoDataExchange(CWnd* self, CDataExchange* pDX)
	{
	}

	public static unsafe int CDialog__OnInitDialog(CDialog* self)
	{
		return 1;
	}

	/// <summary>
	/// Always gives the empty string, while MFC gives the string's contents.
	/// </summary>
	public static unsafe sbyte* CString__GetString(ATL.CSimpleStringT* self)
	{
		return m_pszEmpty;
	}

	public static unsafe int CString__LoadString(ATL.CStringT* self, uint nID)
	{
		// The shell's string table is not here.
		return 0;
	}

	public static unsafe ATL.CStringData* CString__GetData(ATL.CSimpleStringT* self)
	{
		return null;
	}

	public static unsafe void CString__Fork(ATL.CSimpleStringT* self, int nLength)
	{
	}

	public static unsafe bool CStringData__IsShared(ATL.CStringData* pData)
	{
		return false;
	}

	/// <summary>
	/// Copies nothing, while MFC assigns the source's text to self.
	/// </summary>
	public static unsafe ATL.CStringT* CString__assign(ATL.CStringT* self, ATL.CStringT* strSrc)
	{
		return self;
	}

	public static unsafe void CStringArray__SetSize(CStringArray* self, int nNewSize, int nGrowBy)
	{
	}

	public static unsafe void CStringArray__SetAtGrow(CStringArray* self, int nIndex, ATL.CStringT* newElement)
	{
	}

	public static unsafe void CByteArray__SetSize(CByteArray* self, int nNewSize, int nGrowBy)
	{
	}

	public static unsafe int* CUIntArray__ElementAt(CUIntArray* self, int nIndex)
	{
		if (nIndex < 0 || nIndex >= *(int*)((nint)self + 8))
		{
			AfxThrowInvalidArgException();
		}
		return (int*)(*(int*)((nint)self + 4) + nIndex * 4);
	}

	public static unsafe void CUIntArray__SetSize(CUIntArray* self, int nNewSize, int nGrowBy)
	{
	}

	public static unsafe void CStringConstruct(ATL.CStringT* self)
	{
		*(int*)self = 0;
	}

	public static unsafe void CStringConstruct(ATL.CStringT* self, ATL.CStringT* strSrc)
	{
		*(int*)self = 0;
	}

	public static unsafe void CStringDestroy(ATL.CStringT* self)
	{
		*(int*)self = 0;
	}

	public static unsafe sbyte* SimpleStringGetBuffer(ATL.CSimpleStringT* self, int nMinBufferLength)
	{
		return m_pszEmpty;
	}

	public static unsafe int SimpleStringGetLength(ATL.CSimpleStringT* self)
	{
		return 0;
	}

	public static unsafe void SimpleStringEmpty(ATL.CSimpleStringT* self)
	{
		*(int*)self = 0;
	}

	public static unsafe void SimpleStringReleaseBufferSetLength(ATL.CSimpleStringT* self, int nLength)
	{
	}

	[DllImport("libc", EntryPoint = "strlen")]
	public static extern unsafe int StringLength(sbyte* psz);

	public static unsafe int StringLength(int psz)
	{
		return StringLength((sbyte*)psz);
	}

	public static unsafe void SimpleStringSetLength(ATL.CSimpleStringT* self, int nLength)
	{
	}

	public static unsafe void SimpleStringCopyCharsOverlapped(sbyte* pchDest, sbyte* pchSrc, int nChars)
	{
		TraitsMove(pchDest, pchSrc, (uint)nChars);
	}

	public static unsafe int CPtrArray__GetUpperBound(CPtrArray* self)
	{
		return *(int*)((nint)self + 8) - 1;
	}

	public static unsafe void* CPtrArray__GetAt(CPtrArray* self, int nIndex)
	{
		return (void*)*(int*)(*(int*)((nint)self + 4) + nIndex * 4);
	}

	public static unsafe void CWnd__OnShowWindow(CWnd* self, int bShow, uint nStatus)
	{
	}

	public static unsafe byte CByteArray__GetAt(CByteArray* self, int nIndex)
	{
		return *CByteArray__ElementAt(self, nIndex);
	}

	public static unsafe uint CWnd__SetTimer(CWnd* self, uint nIDEvent, uint nElapse, int lpfnTimer)
	{
		return 0;
	}

	public static unsafe void CDialog__Destroy(CDialog* self)
	{
	}

	/// <summary>
	/// Answers 0, which MFC uses to report a failed exchange.
	/// </summary>
	public static unsafe int CWnd__UpdateData(CWnd* self, int bSaveAndValidate)
	{
		return 0;
	}

	public static unsafe void CDialog__OnOK(CDialog* self)
	{
	}

	public static unsafe void CDialog__OnCancel(CDialog* self)
	{
	}

	public static unsafe void CDialog__EndDialog(CDialog* self, int nResult)
	{
	}

	public static unsafe int CGdiObject__Attach(CGdiObject* self, void* hObject)
	{
		return 0;
	}

	public static unsafe CDC* CDC__FromHandle(HDC__* hDC)
	{
		return null;
	}
}
