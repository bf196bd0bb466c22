internal partial class Module {
    public static unsafe std.basic_string* StdStringAssign(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count) {
        if (StdStringSize(_Right) < _Roff) {
            StringXran((std._String_base*)self);
        }
        uint length = StdStringSize(_Right) - _Roff;
        if (_Count < length) {
            length = _Count;
        }
        // Self-assignment erases in place: the tail past _Roff + length goes first, then the head.
        // If the head went first, the tail offset would shift. Example: "abcdef", _Roff 1, _Count
        // 3 erases from 4 ("abcd"), then the first char ("bcd").
        if ((nint)self == (nint)_Right) {
            StdStringErase(self, _Roff + length, npos);
            StdStringErase(self, 0u, _Roff);
        } else if (StdStringGrow(self, length, false)) {
            TraitsCopy(StdStringPointer(self), (sbyte*)((nint)StdStringCStr(_Right) + (int)_Roff), length);
            StdStringEos(self, length);
        }
        return self;
    }
    public static unsafe std.basic_string* StdStringErase(std.basic_string* self, uint _Off, uint _Count) {
        // +20 is the current length. An offset past it reaches StringXran. A count running beyond the end
        // is clamped to what remains.
        if ((uint)(*(int*)((nint)self + 20)) < _Off) {
            StringXran((std._String_base*)self);
        }
        if ((uint)(*(int*)((nint)self + 20) - (int)_Off) < _Count) {
            _Count = (uint)(*(int*)((nint)self + 20)) - _Off;
        }
        if (0u < _Count) {
            // Shifts the remaining tail down over the erased range. Example: length 10, _Off 2,
            // _Count 5 moves 3 bytes from 7 to 2; new length 5.
            TraitsMove((sbyte*)((nint)StdStringPointer(self) + (int)_Off), (sbyte*)((nint)StdStringPointer(self) + (int)_Off + (int)_Count), (uint)(*(int*)((nint)self + 20)) - _Off - _Count);
            uint newLength = (uint)(*(int*)((nint)self + 20)) - _Count;
            StdStringEos(self, newLength);
        }
        return self;
    }
    public static unsafe std.basic_string.iterator* StdStringBegin(std.basic_string* self, std.basic_string.iterator* result) {
        StringIteratorConstruct(result, StdStringPointer(self));
        return result;
    }
    public static unsafe sbyte* StdStringAt(std.basic_string* self, uint _Off) {
        return (sbyte*)((nint)StdStringPointer(self) + (int)_Off);
    }
    public static unsafe void StdStringTidy(std.basic_string* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Built, uint _Newsize) {
        // A capacity (+24) of 16 or more means +4 holds a heap pointer. The text is copied back
        // into the inline area at +4, then the heap block of capacity + 1 bytes is freed. _Newsize
        // must fit the inline area; StdStringGrow passes at most 15.
        if (_Built && 16u <= (uint)(*(int*)((nint)self + 24))) {
            sbyte* heapBuffer = (sbyte*)*(int*)((nint)self + 4);
            if (0u < _Newsize) {
                TraitsCopy((sbyte*)((nint)self + 4), heapBuffer, _Newsize);
            }
            AllocatorDeallocate((std.allocator*)self, heapBuffer, (uint)(*(int*)((nint)self + 24) + 1));
        }
        *(int*)((nint)self + 24) = 15;
        StdStringEos(self, _Newsize);
    }
    public static unsafe sbyte* StdStringCStr(std.basic_string* self) {
        nint text;
        // Heap pointer at +4 when capacity (+24) is 16 or more; otherwise the text is inline at
        // +4.
        if (16u <= (uint)(*(int*)((nint)self + 24))) {
            text = *(int*)((nint)self + 4);
        } else {
            text = (nint)self + 4;
        }
        return (sbyte*)text;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std._String_val* StringValConstruct(std._String_val* self, std.allocator* _Al) {
        AllocatorConstruct((std.allocator*)self, _Al);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.allocator* AllocatorConstruct(std.allocator* self, std.allocator* _Other) {
        return self;
    }
    public static unsafe void IosClear(std.basic_ios* self, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except) {
        int state;
        // When no stream buffer is stored at +40, flag 4 is always added to the requested state.
        if (*(int*)((nint)self + 40) == 0) {
            state = _State | 4;
        } else {
            state = _State;
        }
        IosBaseClear((std.ios_base*)self, state, _Except);
    }
    public static unsafe void StreambufLock(std.basic_streambuf* self) {
        MutexLock((std._Mutex*)((nint)self + 4));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool FilebufIsOpen(std.basic_filebuf* self) {
        // Non-zero only after FilebufInit was given a file, which it stores at +88.
        return *(int*)((nint)self + 88) != 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.fpos* FposConstruct(std.fpos* self, int _Off) {
        *(int*)self = _Off;
        *(long*)((nint)self + 8) = _Fpz;
        *(int*)((nint)self + 16) = _Stz;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.fpos* FposConstruct(std.fpos* self, int _State, long _Fileposition) {
        *(int*)self = 0;
        *(long*)((nint)self + 8) = _Fileposition;
        *(int*)((nint)self + 16) = _State;
        return self;
    }
    public static unsafe int FposState(std.fpos* self) {
        return *(int*)((nint)self + 16);
    }
    public static unsafe long FposSeekpos(std.fpos* self) {
        return *(long*)((nint)self + 8);
    }
    /// <summary>
    /// Offset plus the file position truncated to int.
    /// </summary>
    public static unsafe int FposOffset(std.fpos* self) {
        return *(int*)self + (int)(*(long*)((nint)self + 8));
    }
    public static unsafe int CodecvtDoIn(std.codecvt* self, int* _State, sbyte* _First1, sbyte* _Last1, sbyte** _Mid1, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2) {
        *_Mid1 = _First1;
        *_Mid2 = _First2;
        return 3;
    }
    public static unsafe int CodecvtDoOut(std.codecvt* self, int* _State, sbyte* _First1, sbyte* _Last1, sbyte** _Mid1, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2) {
        *_Mid1 = _First1;
        *_Mid2 = _First2;
        return 3;
    }
    public static unsafe int CodecvtDoUnshift(std.codecvt* self, int* _State, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2) {
        return 3;
    }
    public static unsafe int CodecvtDoLength(std.codecvt* self, int* _State, sbyte* _First1, sbyte* _Last1, uint _Count) {
        // Returns min(_Count, bytes between _First1 and _Last1). Example: a 10-byte range with
        // _Count 4 gives 4.
        nint available = (nint)_Last1 - (nint)_First1;
        if (_Count < (nuint)available) {
            return (int)_Count;
        }
        return (int)available;
    }
    public static unsafe sbyte* StringIteratorDereference(std.basic_string.iterator* self) {
        return StringConstIteratorDereference((std.basic_string.const_iterator*)self);
    }
    public static unsafe void SimpleStringAppend(ATL.CSimpleStringT* self, sbyte* pszSrc) {
        SimpleStringAppend(self, pszSrc, StringLength(pszSrc));
    }
    public static unsafe void SimpleStringAppendChar(ATL.CSimpleStringT* self, sbyte ch) {
        // Grows the buffer to length + 1, writes the char at the old end, then sets the new
        // length.
        uint oldLength = (uint)SimpleStringGetLength(self);
        int newLength = (int)oldLength + 1;
        sbyte* buffer = SimpleStringGetBuffer(self, newLength);
        *(sbyte*)((nint)buffer + (int)oldLength) = ch;
        SimpleStringReleaseBufferSetLength(self, newLength);
    }
    public static unsafe void SimpleStringAppend(ATL.CSimpleStringT* self, ATL.CSimpleStringT* strSrc) {
        SimpleStringAppend(self, CString__GetString(strSrc), SimpleStringGetLength(strSrc));
    }
    public static unsafe std.basic_string* StdStringAssign(std.basic_string* self, uint _Count, sbyte _Ch) {
        // A count equal to npos reaches StringXlen before any fill.
        if (_Count == npos) {
            StringXlen((std._String_base*)self);
        }
        if (StdStringGrow(self, _Count, false)) {
            TraitsAssign(StdStringPointer(self), _Count, _Ch);
            StdStringEos(self, _Count);
        }
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool StdStringGrow(std.basic_string* self, uint _Newsize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Trim) {
        if (StdStringMaxSize(self) < _Newsize) {
            StringXlen((std._String_base*)self);
        }
        // Growing goes through StdStringCopy with the current length (+20) so existing text is kept.
        // Shrinking with _Trim only drops back to the inline buffer for sizes under 16, keeping
        // min(_Newsize, length) chars.
        if ((uint)(*(int*)((nint)self + 24)) < _Newsize) {
            StdStringCopy(self, _Newsize, (uint)(*(int*)((nint)self + 20)));
        } else if (_Trim && _Newsize < 16u) {
            uint keptLength;
            if (_Newsize < (uint)(*(int*)((nint)self + 20))) {
                keptLength = _Newsize;
            } else {
                keptLength = (uint)(*(int*)((nint)self + 20));
            }
            StdStringTidy(self, true, keptLength);
        } else if (_Newsize == 0u) {
            StdStringEos(self, 0u);
        }
        // True only for a non-zero size, so callers skip the copy and length update for an empty
        // request.
        return 0u < _Newsize;
    }
    public static unsafe sbyte* StdStringPointer(std.basic_string* self) {
        nint text;
        if (16u <= (uint)(*(int*)((nint)self + 24))) {
            text = *(int*)((nint)self + 4);
        } else {
            text = (nint)self + 4;
        }
        return (sbyte*)text;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.allocator* AllocatorConstruct(std.allocator* self) {
        return self;
    }
    public static unsafe void AllocatorDeallocate(std.allocator* self, sbyte* _Ptr, uint _Count) {
        delete((void*)_Ptr);
    }
    public static unsafe std.dr* IosTie(std.basic_ios* self) {
        return (std.dr*)*(int*)((nint)self + 44);
    }
    public static unsafe void IosInit(std.basic_ios* self, std.basic_streambuf* _Strbuf, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Isstd) {
        IosBaseInit((std.ios_base*)self);
        *(int*)((nint)self + 40) = (int)_Strbuf;
        *(int*)((nint)self + 44) = 0;
        *(sbyte*)((nint)self + 48) = IosWiden(self, 32);
        // Without a stream buffer the stream starts with flag 4 set.
        if (*(int*)((nint)self + 40) == 0) {
            IosSetState(self, 4, false);
        }
        if (_Isstd) {
            IosBaseAddstd((std.ios_base*)self);
        } else {
            *(int*)((nint)self + 4) = 0;
        }
    }
    public static unsafe std.locale* StreambufGetloc(std.basic_streambuf* self, std.locale* result) {
        LocaleConstruct(result, *(int*)((nint)self + 56));
        return result;
    }
    public static unsafe void StreambufUnlock(std.basic_streambuf* self) {
        MutexUnlock((std._Mutex*)((nint)self + 4));
    }
    /// <summary>
    /// With no external area, the get/put pointer-to-pointer fields point at the object's own slots
    /// (+8/+12, +24/+28, +40/+44). Those slots are then zeroed by StreambufSetp and StreambufSetg.
    /// </summary>
    public static unsafe void StreambufInit(std.basic_streambuf* self) {
        *(int*)((nint)self + 16) = (int)((nint)self + 8);
        *(int*)((nint)self + 20) = (int)((nint)self + 12);
        *(int*)((nint)self + 32) = (int)((nint)self + 24);
        *(int*)((nint)self + 36) = (int)((nint)self + 28);
        *(int*)((nint)self + 48) = (int)((nint)self + 40);
        *(int*)((nint)self + 52) = (int)((nint)self + 44);
        StreambufSetp(self, 0, 0);
        StreambufSetg(self, 0, 0, 0);
    }
    public static unsafe void FilebufInit(std.basic_filebuf* self, _iobuf* _File, int _Which) {
        *(bool*)((nint)self + 84) = _Which == 1;
        *(sbyte*)((nint)self + 76) = 0;
        StreambufInit((std.basic_streambuf*)self);
        if (_File != null) {
            // With a file, get and put both use the file's own next (0), count (+4) and base (+8)
            // fields. Buffer moves here advance the C file's buffer directly.
            sbyte** basePointer = (sbyte**)((nint)_File + 8);
            sbyte** nextPointer = (sbyte**)_File;
            int* countPointer = (int*)((nint)_File + 4);
            StreambufInit((std.basic_streambuf*)self, basePointer, nextPointer, countPointer, basePointer, nextPointer, countPointer);
        }
        *(int*)((nint)self + 88) = (int)_File;
        *(int*)((nint)self + 80) = aig;
        *(int*)((nint)self + 64) = aig;
        *(int*)((nint)self + 60) = 0;
    }
    public static unsafe sbyte* StringConstIteratorDereference(std.basic_string.const_iterator* self) {
        return (sbyte*)*(int*)self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.basic_string.iterator* StringIteratorConstruct(std.basic_string.iterator* self, sbyte* _Ptr) {
        StringConstIteratorConstruct((std.basic_string.const_iterator*)self, _Ptr);
        return self;
    }
    public static unsafe void SimpleStringAppend(ATL.CSimpleStringT* self, sbyte* pszSrc, int nLength) {
        // The source offset is taken before SimpleStringGetBuffer, which may move the buffer. Unsigned compare: only
        // a source inside this string's own text (offset <= old length) is re-pointed into the new
        // buffer. A pointer below the buffer wraps to a huge value and is left as is.
        uint sourceOffset = (uint)(int)((nint)pszSrc - (nint)CString__GetString(self));
        uint oldLength = (uint)SimpleStringGetLength(self);
        int newLength = (int)oldLength + nLength;
        sbyte* buffer = SimpleStringGetBuffer(self, newLength);
        if (sourceOffset <= oldLength) {
            pszSrc = (sbyte*)((nint)buffer + (int)sourceOffset);
        }
        SimpleStringCopyCharsOverlapped((sbyte*)((nint)buffer + (int)oldLength), pszSrc, nLength);
        SimpleStringReleaseBufferSetLength(self, newLength);
    }
    public static unsafe uint StdStringMaxSize(std.basic_string* self) {
        uint maximum = AllocatorMaxSize((std.allocator*)self);
        // The usable size is one less than AllocatorMaxSize, which always returns uint.MaxValue.
        if (maximum <= 1u) {
            return 1u;
        }
        return maximum - 1u;
    }
    public static unsafe void StreambufInit(std.basic_streambuf* self, sbyte** _Gf, sbyte** _Gn, int* _Gc, sbyte** _Pf, sbyte** _Pn, int* _Pc) {
        *(int*)((nint)self + 16) = (int)_Gf;
        *(int*)((nint)self + 20) = (int)_Pf;
        *(int*)((nint)self + 32) = (int)_Gn;
        *(int*)((nint)self + 36) = (int)_Pn;
        *(int*)((nint)self + 48) = (int)_Gc;
        *(int*)((nint)self + 52) = (int)_Pc;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.basic_string.const_iterator* StringConstIteratorConstruct(std.basic_string.const_iterator* self, sbyte* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }
    public static unsafe sbyte* AllocatorAllocate(std.allocator* self, uint _Count) {
        return StdAllocate(_Count, null);
    }
    public static unsafe uint AllocatorMaxSize(std.allocator* self) {
        uint maximum = uint.MaxValue;
        if (0u < maximum) {
            return maximum;
        }
        return 1u;
    }
    public static unsafe sbyte* StdAllocate(uint _Count, sbyte* _Hint) {
        return (sbyte*)@new(_Count);
    }
    public static unsafe void CodecvtInit(std.codecvt* self, std._Locinfo* _Lobj) {
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CObject* CObjectConstruct(CObject* self) {
        return self;
    }
    public static unsafe void CCommProgressDialog__SetAbortType(CCommProgressDialog* self, int eAbortType) {
        *(int*)((nint)self + 116) = eAbortType;
    }
    public static unsafe void CCommInterface__SetComponentType(CCommInterface* self, System.Type NewType) {
        // The handle slot at +4 must already hold a handle from CommInterfaceHandleConstruct; only its target is replaced.
        // The same object is then passed to the dialog at +8.
        CommInterfaceHandleAssign((CommInterfaceHandle*)((nint)self + 4), new CCommInterfaceManaged(NewType, self));
        ProgressDialogSetCommInterface(*(int*)((nint)self + 8), CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)));
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((nint)self + 20));
    }
    public static unsafe int CCommInterface__OpenConnection(CCommInterface* self) {
        // All wrappers return 0 when the handle has no managed object.
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).OpenConnection() ? 1 : 0;
    }
    public static unsafe int CCommInterface__Connect(CCommInterface* self) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        // A cancel already flagged refuses to start a connect.
        if (ProgressDialogUserAbort(*(int*)((nint)self + 8))) {
            return 0;
        }
        GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).BeginConnect();
        // Polls every 10 ms, calling ProgressDialogPumpMessages between polls, and returns 0 at once if cancel is flagged
        // during the wait.
        while (GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).GetAsyncCallbackStatus() == 0) {
            Sleep(10u);
            ProgressDialogPumpMessages(*(int*)((nint)self + 8), 1);
            if (ProgressDialogUserAbort(*(int*)((nint)self + 8))) {
                return 0;
            }
        }
        int connected = GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).EndConnect() ? 1 : 0;
        // A cancel flagged while EndConnect ran overrides a successful connect.
        if (ProgressDialogUserAbort(*(int*)((nint)self + 8))) {
            return 0;
        }
        return connected;
    }
    public static unsafe int CCommInterface__Restart(CCommInterface* self) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).Restart() ? 1 : 0;
    }
    public static unsafe void CCommInterface__CloseConnection(CCommInterface* self) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) != null) {
            GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).CloseConnection();
        }
    }
    public static unsafe int CCommInterface__SendModbusCommand(CCommInterface* self, uint command, byte* buffer, int bufferSize, byte* pResponse, int nResponseSize, int* pActualResponseSize, int nTimeoutExtension) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        // A pending cancel refuses the send before the string at +12 is cleared.
        if (ProgressDialogUserAbort(*(int*)((nint)self + 8))) {
            return 0;
        }
        SimpleStringEmpty((ATL.CSimpleStringT*)((nint)self + 12));
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).SendModbusCommand(command, buffer, bufferSize, pResponse, nResponseSize, pActualResponseSize, nTimeoutExtension) ? 1 : 0;
    }
    public static unsafe int CCommInterface__SendCommandAndWait(CCommInterface* self, uint command, byte* buffer, int bufferSize, byte* pResponse, int nResponseSize, int* pActualResponseSize, int nTimeoutExtension) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        // The critical section serialises whole begin/poll/end exchanges on this interface. The
        // wait does not stop on cancel; it runs until the callback completes.
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)self + 20));
        ProgressDialogResetUserAbortFlag(*(int*)((nint)self + 8));
        SimpleStringEmpty((ATL.CSimpleStringT*)((nint)self + 12));
        GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).BeginSendCommand(command, buffer, bufferSize, nTimeoutExtension, null);
        while (GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).GetAsyncCallbackStatus() == 0) {
            ProgressDialogPumpMessages(*(int*)((nint)self + 8), 1);
            Sleep(1u);
        }
        int succeeded = GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).EndSendCommand(pResponse, nResponseSize, pActualResponseSize) ? 1 : 0;
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)self + 20));
        // Cancellation is checked only after the lock is released. It turns even a successful
        // exchange into 0, after passing 262 to CString__LoadString for the string at +12.
        if (ProgressDialogUserAbort(*(int*)((nint)self + 8))) {
            CString__LoadString((ATL.CStringT*)((nint)self + 12), 262u);
            return 0;
        }
        return succeeded;
    }
    public static unsafe void CCommInterface__OpenProgressDialog(CCommInterface* self, CWnd* pParent, int eAbortType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowProgress) {
        ProgressDialogOpen(*(int*)((nint)self + 8), pParent, eAbortType, bShowProgress ? 1 : 0);
    }
    public static unsafe void CCommInterface__OpenProgressDialog(CCommInterface* self, HWND__* hwndParent, int eAbortType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowProgress) {
        CWnd* parentWindow = CWnd__FromHandle(hwndParent);
        CCommInterface__OpenProgressDialog(self, parentWindow, eAbortType, bShowProgress);
    }
    public static unsafe void CCommInterface__CloseProgressDialog(CCommInterface* self) {
        ProgressDialogClose(*(int*)((nint)self + 8));
    }
    public static unsafe void CCommInterface__SetProgress(CCommInterface* self, int nPos) {
        ProgressDialogSetProgress(*(int*)((nint)self + 8), nPos);
    }
    public static unsafe void CCommInterface__ShowProgressBar(CCommInterface* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShow) {
        ProgressDialogShowProgressBar(*(int*)((nint)self + 8), bShow ? 1 : 0);
    }
    public static unsafe void CCommInterface__SetAbortType(CCommInterface* self, int eAbortType) {
        // Writes the abort type straight into the dialog at +8, field +116.
        CCommProgressDialog__SetAbortType((CCommProgressDialog*)*(int*)((nint)self + 8), eAbortType);
    }
    public static unsafe int CCommInterface__GetOptimumPacketSize(CCommInterface* self) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).GetOptimumPayload();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool CCommInterface__OpenConfigurationDialog(CCommInterface* self, System.Windows.Forms.IWin32Window pParent) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return false;
        }
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).OpenConfigurationDialog(pParent);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool CCommInterface__UserAbort(CCommInterface* self) {
        return ProgressDialogUserAbort(*(int*)((nint)self + 8));
    }
    public static unsafe int CCommInterface__GetCurrentStationAddress(CCommInterface* self) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).GetCurrentStationAddress();
    }
    public static unsafe int CCommInterface__IsDialupMode(CCommInterface* self) {
        if (CommInterfaceHandleTarget((CommInterfaceHandle*)((nint)self + 4)) == null) {
            return 0;
        }
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).IsDialupMode() ? 1 : 0;
    }
    /// <summary>
    /// No null check here, unlike the other wrappers. The managed object must exist before calling
    /// this or CCommInterface__EndSendCommand.
    /// </summary>
    public static unsafe void CCommInterface__BeginSendCommand(CCommInterface* self, uint command, byte* buffer, int bufferSize, int timeoutExtension, HWND__* hCallerHwnd) {
        GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).BeginSendCommand(command, buffer, bufferSize, timeoutExtension, hCallerHwnd);
    }
    public static unsafe int CCommInterface__EndSendCommand(CCommInterface* self, byte* pResponse, int nResponseSize, int* pResulLen) {
        return GetCommInterface((CommInterfaceHandle*)((nint)self + 4)).EndSendCommand(pResponse, nResponseSize, pResulLen) ? 1 : 0;
    }
    public static unsafe HWND__* CCommInterface__GetProgressHwnd(CCommInterface* self) {
        return ProgressDialogGetSafeHwnd(*(int*)((nint)self + 8));
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CommInterfaceHandle* CommInterfaceHandleConstruct(CommInterfaceHandle* self, CCommInterfaceManaged t) {
        // The handle is stored in 4 bytes. It keeps the object alive until CommInterfaceHandleDestroy frees it.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(t);
        System.IntPtr handleAddress = (System.IntPtr)handle;
        *(int*)self = handleAddress.ToInt32();
        return self;
    }
    public static unsafe void CommInterfaceHandleDestroy(CommInterfaceHandle* self) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        handle.Free();
        *(int*)self = 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CommInterfaceHandle* CommInterfaceHandleAssign(CommInterfaceHandle* self, CCommInterfaceManaged t) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        handle.Target = t;
        return self;
    }
    public static unsafe CCommInterfaceManaged CommInterfaceHandleTarget(CommInterfaceHandle* self) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
        return (CCommInterfaceManaged)handle.Target;
    }
    public static unsafe int CByteArray__GetSize(CByteArray* self) {
        return *(int*)((nint)self + 8);
    }
    public static unsafe void CByteArray__RemoveAll(CByteArray* self) {
        CByteArray__SetSize(self, 0, -1);
    }
    public static unsafe byte* CByteArray__ElementAt(CByteArray* self, int nIndex) {
        // Valid indexes are 0 to size - 1 (size at +8); anything else goes to
        // AfxThrowInvalidArgException. Data starts at the pointer at +4.
        if (nIndex < 0 || nIndex >= *(int*)((nint)self + 8)) {
            AfxThrowInvalidArgException();
        }
        return (byte*)(*(int*)((nint)self + 4) + nIndex);
    }
    public static unsafe byte CByteArray__itemConst(CByteArray* self, int nIndex) {
        return CByteArray__GetAt(self, nIndex);
    }
    public static unsafe byte* CByteArray__item(CByteArray* self, int nIndex) {
        return CByteArray__ElementAt(self, nIndex);
    }
    public static unsafe int CUIntArray__GetSize(CUIntArray* self) {
        return *(int*)((nint)self + 8);
    }
    public static unsafe void CControllerIPAddressing__Init(CControllerIPAddressing* self) {
        *(int*)((nint)self + 4) = 4;
        *(int*)((nint)self + 200) = 0;
        // Three 16-int tables sit back to back at +8, +72 and +136. All start at 0, then the
        // middle one (the mask) gets 255 in its first three entries: 255.255.255.0.
        for (int index = 0; index < 16; index++) {
            *(int*)((nint)self + 8 + index * 4) = 0;
            *(int*)((nint)self + 136 + index * 4) = 0;
            *(int*)((nint)self + 72 + index * 4) = 0;
        }
        *(int*)((nint)self + 72) = 255;
        *(int*)((nint)self + 76) = 255;
        *(int*)((nint)self + 80) = 255;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CControllerIPAddressing* CControllerIPAddressing__assign(CControllerIPAddressing* self, CControllerIPAddressing* objData) {
        *(int*)((nint)self + 4) = *(int*)((nint)objData + 4);
        *(int*)((nint)self + 200) = *(int*)((nint)objData + 200);
        for (int index = 0; index < 16; index++) {
            *(int*)((nint)self + 8 + index * 4) = *(int*)((nint)objData + 8 + index * 4);
            *(int*)((nint)self + 136 + index * 4) = *(int*)((nint)objData + 136 + index * 4);
            *(int*)((nint)self + 72 + index * 4) = *(int*)((nint)objData + 72 + index * 4);
        }
        return self;
    }
    /// <summary>
    /// Only the first 4 entries of each table are stored, in slots 0–3, 4–7 and 8–11. +200 goes to
    /// slot 31, and +4 is not stored. CControllerIPConfig__GetArray fills slots 12–30 of the same list.
    /// </summary>
    public static unsafe void CControllerIPAddressing__GetArray(CControllerIPAddressing* self, CUIntArray* arrConfig) {
        *(int*)CUIntArray__ElementAt(arrConfig, 0) = *(int*)((nint)self + 8);
        *(int*)CUIntArray__ElementAt(arrConfig, 1) = *(int*)((nint)self + 12);
        *(int*)CUIntArray__ElementAt(arrConfig, 2) = *(int*)((nint)self + 16);
        *(int*)CUIntArray__ElementAt(arrConfig, 3) = *(int*)((nint)self + 20);
        *(int*)CUIntArray__ElementAt(arrConfig, 4) = *(int*)((nint)self + 72);
        *(int*)CUIntArray__ElementAt(arrConfig, 5) = *(int*)((nint)self + 76);
        *(int*)CUIntArray__ElementAt(arrConfig, 6) = *(int*)((nint)self + 80);
        *(int*)CUIntArray__ElementAt(arrConfig, 7) = *(int*)((nint)self + 84);
        *(int*)CUIntArray__ElementAt(arrConfig, 8) = *(int*)((nint)self + 136);
        *(int*)CUIntArray__ElementAt(arrConfig, 9) = *(int*)((nint)self + 140);
        *(int*)CUIntArray__ElementAt(arrConfig, 10) = *(int*)((nint)self + 144);
        *(int*)CUIntArray__ElementAt(arrConfig, 11) = *(int*)((nint)self + 148);
        *(int*)CUIntArray__ElementAt(arrConfig, 31) = *(int*)((nint)self + 200);
    }
    /// <summary>
    /// Exact inverse of CControllerIPAddressing__GetArray. Table entries 4–15 and +4 are left unchanged.
    /// </summary>
    public static unsafe void CControllerIPAddressing__Assign(CControllerIPAddressing* self, CUIntArray* arrConfig) {
        *(int*)((nint)self + 8) = *(int*)CUIntArray__ElementAt(arrConfig, 0);
        *(int*)((nint)self + 12) = *(int*)CUIntArray__ElementAt(arrConfig, 1);
        *(int*)((nint)self + 16) = *(int*)CUIntArray__ElementAt(arrConfig, 2);
        *(int*)((nint)self + 20) = *(int*)CUIntArray__ElementAt(arrConfig, 3);
        *(int*)((nint)self + 72) = *(int*)CUIntArray__ElementAt(arrConfig, 4);
        *(int*)((nint)self + 76) = *(int*)CUIntArray__ElementAt(arrConfig, 5);
        *(int*)((nint)self + 80) = *(int*)CUIntArray__ElementAt(arrConfig, 6);
        *(int*)((nint)self + 84) = *(int*)CUIntArray__ElementAt(arrConfig, 7);
        *(int*)((nint)self + 136) = *(int*)CUIntArray__ElementAt(arrConfig, 8);
        *(int*)((nint)self + 140) = *(int*)CUIntArray__ElementAt(arrConfig, 9);
        *(int*)((nint)self + 144) = *(int*)CUIntArray__ElementAt(arrConfig, 10);
        *(int*)((nint)self + 148) = *(int*)CUIntArray__ElementAt(arrConfig, 11);
        *(int*)((nint)self + 200) = *(int*)CUIntArray__ElementAt(arrConfig, 31);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CControllerIPConfig* CControllerIPConfig__assign(CControllerIPConfig* self, CControllerIPConfig* objData) {
        *(int*)((nint)self + 4) = *(int*)((nint)objData + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)objData + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)objData + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)objData + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)objData + 20);
        *(int*)((nint)self + 24) = *(int*)((nint)objData + 24);
        *(int*)((nint)self + 28) = *(int*)((nint)objData + 28);
        *(int*)((nint)self + 32) = *(int*)((nint)objData + 32);
        *(int*)((nint)self + 36) = *(int*)((nint)objData + 36);
        *(int*)((nint)self + 48) = *(int*)((nint)objData + 48);
        *(int*)((nint)self + 52) = *(int*)((nint)objData + 52);
        *(int*)((nint)self + 48) = *(int*)((nint)objData + 48);
        *(int*)((nint)self + 52) = *(int*)((nint)objData + 52);
        *(int*)((nint)self + 56) = *(int*)((nint)objData + 56);
        *(int*)((nint)self + 60) = *(int*)((nint)objData + 60);
        *(int*)((nint)self + 64) = *(int*)((nint)objData + 64);
        *(int*)((nint)self + 68) = *(int*)((nint)objData + 68);
        *(int*)((nint)self + 72) = *(int*)((nint)objData + 72);
        *(int*)((nint)self + 76) = *(int*)((nint)objData + 76);
        *(int*)((nint)self + 80) = *(int*)((nint)objData + 80);
        *(int*)((nint)self + 84) = *(int*)((nint)objData + 84);
        *(int*)((nint)self + 88) = *(int*)((nint)objData + 88);
        *(int*)((nint)self + 92) = *(int*)((nint)objData + 92);
        *(int*)((nint)self + 96) = *(int*)((nint)objData + 96);
        *(int*)((nint)self + 100) = *(int*)((nint)objData + 100);
        *(int*)((nint)self + 104) = *(int*)((nint)objData + 104);
        *(int*)((nint)self + 108) = *(int*)((nint)objData + 108);
        *(int*)((nint)self + 112) = *(int*)((nint)objData + 112);
        *(int*)((nint)self + 116) = *(int*)((nint)objData + 116);
        return self;
    }
    /// <summary>
    /// Slots 12–30. Fields +64 to +92 are not stored. Always returns 1.
    /// </summary>
    public static unsafe int CControllerIPConfig__GetArray(CControllerIPConfig* self, CUIntArray* arrConfig) {
        *(int*)CUIntArray__ElementAt(arrConfig, 12) = *(int*)((nint)self + 4);
        *(int*)CUIntArray__ElementAt(arrConfig, 13) = *(int*)((nint)self + 8);
        *(int*)CUIntArray__ElementAt(arrConfig, 14) = *(int*)((nint)self + 12);
        *(int*)CUIntArray__ElementAt(arrConfig, 15) = *(int*)((nint)self + 16);
        *(int*)CUIntArray__ElementAt(arrConfig, 16) = *(int*)((nint)self + 20);
        *(int*)CUIntArray__ElementAt(arrConfig, 17) = *(int*)((nint)self + 24);
        *(int*)CUIntArray__ElementAt(arrConfig, 18) = *(int*)((nint)self + 28);
        *(int*)CUIntArray__ElementAt(arrConfig, 19) = *(int*)((nint)self + 32);
        *(int*)CUIntArray__ElementAt(arrConfig, 20) = *(int*)((nint)self + 36);
        *(int*)CUIntArray__ElementAt(arrConfig, 21) = *(int*)((nint)self + 48);
        *(int*)CUIntArray__ElementAt(arrConfig, 22) = *(int*)((nint)self + 52);
        *(int*)CUIntArray__ElementAt(arrConfig, 23) = *(int*)((nint)self + 56);
        *(int*)CUIntArray__ElementAt(arrConfig, 24) = *(int*)((nint)self + 60);
        *(int*)CUIntArray__ElementAt(arrConfig, 25) = *(int*)((nint)self + 96);
        *(int*)CUIntArray__ElementAt(arrConfig, 26) = *(int*)((nint)self + 100);
        *(int*)CUIntArray__ElementAt(arrConfig, 27) = *(int*)((nint)self + 104);
        *(int*)CUIntArray__ElementAt(arrConfig, 28) = *(int*)((nint)self + 108);
        *(int*)CUIntArray__ElementAt(arrConfig, 29) = *(int*)((nint)self + 112);
        *(int*)CUIntArray__ElementAt(arrConfig, 30) = *(int*)((nint)self + 116);
        return 1;
    }
}
