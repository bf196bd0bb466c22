internal partial class Module
{
	/// <summary>
	/// Copies elements 12 through 30 of the configuration array, in order, into three runs of int
	/// fields: +4..+36, +48..+60 and +96..+116. Fields between those runs keep their values. The
	/// array must hold at least 31 elements. The return value is always 1.
	/// </summary>
	public static unsafe int CControllerIPConfig__assign(CControllerIPConfig* @this, CUIntArray* arrConfig)
	{
		*(int*)((byte*)@this + 4) = *CUIntArray__ElementAt(arrConfig, 12);
		*(int*)((byte*)@this + 8) = *CUIntArray__ElementAt(arrConfig, 13);
		*(int*)((byte*)@this + 12) = *CUIntArray__ElementAt(arrConfig, 14);
		*(int*)((byte*)@this + 16) = *CUIntArray__ElementAt(arrConfig, 15);
		*(int*)((byte*)@this + 20) = *CUIntArray__ElementAt(arrConfig, 16);
		*(int*)((byte*)@this + 24) = *CUIntArray__ElementAt(arrConfig, 17);
		*(int*)((byte*)@this + 28) = *CUIntArray__ElementAt(arrConfig, 18);
		*(int*)((byte*)@this + 32) = *CUIntArray__ElementAt(arrConfig, 19);
		*(int*)((byte*)@this + 36) = *CUIntArray__ElementAt(arrConfig, 20);
		*(int*)((byte*)@this + 48) = *CUIntArray__ElementAt(arrConfig, 21);
		*(int*)((byte*)@this + 52) = *CUIntArray__ElementAt(arrConfig, 22);
		*(int*)((byte*)@this + 56) = *CUIntArray__ElementAt(arrConfig, 23);
		*(int*)((byte*)@this + 60) = *CUIntArray__ElementAt(arrConfig, 24);
		*(int*)((byte*)@this + 96) = *CUIntArray__ElementAt(arrConfig, 25);
		*(int*)((byte*)@this + 100) = *CUIntArray__ElementAt(arrConfig, 26);
		*(int*)((byte*)@this + 104) = *CUIntArray__ElementAt(arrConfig, 27);
		*(int*)((byte*)@this + 108) = *CUIntArray__ElementAt(arrConfig, 28);
		*(int*)((byte*)@this + 112) = *CUIntArray__ElementAt(arrConfig, 29);
		*(int*)((byte*)@this + 116) = *CUIntArray__ElementAt(arrConfig, 30);

		int result = 1;

		return result;
	}

	/// <summary>
	/// The byte array at +4 holds the list, and the int at +24 is its valid flag, which IsListValid
	/// returns. Init clears the flag and leaves a single zero byte, so the array is never empty
	/// after Init.
	/// </summary>
	public static unsafe void CFriendlyIPList__Init(CFriendlyIPList* @this)
	{
		*(int*)((byte*)@this + 24) = 0;
		CByteArray__SetSize((CByteArray*)((byte*)@this + 4), 1, -1);
		*(sbyte*)CByteArray__ElementAt((CByteArray*)((byte*)@this + 4), 0) = 0;
	}

	public static unsafe int CFriendlyIPList__IsListValid(CFriendlyIPList* @this)
	{
		int result = *(int*)((byte*)@this + 24);

		return result;
	}

	/// <summary>
	/// Each unsigned value is narrowed to one byte, so only its low 8 bits are stored (300 becomes
	/// 44). Setting the list always marks it valid, even when the source array is empty, which
	/// leaves a valid list of size 0.
	/// </summary>
	public static unsafe void CFriendlyIPList__SetList(CFriendlyIPList* @this, CUIntArray* arrFriendlyIP)
	{
		int i;

		int nSize = CUIntArray__GetSize(arrFriendlyIP);
		CByteArray__SetSize((CByteArray*)((byte*)@this + 4), nSize, -1);
		for (i = 0; i < nSize; i++) {
			*(sbyte*)CByteArray__ElementAt((CByteArray*)((byte*)@this + 4), i) = (sbyte)(*CUIntArray__ElementAt(arrFriendlyIP, i));
		}
		*(int*)((byte*)@this + 24) = 1;
	}

	/// <summary>
	/// The output array is resized to match the stored byte count, so any earlier contents of
	/// arrFriendlyIP are replaced. The valid flag is not checked here.
	/// </summary>
	public static unsafe void CFriendlyIPList__GetList(CFriendlyIPList* @this, CUIntArray* arrFriendlyIP)
	{
		int i;

		int nSize = CByteArray__GetSize((CByteArray*)((byte*)@this + 4));
		CUIntArray__SetSize(arrFriendlyIP, nSize, -1);
		for (i = 0; i < nSize; i++) {
			*CUIntArray__ElementAt(arrFriendlyIP, i) = *CByteArray__ElementAt((CByteArray*)((byte*)@this + 4), i);
		}
	}

    /// <summary>
    /// Copies the byte list element by element and then the valid flag, so the target ends up in
    /// the same valid or invalid state as the source. Returns the target so assignments can be
    /// chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
	public static unsafe CFriendlyIPList* CFriendlyIPList__assign(CFriendlyIPList* @this, CFriendlyIPList* objData)
	{
		int i;

		int nSize = CByteArray__GetSize((CByteArray*)((byte*)objData + 4));
		CByteArray__SetSize((CByteArray*)((byte*)@this + 4), nSize, -1);
		for (i = 0; i < nSize; i++) {
			*CByteArray__ElementAt((CByteArray*)((byte*)@this + 4), i) = CByteArray__itemConst((CByteArray*)((byte*)objData + 4), i);
		}
		*(int*)((byte*)@this + 24) = *(int*)((byte*)objData + 24);

		CFriendlyIPList* result = @this;

		return result;
	}

	/// <summary>
	/// The object holds four port records of 216 bytes each, starting at +4. In each record, +0 is
	/// read by GetIPv4Protocol, and three tables of 16 ints sit at +4, +68 and +136, with single
	/// ints at +132 and +200..+212. The int at +868 counts entries in two parallel tables of 320
	/// ints at +872 and +2152, which give 20 entries of 16 ints each; 872 + 320*4 = 2152, so the
	/// tables are adjacent.
	/// </summary>
	public static unsafe void CPPPConfig__Init(CPPPConfig* @this)
	{
		int nPort;

		for (nPort = 0; nPort < 4; nPort++) {
			int i;

			for (i = 0; i < 16; i++) {
				*(int*)((byte*)@this + 4 + nPort * 216 + 4 + i * 4) = 0;
				*(int*)((byte*)@this + 4 + nPort * 216 + 68 + i * 4) = 255;
				*(int*)((byte*)@this + 4 + nPort * 216 + 136 + i * 4) = 0;
			}
			*(int*)((byte*)@this + 4 + nPort * 216) = 0;
			*(int*)((byte*)@this + 4 + nPort * 216 + 132) = 1;
			*(int*)((byte*)@this + 4 + nPort * 216 + 200) = 0;
			*(int*)((byte*)@this + 4 + nPort * 216 + 204) = 2;
			*(int*)((byte*)@this + 4 + nPort * 216 + 208) = 30;
			*(int*)((byte*)@this + 4 + nPort * 216 + 212) = 0;
		}
		*(int*)((byte*)@this + 868) = 0;
		for (nPort = 0; nPort < 320; nPort++) {
			*(int*)((byte*)@this + 872 + nPort * 4) = 0;
			*(int*)((byte*)@this + 2152 + nPort * 4) = 0;
		}
	}

	/// <summary>
	/// Reads the array layout that GetArray writes. Port p uses 18 values starting at 36 + 18*p, so
	/// port 3 uses indices 90..107. Only the first four or five ints of each 16-int table are
	/// filled, and the rest keep their Init values.
	/// </summary>
	public static unsafe void CPPPConfig__Assign(CPPPConfig* @this, CUIntArray* arrConfig)
	{
		int nPort;
		int nIndex;
		int curPos;

		for (nPort = 0; nPort < 4; nPort++) {
			nIndex = nPort * 18 + 36;
			*(int*)((byte*)@this + 4 + nPort * 216) = *CUIntArray__ElementAt(arrConfig, nIndex);
			*(int*)((byte*)@this + 4 + nPort * 216 + 4) = *CUIntArray__ElementAt(arrConfig, nIndex + 1);
			*(int*)((byte*)@this + 4 + nPort * 216 + 8) = *CUIntArray__ElementAt(arrConfig, nIndex + 2);
			*(int*)((byte*)@this + 4 + nPort * 216 + 12) = *CUIntArray__ElementAt(arrConfig, nIndex + 3);
			*(int*)((byte*)@this + 4 + nPort * 216 + 16) = *CUIntArray__ElementAt(arrConfig, nIndex + 4);
			*(int*)((byte*)@this + 4 + nPort * 216 + 68) = *CUIntArray__ElementAt(arrConfig, nIndex + 5);
			*(int*)((byte*)@this + 4 + nPort * 216 + 72) = *CUIntArray__ElementAt(arrConfig, nIndex + 6);
			*(int*)((byte*)@this + 4 + nPort * 216 + 76) = *CUIntArray__ElementAt(arrConfig, nIndex + 7);
			*(int*)((byte*)@this + 4 + nPort * 216 + 80) = *CUIntArray__ElementAt(arrConfig, nIndex + 8);
			*(int*)((byte*)@this + 4 + nPort * 216 + 136) = *CUIntArray__ElementAt(arrConfig, nIndex + 10);
			*(int*)((byte*)@this + 4 + nPort * 216 + 140) = *CUIntArray__ElementAt(arrConfig, nIndex + 11);
			*(int*)((byte*)@this + 4 + nPort * 216 + 144) = *CUIntArray__ElementAt(arrConfig, nIndex + 12);
			*(int*)((byte*)@this + 4 + nPort * 216 + 148) = *CUIntArray__ElementAt(arrConfig, nIndex + 13);
			*(int*)((byte*)@this + 4 + nPort * 216 + 132) = *CUIntArray__ElementAt(arrConfig, nIndex + 9);
			*(int*)((byte*)@this + 4 + nPort * 216 + 200) = *CUIntArray__ElementAt(arrConfig, nIndex + 14);
			*(int*)((byte*)@this + 4 + nPort * 216 + 204) = *CUIntArray__ElementAt(arrConfig, nIndex + 15);
			*(int*)((byte*)@this + 4 + nPort * 216 + 208) = *CUIntArray__ElementAt(arrConfig, nIndex + 16);
			*(int*)((byte*)@this + 4 + nPort * 216 + 212) = *CUIntArray__ElementAt(arrConfig, nIndex + 17);
		}
		*(int*)((byte*)@this + 868) = *CUIntArray__ElementAt(arrConfig, 109);
		// The count is clamped to 20 because the two tables only have room for 20 entries of 16
		// ints. The unsigned compare also turns a negative count into 20.
		if ((uint)*(int*)((byte*)@this + 868) > 20) {
			*(int*)((byte*)@this + 868) = 20;
		}
		// Entry data starts at index 110. Each entry takes 32 values: 16 for the first table, then
		// 16 for the second. With 20 entries, the last index read is 110 + 640 - 1 = 749.
		curPos = 110;
		for (nPort = 0; nPort < *(int*)((byte*)@this + 868); nPort++) {
			int i;

			nIndex = nPort * 16;
			for (i = 0; i < 16; i++) {
				*(int*)((byte*)@this + 872 + (nIndex + i) * 4) = *CUIntArray__ElementAt(arrConfig, curPos++);
			}
			for (i = 0; i < 16; i++) {
				*(int*)((byte*)@this + 2152 + (nIndex + i) * 4) = *CUIntArray__ElementAt(arrConfig, curPos++);
			}
		}
	}

	/// <summary>
	/// Writes through ElementAt without resizing, so the caller must size arrConfig to at least 110
	/// + 32 * count elements. The layout mirrors Assign, so GetArray followed by Assign gives back
	/// the same fields.
	/// </summary>
	public static unsafe void CPPPConfig__GetArray(CPPPConfig* @this, CUIntArray* arrConfig)
	{
		int nPort;
		int nIndex;
		int curPos;

		for (nPort = 0; nPort < 4; nPort++) {
			nIndex = nPort * 18 + 36;
			*CUIntArray__ElementAt(arrConfig, nIndex) = *(int*)((byte*)@this + 4 + nPort * 216);
			*CUIntArray__ElementAt(arrConfig, nIndex + 1) = *(int*)((byte*)@this + 4 + nPort * 216 + 4);
			*CUIntArray__ElementAt(arrConfig, nIndex + 2) = *(int*)((byte*)@this + 4 + nPort * 216 + 8);
			*CUIntArray__ElementAt(arrConfig, nIndex + 3) = *(int*)((byte*)@this + 4 + nPort * 216 + 12);
			*CUIntArray__ElementAt(arrConfig, nIndex + 4) = *(int*)((byte*)@this + 4 + nPort * 216 + 16);
			*CUIntArray__ElementAt(arrConfig, nIndex + 5) = *(int*)((byte*)@this + 4 + nPort * 216 + 68);
			*CUIntArray__ElementAt(arrConfig, nIndex + 6) = *(int*)((byte*)@this + 4 + nPort * 216 + 72);
			*CUIntArray__ElementAt(arrConfig, nIndex + 7) = *(int*)((byte*)@this + 4 + nPort * 216 + 76);
			*CUIntArray__ElementAt(arrConfig, nIndex + 8) = *(int*)((byte*)@this + 4 + nPort * 216 + 80);
			*CUIntArray__ElementAt(arrConfig, nIndex + 10) = *(int*)((byte*)@this + 4 + nPort * 216 + 136);
			*CUIntArray__ElementAt(arrConfig, nIndex + 11) = *(int*)((byte*)@this + 4 + nPort * 216 + 140);
			*CUIntArray__ElementAt(arrConfig, nIndex + 12) = *(int*)((byte*)@this + 4 + nPort * 216 + 144);
			*CUIntArray__ElementAt(arrConfig, nIndex + 13) = *(int*)((byte*)@this + 4 + nPort * 216 + 148);
			*CUIntArray__ElementAt(arrConfig, nIndex + 9) = *(int*)((byte*)@this + 4 + nPort * 216 + 132);
			*CUIntArray__ElementAt(arrConfig, nIndex + 14) = *(int*)((byte*)@this + 4 + nPort * 216 + 200);
			*CUIntArray__ElementAt(arrConfig, nIndex + 15) = *(int*)((byte*)@this + 4 + nPort * 216 + 204);
			*CUIntArray__ElementAt(arrConfig, nIndex + 16) = *(int*)((byte*)@this + 4 + nPort * 216 + 208);
			*CUIntArray__ElementAt(arrConfig, nIndex + 17) = *(int*)((byte*)@this + 4 + nPort * 216 + 212);
		}
		*CUIntArray__ElementAt(arrConfig, 109) = *(int*)((byte*)@this + 868);
		curPos = 110;
		// The count is not clamped here. It is compared as unsigned, matching the range Assign
		// enforces when the value came through Assign.
		for (nPort = 0; (uint)nPort < (uint)*(int*)((byte*)@this + 868); nPort++) {
			int i;

			nIndex = nPort * 16;
			for (i = 0; i < 16; i++) {
				*CUIntArray__ElementAt(arrConfig, curPos++) = *(int*)((byte*)@this + 872 + (nIndex + i) * 4);
			}
			for (i = 0; i < 16; i++) {
				*CUIntArray__ElementAt(arrConfig, curPos++) = *(int*)((byte*)@this + 2152 + (nIndex + i) * 4);
			}
		}
	}

    /// <summary>
    /// For each port it copies the protocol int, the first four ints of each 16-int table and the
    /// five single ints. It then copies the entry count and only that many 16-int rows of both
    /// entry tables, so rows past the count keep the target's old values.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
	public static unsafe CPPPConfig* CPPPConfig__assign(CPPPConfig* @this, CPPPConfig* PPPConfig)
	{
		int i;
		int nPort;

		for (nPort = 0; nPort < 4; nPort++) {
			*(int*)((byte*)@this + 4 + nPort * 216) = *(int*)((byte*)PPPConfig + 4 + nPort * 216);
			for (i = 0; i < 4; i++) {
				*(int*)((byte*)@this + 4 + nPort * 216 + 4 + i * 4) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 4 + i * 4);
				*(int*)((byte*)@this + 4 + nPort * 216 + 68 + i * 4) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 68 + i * 4);
				*(int*)((byte*)@this + 4 + nPort * 216 + 136 + i * 4) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 136 + i * 4);
			}
			*(int*)((byte*)@this + 4 + nPort * 216 + 132) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 132);
			*(int*)((byte*)@this + 4 + nPort * 216 + 200) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 200);
			*(int*)((byte*)@this + 4 + nPort * 216 + 204) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 204);
			*(int*)((byte*)@this + 4 + nPort * 216 + 208) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 208);
			*(int*)((byte*)@this + 4 + nPort * 216 + 212) = *(int*)((byte*)PPPConfig + 4 + nPort * 216 + 212);
		}
		*(int*)((byte*)@this + 868) = *(int*)((byte*)PPPConfig + 868);
		for (nPort = 0; (uint)nPort < (uint)*(int*)((byte*)@this + 868); nPort++) {
			int nIndex = nPort * 16;
			for (i = 0; i < 16; i++) {
				*(int*)((byte*)@this + 872 + (nIndex + i) * 4) = *(int*)((byte*)PPPConfig + 872 + (nIndex + i) * 4);
			}
			for (i = 0; i < 16; i++) {
				*(int*)((byte*)@this + 2152 + (nIndex + i) * 4) = *(int*)((byte*)PPPConfig + 2152 + (nIndex + i) * 4);
			}
		}

		CPPPConfig* result = @this;

		return result;
	}

	/// <summary>
	/// nPort is not range-checked. Values 0..3 address the four records at 4 + 216*nPort.
	/// </summary>
	public static unsafe int CPPPConfig__GetIPv4Protocol(CPPPConfig* @this, int nPort)
	{
		int result = *(int*)((byte*)@this + (4 + nPort * 216));

		return result;
	}

	/// <summary>
	/// Outputs the two strings stored at +4 and +8 and the status int at +12. assign copies the
	/// same three fields.
	/// </summary>
	public static unsafe void CFTPConfig__GetFTPConfig(CFTPConfig* @this, ATL.CStringT* sName, ATL.CStringT* sPwd, int* eStatus)
	{
		CString__assign(sName, (ATL.CStringT*)((byte*)@this + 4));
		CString__assign(sPwd, (ATL.CStringT*)((byte*)@this + 8));
		*eStatus = *(int*)((byte*)@this + 12);
	}

    [System.Runtime.CompilerServices.SpecialName]
	public static unsafe CFTPConfig* CFTPConfig__assign(CFTPConfig* @this, CFTPConfig* objData)
	{
		CString__assign((ATL.CStringT*)((byte*)@this + 4), (ATL.CStringT*)((byte*)objData + 4));
		CString__assign((ATL.CStringT*)((byte*)@this + 8), (ATL.CStringT*)((byte*)objData + 8));
		*(int*)((byte*)@this + 12) = *(int*)((byte*)objData + 12);

		CFTPConfig* result = @this;

		return result;
	}

    /// <summary>
    /// Delegates to StringAddAssign with the raw character pointer and returns the string it gives
    /// back.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
	public static unsafe ATL.CStringT* CString__assign(ATL.CStringT* @this, byte* pszSrc)
	{
		ATL.CStringT* result = StringAddAssign(@this, (sbyte*)pszSrc);

		return result;
	}

	/// <summary>
	/// If the string data is shared with other CString instances, Fork is called with the length
	/// read from the data header at +4. That gives this string its own copy before the raw buffer
	/// pointer, stored at the object's start, is handed out for writing.
	/// </summary>
	public static unsafe sbyte* CString__GetBuffer(ATL.CSimpleStringT* @this)
	{
		ATL.CStringData* pData = CString__GetData(@this);
		if (CStringData__IsShared(pData)) {
			CString__Fork(@this, *(int*)((byte*)pData + 4));
		}
		sbyte* result = *(sbyte**)@this;

		return result;
	}

	/// <summary>
	/// Wraps the Win32 focus handle in a CWnd, so the caller gets an MFC window object rather than
	/// a raw handle.
	/// </summary>
	public static unsafe CWnd* CWnd__GetFocus()
	{
		CWnd* @this = CWnd__FromHandle(GetFocus());

		return @this;
	}

	/// <summary>
	/// The radio group bound to control 1010 maps to the int at +116. The two text fields, 1008 and
	/// 1009, bind to strings at +120 and +124, and DDV_MaxChars rejects either one if it is longer
	/// than 8 characters.
	/// </summary>
	public static unsafe void CLockController__DoDataExchange(CLockController* @this, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)@this, pDX);
		DDX_Radio(pDX, 1010, (int*)((byte*)@this + 116));
		DDX_Text(pDX, 1008, (ATL.CStringT*)((byte*)@this + 120));
		DDV_MaxChars(pDX, (ATL.CStringT*)((byte*)@this + 120), 8);
		DDX_Text(pDX, 1009, (ATL.CStringT*)((byte*)@this + 124));
		DDV_MaxChars(pDX, (ATL.CStringT*)((byte*)@this + 124), 8);
	}

    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool CString__equals(ATL.CStringT* str1, sbyte* psz2)
	{
		// Returns true only when StringCompare reports zero.
		return StringCompare(str1, psz2) == 0;
	}

    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool CString__notEquals(ATL.CStringT* str1, ATL.CStringT* str2)
	{
		return StringCompare(str1, CString__GetString((ATL.CSimpleStringT*)str2)) != 0;
	}

	public static unsafe void CStringArray__RemoveAll(CStringArray* @this)
	{
		CStringArray__SetSize(@this, 0, -1);
	}

	/// <summary>
	/// Checks the index against the count at +8 and throws through AfxThrowInvalidArgException when
	/// it is negative or too large. Otherwise it returns the address of the element: the data
	/// pointer at +4 plus 4 bytes per entry.
	/// </summary>
	public static unsafe ATL.CStringT* CStringArray__GetAt(CStringArray* @this, int nIndex)
	{
		if (nIndex < 0 || nIndex >= *(int*)((byte*)@this + 8)) {
			AfxThrowInvalidArgException();
		}
		ATL.CStringT* result = (ATL.CStringT*)(*(int*)((byte*)@this + 4) + nIndex * 4);

		return result;
	}

	/// <summary>
	/// The current count at +8 becomes the new element's index, and SetAtGrow places the element
	/// there. The method returns that index, so for an empty array the first Add returns 0.
	/// </summary>
	public static unsafe int CStringArray__Add(CStringArray* @this, ATL.CStringT* newElement)
	{
		int nIndex = *(int*)((byte*)@this + 8);
		CStringArray__SetAtGrow(@this, nIndex, newElement);
		int result = nIndex;

		return result;
	}

	/// <summary>
	/// The two strings at +112 and +116 are always exchanged. The int at +164 picks which extra
	/// fields also take part: value 203 binds eight more strings (+120..+148), value 147 binds
	/// three (+152..+160), and any other value binds none.
	/// </summary>
	public static unsafe void CProgramStatusDlg__DoDataExchange(CProgramStatusDlg* @this, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)@this, pDX);
		DDX_Text(pDX, 1076, (ATL.CStringT*)((byte*)@this + 112));
		DDX_Text(pDX, 1075, (ATL.CStringT*)((byte*)@this + 116));
		if (*(int*)((byte*)@this + 164) == 203) {
			DDX_Text(pDX, 1077, (ATL.CStringT*)((byte*)@this + 120));
			DDX_Text(pDX, 1078, (ATL.CStringT*)((byte*)@this + 124));
			DDX_Text(pDX, 1079, (ATL.CStringT*)((byte*)@this + 128));
			DDX_Text(pDX, 1080, (ATL.CStringT*)((byte*)@this + 132));
			DDX_Text(pDX, 1082, (ATL.CStringT*)((byte*)@this + 136));
			DDX_Text(pDX, 1081, (ATL.CStringT*)((byte*)@this + 140));
			DDX_Text(pDX, 1083, (ATL.CStringT*)((byte*)@this + 144));
			DDX_Text(pDX, 1084, (ATL.CStringT*)((byte*)@this + 148));
		} else if (*(int*)((byte*)@this + 164) == 147) {
			DDX_Text(pDX, 1087, (ATL.CStringT*)((byte*)@this + 152));
			DDX_Text(pDX, 1086, (ATL.CStringT*)((byte*)@this + 156));
			DDX_Text(pDX, 1088, (ATL.CStringT*)((byte*)@this + 160));
		}
	}

	/// <summary>
	/// Returning 1 lets the default focus handling run. The dialog is centred after base
	/// initialisation, once its window exists.
	/// </summary>
	public static unsafe int CProgramStatusDlg__OnInitDialog(CProgramStatusDlg* @this)
	{
		CDialog__OnInitDialog((CDialog*)@this);
		CWnd__CenterWindow((CWnd*)@this, 0);
		int result = 1;

		return result;
	}

	/// <summary>
	/// Posts to the window handle at +28 and returns at once, without waiting for the message to be
	/// handled.
	/// </summary>
	public static unsafe int CProgramStatusDlg__PostMessage(CWnd* @this, uint message, uint wParam, int lParam)
	{
		int result = PostMessageA(*(int*)((byte*)@this + 28), message, wParam, lParam);

		return result;
	}

	public static unsafe void CProgramStatusDlg__UpdateWindow(CWnd* @this)
	{
		UpdateWindow(*(int*)((byte*)@this + 28));
	}

	public static unsafe CWnd* CTransceiverDlg__GetParent(CWnd* @this)
	{
		CWnd* result = CWnd__FromHandle(GetParent(*(int*)((byte*)@this + 28)));

		return result;
	}

	public static unsafe int CCommProgressDialog__OnSetCursor(CWnd* @this, CWnd* pWnd, uint nHitTest, uint message)
	{
		int result = CWnd__Default(@this);

		return result;
	}

	/// <summary>
	/// Passes a null instance handle, so the cursor is loaded from the system's standard cursors.
	/// </summary>
	public static unsafe HICON__* CWinApp__LoadStandardCursor(CWinApp* @this, sbyte* lpszCursorName)
	{
		HICON__* result = LoadCursorA(0, lpszCursorName);

		return result;
	}

	/// <summary>
	/// Sends message 1026 to the progress control's handle at +28 with nPos as wParam, and returns
	/// the value SendMessageA gives back.
	/// </summary>
	public static unsafe int CProgressCtrl__SetPos(CProgressCtrl* @this, int nPos)
	{
		int result = SendMessageA(*(int*)((byte*)@this + 28), 1026U, (uint)nPos, 0);

		return result;
	}

	/// <summary>
	/// Stores the managed communication object in the handle at +112. OnCancel later fetches it
	/// from there through GetCommInterface.
	/// </summary>
	public static unsafe void CCommProgressDialog__SetCommInterface(CCommProgressDialog* @this, CCommInterfaceManaged pCaltanorComm)
	{
		CommInterfaceHandleAssign((CommInterfaceHandle*)((byte*)@this + 112), pCaltanorComm);
	}

	/// <summary>
	/// The window pointer at +100 is destroyed only while IsWindow confirms a live handle, so
	/// calling this before creation or a second time does nothing.
	/// </summary>
	public static unsafe void CCommProgressDialog__DestroyWindow(CCommProgressDialog* @this)
	{
		if (IsWindow(CWnd__GetSafeHwnd(*(CWnd**)((byte*)@this + 100))) != 0) {
			CWnd__DestroyWindow(*(CWnd**)((byte*)@this + 100));
		}
	}

	/// <summary>
	/// Binds controls 1092, 1093 and 1094 to the embedded control objects at +152, +232 and +312.
	/// SetProgress and ShowProgressBar act on the object at +312.
	/// </summary>
	public static unsafe void CCommProgressDialog__DoDataExchange(CCommProgressDialog* @this, CDataExchange* pDX)
	{
		CDialog__DoDataExchange((CWnd*)@this, pDX);
		DDX_Control(pDX, 1092, (CWnd*)((byte*)@this + 152));
		DDX_Control(pDX, 1093, (CWnd*)((byte*)@this + 232));
		DDX_Control(pDX, 1094, (CWnd*)((byte*)@this + 312));
	}

	/// <summary>
	/// Pumps pending messages first so that a Cancel click still in the queue can run OnCancel and
	/// set the abort byte at +120 before it is read.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool CCommProgressDialog__UserAbort(CCommProgressDialog* @this)
	{
		CCommProgressDialog__PumpMessages(@this, 0);
		byte result = *(byte*)((byte*)@this + 120);

		return result != 0;
	}

	public static unsafe void CCommProgressDialog__ResetUserAbortFlag(CCommProgressDialog* @this)
	{
		*(sbyte*)((byte*)@this + 120) = 0;
	}

	/// <summary>
	/// Writes into dialog item 1092 only while the dialog's own handle at +28 is a live window;
	/// before creation or after destruction the call is ignored.
	/// </summary>
	public static unsafe void CCommProgressDialog__SetText(CCommProgressDialog* @this, sbyte* szText)
	{
		if (IsWindow(*(int*)((byte*)@this + 28)) != 0) {
			CWnd* pWnd = CWnd__GetDlgItem((CWnd*)@this, 1092);
			CWnd__SetWindowText(pWnd, szText);
		}
	}

	/// <summary>
	/// The progress text at +124 is written under the critical section at +128, and any code
	/// reading it must take the same lock. The byte at +122 controls whether a
	/// WM_UPDATE_PROGRESS_TEXT message is posted. Posting returns without waiting for the window to
	/// redraw.
	/// </summary>
	public static unsafe void CCommProgressDialog__SetProgressText(CCommProgressDialog* @this, sbyte* szProgressText)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 128));
		StringAddAssign((ATL.CStringT*)((byte*)@this + 124), szProgressText);
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 128));
		if (*(byte*)((byte*)@this + 122) != 0) {
			CProgramStatusDlg__PostMessage((CWnd*)@this, WM_UPDATE_PROGRESS_TEXT, 0, 0);
		}
	}

	/// <summary>
	/// Same locking and notify steps as the string overload, except the text is loaded from string
	/// resource nResID.
	/// </summary>
	public static unsafe void CCommProgressDialog__SetProgressText(CCommProgressDialog* @this, int nResID)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 128));
		CString__LoadString((ATL.CStringT*)((byte*)@this + 124), (uint)nResID);
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)@this + 128));
		if (*(byte*)((byte*)@this + 122) != 0) {
			CProgramStatusDlg__PostMessage((CWnd*)@this, WM_UPDATE_PROGRESS_TEXT, 0, 0);
		}
	}

	/// <summary>
	/// Like SetText, progress updates are dropped while the dialog has no live window, so calls
	/// made after destruction do not touch the control at +312.
	/// </summary>
	public static unsafe void CCommProgressDialog__SetProgress(CCommProgressDialog* @this, int nPos)
	{
		if (IsWindow(*(int*)((byte*)@this + 28)) != 0) {
			CProgressCtrl__SetPos((CProgressCtrl*)((byte*)@this + 312), nPos);
		}
	}

	public static unsafe void CCommProgressDialog__ShowProgressBar(CCommProgressDialog* @this, int bShow)
	{
		if (IsWindow(*(int*)((byte*)@this + 28)) != 0) {
			int result;

			// A zero bShow hides the control with show command 0. Any nonzero value uses show
			// command 5.
			if (bShow == 0) {
				result = 0;
			} else {
				result = 5;
			}
			int dwShow = result;
			CWnd__ShowWindow((CWnd*)((byte*)@this + 312), dwShow);
		}
	}

	/// <summary>
	/// Returns null instead of the stored handle whenever the handle at +28 no longer names a live
	/// window.
	/// </summary>
	public static unsafe HWND__* CCommProgressDialog__GetSafeHwnd(CCommProgressDialog* @this)
	{
		HWND__* result;

		if (IsWindow(*(int*)((byte*)@this + 28)) != 0) {
			result = *(HWND__**)((byte*)@this + 28);
		} else {
			result = null;
		}
		return result;
	}

	/// <summary>
	/// Sets the busy byte at +121, which makes OnCmdMsg show the wait cursor, and disables the
	/// dialog. It then raises the abort flag at +120 that UserAbort reads. The int at +116 picks
	/// which abort call is sent to the communication interface.
	/// </summary>
	public static unsafe void CCommProgressDialog__OnCancel(CCommProgressDialog* @this)
	{
		*(sbyte*)((byte*)@this + 121) = 1;
		CWnd__EnableWindow((CWnd*)@this, 0);
		*(sbyte*)((byte*)@this + 120) = 1;
		switch (*(int*)((byte*)@this + 116)) {
		case 1: // AbortConnect
			try {
				GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).AbortConnect();
				// Loops until the asynchronous callback status becomes nonzero. Each pass pumps
				// messages so the window keeps processing them, and Sleep(0) yields the rest of
				// the time slice.
				while (GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).GetAsyncCallbackStatus() == 0) {
					CCommProgressDialog__PumpMessages(@this, 0);
					Sleep(0);
				}
			} catch (System.InvalidOperationException) {
			}
			break;

		case 2: // AbortSendCommand
			try {
				try {
					// Any exception from AbortConnect is swallowed so that AbortSendCommand and
					// the wait loop still run. In all three cases an InvalidOperationException
					// ends the wait early.
					GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).AbortConnect();
				} catch (System.Exception) {
				}
				GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).AbortSendCommand();
				while (GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).GetAsyncCallbackStatus() == 0) {
					CCommProgressDialog__PumpMessages(@this, 0);
					Sleep(0);
				}
			} catch (System.InvalidOperationException) {
			}
			break;

		case 3: // AbortSendResponse
			try {
				GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).AbortSendResponse();
				while (GetCommInterface((CommInterfaceHandle*)((byte*)@this + 112)).GetAsyncCallbackStatus() == 0) {
					CCommProgressDialog__PumpMessages(@this, 0);
					Sleep(0);
				}
			} catch (System.InvalidOperationException) {
			}
			break;
		}
		// Runs after the abort wait in every case, including when the mode at +116 matches no
		// case.
		CCommProgressDialog__UpdateControlStatus(@this);
	}

	public static unsafe int CCommProgressDialog__OnCmdMsg(CCommProgressDialog* @this, CWnd* pWnd, uint nHitTest, uint message)
	{
		int result;

		// While the busy byte at +121 is set, the wait cursor is shown and 1 is returned so the
		// default cursor handling does not override it.
		if (*(byte*)((byte*)@this + 121) != 0) {
			SetCursor(CWinApp__LoadStandardCursor(AfxGetApp(), IDC_WAIT));
			result = 1;
		} else {
			result = CCommProgressDialog__OnSetCursor((CWnd*)@this, pWnd, nHitTest, message);
		}
		return result;
	}

    /// <summary>
    /// The int at +540 stores the communication interface, and the int at +0 holds the packet size.
    /// tcType 9 or 10 selects the first start/end pair and the value 250 at +544; any other tcType
    /// selects the second pair and 9000.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
	public static unsafe CRomImage* CRomImage__assign(CRomImage* @this, CCommInterface* pSer, int tcType)
	{
		int i;
		int maxPageNo;
		int j;

		*(CCommInterface**)((byte*)@this + 540) = pSer;
		*(int*)@this = 236;
		*(int*)((byte*)@this + 532) = 0;
		*(sbyte*)((byte*)@this + 536) = 0;
		if (tcType == 9 || tcType == 10) {
			*(int*)((byte*)@this + 516) = 207618048;
			*(int*)((byte*)@this + 520) = 208666607;
			*(int*)((byte*)@this + 544) = 250;
		} else {
			*(int*)((byte*)@this + 516) = 4194304;
			*(int*)((byte*)@this + 520) = 4718591;
			*(int*)((byte*)@this + 544) = 9000;
		}
		// The byte range includes both ends, and one extra page is always allocated. For example,
		// 4718591 - 4194304 + 1 = 524288 bytes, /16384 = 32, +1 = 33 pages. The other range gives
		// 1048560 bytes, /16384 = 63, +1 = 64 pages.
		uint nDataLength = (uint)(*(int*)((byte*)@this + 520) - *(int*)((byte*)@this + 516) + 1);
		maxPageNo = (int)(nDataLength / 16384u) + 1;
		// Each page is 16384 bytes filled with 0xFF, so unwritten bytes read back as 0xFF. The 128
		// page slots sit at +4..+516.
		for (i = 0; i < maxPageNo; i++) {
			*(int*)((byte*)@this + 4 + i * 4) = malloc(16384U);
			memset((void*)(*(int*)((byte*)@this + 4 + i * 4)), 255, 16384U);
		}
		// Unused slots are set to zero so Delete can tell allocated pages from empty ones.
		for (j = maxPageNo; j < 128; j++) {
			*(int*)((byte*)@this + 4 + j * 4) = 0;
		}
		*(int*)((byte*)@this + 528) = *(int*)((byte*)@this + 516);
		*(int*)((byte*)@this + 524) = *(int*)((byte*)@this + 520);
		*(int*)@this = CCommInterface__GetMaxPacketSize(*(CCommInterface**)((byte*)@this + 540)) - 8;
		// The packet size is the interface maximum minus 8, capped at 236 and then rounded down to
		// an even number. For example, a maximum of 250 gives 242, which is capped to 236; a
		// maximum of 101 gives 93, which becomes 92.
		if ((uint)(*(int*)@this) > 236) {
			*(int*)@this = 236;
		}
		if ((uint)(*(int*)@this) % 2 != 0) {
			*(int*)@this = *(int*)@this - 1;
		}

		return @this;
	}

	/// <summary>
	/// Frees only non-zero page slots, so it works for any page count set up by assign. The slots
	/// are not reset afterwards.
	/// </summary>
	public static unsafe void CRomImage__Delete(CRomImage* @this)
	{
		int i;

		for (i = 0; i < 128; i++) {
			if (*(int*)((byte*)@this + 4 + i * 4) != 0) {
				free((void*)(*(int*)((byte*)@this + 4 + i * 4)));
			}
		}
	}

	/// <summary>
	/// Converts two hex digit character codes, upper and lower, into one byte value. For example,
	/// '3' (51) and 'F' (70) give (3 &lt;&lt; 4) | 15 = 63. If either code is not 0-9, A-F or a-f,
	/// the result is -1, because OR-ing a digit into -1 leaves -1.
	/// </summary>
	public static unsafe int CRomImage__OneTwoToByte(CRomImage* @this, uint upper, uint lower)
	{
		int result;

		if (48 <= upper && upper <= 57) {
			result = (int)upper - 48 << 4;
		} else if (65 <= upper && upper <= 70) {
			result = (int)upper + 10 - 65 << 4;
		} else if (97 <= upper && upper <= 102) {
			result = (int)upper + 10 - 97 << 4;
		} else {
			result = unchecked((int)0xFFFFFFFF);
		}
		if (48 <= lower && lower <= 57) {
			result |= (int)lower - 48;
		} else if (65 <= lower && lower <= 70) {
			result |= (int)lower + 10 - 65;
		} else if (97 <= lower && lower <= 102) {
			result |= (int)lower + 10 - 97;
		} else {
			result = unchecked((int)0xFFFFFFFF);
		}
		int val = result;

		return val;
	}

	public static unsafe int CWnd__KillTimer(CWnd* @this, uint nIDEvent)
	{
		int result = KillTimer(*(int*)((byte*)@this + 28), nIDEvent);

		return result;
	}

	/// <summary>
	/// Passes the timer message to default window handling, and nIDEvent is not used.
	/// </summary>
	public static unsafe void CCommProgressDialog__OnTimeout(CWnd* @this, uint nIDEvent)
	{
		CWnd__Default(@this);
	}

	/// <summary>
	/// Moves the stored date back by one day. The fields are +40 day of month, +44 month (0-based),
	/// +48 year, +52 weekday (0..6) and +56 day of year. The day of year is decreased before any
	/// month rollover, so it is reset only when the date crosses back past the first month.
	/// </summary>
	public static unsafe void Module_GetFormatedTimeToStruct(FormatedTime* formatedTime)
	{
		--*(int*)((byte*)formatedTime + 56);
		--*(int*)((byte*)formatedTime + 40);
		if (*(int*)((byte*)formatedTime + 40) < 1) {
			switch (*(int*)((byte*)formatedTime + 44)) {
			// Stepping back from the first day of month 0 moves to the last day of month 11 of the
			// previous year. The day of year becomes 366 when year % 4 == 1, which means the
			// previous year is divisible by 4, and 365 otherwise.
			case 0:
				if (1 == *(int*)((byte*)formatedTime + 48) % 4) {
					*(int*)((byte*)formatedTime + 56) = 366;
				} else {
					*(int*)((byte*)formatedTime + 56) = 365;
				}
				--*(int*)((byte*)formatedTime + 48);
				*(int*)((byte*)formatedTime + 44) = 11;
				*(int*)((byte*)formatedTime + 40) = 31;
				break;
			// From month 2 the date moves back into month 1, which gets 29 days when the year is
			// divisible by 4 and 28 otherwise. Leap years are decided by divisibility by 4 alone.
			case 2:
				--*(int*)((byte*)formatedTime + 44);
				if (0 == *(int*)((byte*)formatedTime + 48) % 4) {
					*(int*)((byte*)formatedTime + 40) = 29;
				} else {
					*(int*)((byte*)formatedTime + 40) = 28;
				}
				break;
			// The month before each of these months has 31 days. For example, stepping back from
			// month 1 lands on day 31 of month 0.
			case 1:
			case 3:
			case 5:
			case 7:
			case 8:
			case 10:
				--*(int*)((byte*)formatedTime + 44);
				*(int*)((byte*)formatedTime + 40) = 31;
				break;
			case 4:
			case 6:
			case 9:
			case 11:
				--*(int*)((byte*)formatedTime + 44);
				*(int*)((byte*)formatedTime + 40) = 30;
				break;
			}
		}
		// The weekday wraps from 0 to 6, so 0 always follows 1 and 6 follows 0.
		--*(int*)((byte*)formatedTime + 52);
		if (*(int*)((byte*)formatedTime + 52) < 0) {
			*(int*)((byte*)formatedTime + 52) = 6;
		}
	}

	public static unsafe void CRTClockDialog__SetQueryID(CRTClockDialog* @this, ushort wQueryID)
	{
		*(ushort*)((byte*)@this + 116) = wQueryID;
	}

	/// <summary>
	/// Enables or disables controls 1551 and 1526 together, so they always share the same enabled
	/// state.
	/// </summary>
	public static unsafe void CRTClockDialog__SetEnableDtTmPicker(CRTClockDialog* @this, int enable)
	{
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)@this, 1551), enable);
		CWnd__EnableWindow(CWnd__GetDlgItem((CWnd*)@this, 1526), enable);
	}
}
