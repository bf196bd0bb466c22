// Stand-in for MFC and ATL as the native shell calls them. There is no MFC here and no native window,
// and a CString slot is an int that can't hold a 64-bit address: an empty slot (0) stands for the
// empty string, dialogs and windows do nothing, and data exchange moves nothing.
using System.Runtime.InteropServices;

internal partial class Module
{
	private static unsafe sbyte* m_pszEmpty = (sbyte*)Marshal.StringToHGlobalAnsi("");

	public static unsafe CWinApp* AfxGetApp()
	{
		return null;
	}

	public static void AfxThrowInvalidArgException()
	{
		throw new System.ArgumentException();
	}

	public static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, ATL.h* value)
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

	public static unsafe void DDV_MaxChars(CDataExchange* pDX, ATL.h* value, int nChars)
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

	public static unsafe sbyte* CString__GetString(ATL.w* self)
	{
		return m_pszEmpty;
	}

	public static unsafe int CString__LoadString(ATL.h* self, uint nID)
	{
		// The shell's string table is not here.
		return 0;
	}

	public static unsafe ATL.CStringData* CString__GetData(ATL.w* self)
	{
		return null;
	}

	public static unsafe void CString__Fork(ATL.w* self, int nLength)
	{
	}

	public static unsafe bool CStringData__IsShared(ATL.CStringData* pData)
	{
		return false;
	}

	public static unsafe ATL.h* CString__assign(ATL.h* self, ATL.h* strSrc)
	{
		return self;
	}

	public static unsafe void CStringArray__SetSize(CStringArray* self, int nNewSize, int nGrowBy)
	{
	}

	public static unsafe void CStringArray__SetAtGrow(CStringArray* self, int nIndex, ATL.h* newElement)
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

	public static unsafe void azu(ATL.h* self)
	{
		*(int*)self = 0;
	}

	public static unsafe void azu(ATL.h* self, ATL.h* strSrc)
	{
		*(int*)self = 0;
	}

	public static unsafe void azv(ATL.h* self)
	{
		*(int*)self = 0;
	}

	public static unsafe sbyte* baa(ATL.w* self, int nMinBufferLength)
	{
		return m_pszEmpty;
	}

	public static unsafe int bab(ATL.w* self)
	{
		return 0;
	}

	public static unsafe void bai(ATL.w* self)
	{
		*(int*)self = 0;
	}

	public static unsafe void bal(ATL.w* self, int nLength)
	{
	}

	[DllImport("libc", EntryPoint = "strlen")]
	public static extern unsafe int bam(sbyte* psz);

	public static unsafe int bam(int psz)
	{
		return bam((sbyte*)psz);
	}

	public static unsafe void bap(ATL.w* self, int nLength)
	{
	}

	public static unsafe void baz(sbyte* pchDest, sbyte* pchSrc, int nChars)
	{
		bjk(pchDest, pchSrc, (uint)nChars);
	}

	public static unsafe int bbg(CPtrArray* self)
	{
		return *(int*)((nint)self + 8) - 1;
	}

	public static unsafe void* bbi(CPtrArray* self, int nIndex)
	{
		return (void*)*(int*)(*(int*)((nint)self + 4) + nIndex * 4);
	}

	public static unsafe void bbl(CWnd* self, int bShow, uint nStatus)
	{
	}

	public static unsafe byte bwi(CByteArray* self, int nIndex)
	{
		return *bwj(self, nIndex);
	}

	public static unsafe uint cbj(CWnd* self, uint nIDEvent, uint nElapse, int lpfnTimer)
	{
		return 0;
	}

	public static unsafe void ceq(CDialog* self)
	{
	}

	public static unsafe int cfg(CWnd* self, int bSaveAndValidate)
	{
		return 0;
	}

	public static unsafe void cfi(CDialog* self)
	{
	}

	public static unsafe void cia(CDialog* self)
	{
	}

	public static unsafe void cib(CDialog* self, int nResult)
	{
	}

	public static unsafe int cic(CGdiObject* self, void* hObject)
	{
		return 0;
	}

	public static unsafe CDC* cid(HDC__* hDC)
	{
		return null;
	}
}
