/*
 * Reads and writes fields at fixed byte offsets inside native objects reached through raw
 * pointers, so managed code can work with C++ stream, string and window objects. The stream
 * helpers turn iostream state bits and C file function results into booleans. The string helpers
 * forward to simple-string and multibyte routines. The project helpers read profile settings and
 * classify port and controller type codes. Managed lists are reached from native structures
 * through GCHandle values stored as 32-bit ints: a Construct call allocates the handle, Assign
 * sets its target, Value or Target reads it back, and Destroy frees it.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>
    /// Good means no state bits are set at all, so a stream that has only reached end of file is
    /// not good.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IosGood( std.ios_base* ios)
    {
        return IosRdstate( ios)== 0;
    }

    /// <summary>
    /// Masks the state with 6, the fail and bad bits (2 and 4), so end of file alone does not
    /// count: a state of 1 gives false, while 2 or 4 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IosFail( std.ios_base* ios)
    {
        int failed;
        if ( (IosRdstate( ios)& 6) == 0)
        {
            failed = 0;
        }
        else
        {
            failed = 1;
        }
        return failed!= 0;
    }

    public static int IosFlags( std.ios_base* ios)
    {
        int flags = *(int*)((nint)ios+ 16);
        return flags;
    }

    /// <summary>
    /// Builds a locale in the caller's storage from the value 36 bytes into ios_base and returns
    /// that same storage, so the caller owns the new locale and must destroy it.
    /// </summary>
    public static std.locale* IosGetLoc( std.ios_base* ios, std.locale* locale)
    {
        LocaleConstruct( locale, *(int*)((nint)ios+ 36));
        std.locale* result = locale;
        return result;
    }

    public static void SentryDestroy( std.dt.sentry* sentry)
    {
        SentryBaseDestroy( (std.dt._Sentry_base*)sentry);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool FileGetByte( sbyte* _Byte,  _iobuf* _File)
    {
        // fgetc returns -1 on end of file or on error; then the output byte is left untouched and
        // false is returned. Otherwise the int is narrowed to sbyte, so a byte of 255 comes back
        // as -1.
        int character = fgetc( _File);
        int result;
        if (character== -1)
        {
            result = 0;
        }
        else
        {
            *(sbyte*)_Byte = (sbyte)character;
            result = 1;
        }
        
        return result!= 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool FilePutByte( sbyte _Byte,  _iobuf* _File)
    {
        int written;
        // fputc returns the written character as an unsigned value, so only an error produces -1
        // here.
        if (fputc( _Byte,  _File)== -1)
        {
            written = 0;
        }
        else
        {
            written = 1;
        }
        return written!= 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool FileUngetByte( sbyte* _Byte,  _iobuf* _File)
    {
        int pushed;
        // The byte cast stops a negative sbyte such as -1 from reaching ungetc as EOF, which
        // ungetc would refuse; instead -1 becomes 255 and is pushed back.
        if (ungetc( (byte)(* (sbyte*)_Byte),  _File)== -1)
        {
            pushed = 0;
        }
        else
        {
            pushed = 1;
        }
        return pushed!= 0;
    }

    public static void ControllerTypesDestroy( CONTROLLER_TYPES* types)
    {
        // Only the string member at offset 4 is released; nothing else in the structure is
        // touched.
        CStringDestroy( (ATL.CStringT*)((nint)types+ 4));
    }

    public static int IsControllerTypeGroupA( int tc)
    {
        int inGroup;
        // Gives 1 for codes 2, 5, 6, 7, 12, 13, 14, 25 and 26; every other code, including 0 and
        // negative values, gives 0.
        if (2 != tc && 5 != tc && 6 != tc && 7 != tc && 12 != tc && 13 != tc && 25 != tc && 14 != tc && 26 != tc)
        {
            inGroup = 0;
        }
        else
        {
            inGroup = 1;
        }
        int result = inGroup;
        return result;
    }

    public static void DllForceTerm()
    {
		__crt_dll_terminate();
    }

    public static void LoadTeleBusComponentTypes( CIntercomApp* app)
    {
        // Discovery runs only when ait is nonzero; otherwise the list handle at offset 164 keeps
        // whatever target it already had.
        if (ait != 0)
        {
            try
            {
                // A fresh ArrayList replaces the previous target first, so repeated calls do not
                // pile up duplicates. The handle at offset 164 must already have been made by
                // TypeListHandleConstruct.
                TypeListHandleAssign( (TypeListHandle*)((nint)app+ 164),  new System.Collections.ArrayList());
                System.Type[] types = caltanor.communication.foundation.CaltanorDiscovery.GetAvailableComponentTypes(typeof(caltanor.communication.foundation.ICaltanorTeleBUS));
                int count = types.Length;
                // If discovery throws, the new list stays empty; if Add throws, the list keeps the
                // types added before it. Either way the exception reaches the catch below.
                for (int index = 0; index < count; index++)
                {
                    TypeListHandleValue( (TypeListHandle*)((nint)app+ 164)).Add (types[index]);
                }
            }
            catch (System.Exception exception)
            {
                // Any discovery exception is handed to CIntercomApp__ReportException rather than propagated to the caller.
                CIntercomApp__ReportException( app,  exception, 0);
            }
        }
    }

    /// <summary>
    /// Only the string at offset 4 is constructed and the leading int is left as found, unlike the
    /// copying overload, which also copies that int.
    /// </summary>
    public static _LockControllerData* LockControllerDataConstruct( _LockControllerData* data)
    {
        CStringConstruct( (ATL.CStringT*)((nint)data+ 4));
        return data;
    }

    public static void LockControllerDataDestroy( _LockControllerData* data)
    {
        CStringDestroy( (ATL.CStringT*)((nint)data+ 4));
    }

    /// <summary>
    /// Destroys the object in place, then frees its memory only when bit 0 of flags is set, so one
    /// routine serves both heap objects and objects whose storage is owned elsewhere. The pointer
    /// is returned either way and must not be used after a free. The other Delete helpers follow
    /// the same pattern.
    /// </summary>
    public static void* DnpDataDelete( DNPData* data,  uint flags)
    {
        DnpDataDestroy( data);
        if ((flags& 1u) != 0u)
        {
            delete( data);
        }
        DNPData* result = data;
        return result;
    }

    public static void LoadProjectSettings( ProjectData* project)
    {
        // GetPrivateProfileIntA reads an integer key from the profile file whose path is the
        // string 8 bytes into the project; a missing key yields the default, here 0.
        int value = (int)GetPrivateProfileIntA(aic, aiq, 0, CString__GetString( (ATL.CSimpleStringT*)((nint)project+ 8)));
        if (value == 0)
        {
            // A zero from the first key makes the second key the fallback. Its codes 1, 2 and 3
            // map to 5, 10 and 14, so a legacy 2 gives 10; any other nonzero code leaves value at
            // 0.
            int legacyValue = (int)GetPrivateProfileIntA(aje, aie, 0, CString__GetString( (ATL.CSimpleStringT*)((nint)project+ 8)));
            if (legacyValue == 0)
            {
                // When neither key is set, the first key is read again with default 14, so a
                // missing key gives 14 while an explicit 0 ends up here too and also becomes 14.
                value = (int)GetPrivateProfileIntA(aic, aiq, 14, CString__GetString( (ATL.CSimpleStringT*)((nint)project+ 8)));
            }
            else
            {
                switch (legacyValue)
                {
                    case 1:
                        value = 5;
                        break;
                    case 2:
                        value = 10;
                        break;
                    case 3:
                        value = 14;
                        break;
                }
            }
        }
        *(int*)((nint)project+ 40) = value;
        // The read default is 1, and counts outside 1 to 4 fall back to 1, so a stored 7 becomes
        // 1.
        short count = (short)GetPrivateProfileIntA(aje, ajb, 1, CString__GetString( (ATL.CSimpleStringT*)((nint)project+ 8)));
        if (count >= 1 && count <= 4)
        {
            *(short*)((nint)project+ 44) = count;
        }
        else
        {
            *(short*)((nint)project+ 44) = 1;
        }
        // Ports 1 to 4 are all visited whatever count was stored, each with the value just written
        // at offset 40.
        for (int port = 1; port <= 4; port++)
        {
            bmm( project,  *(int*)((nint)project+ 40), port);
        }
    }

    public static int HasComponents( ProjectData* project)
    {
        // Reads the managed component list through the handle at offset 228; the handle must
        // already have a list assigned, because Count is read straight from its target.
        bool hasAny = ((int)ComponentListHandleValue( (ComponentListHandle*)((nint)project+ 228)).Count) > 0;
        return hasAny ? 1 : 0;
    }

    public static ATL.CStringT* CopyProjectString( ProjectData* pProjectData,  ATL.CStringT* target)
    {
        // Copy-constructs the string at offset 300 into caller storage, which must not hold a live
        // string yet; the caller then owns the copy and must destroy it.
        CStringConstruct( target,  (ATL.CStringT*)((nint)pProjectData+ 300));
        return target;
    }

    /// <summary>
    /// Adapts the thread entry signature: the opaque parameter is treated as the ProjectData, and
    /// the query result becomes the thread's exit code.
    /// </summary>
    public static uint QueryThreadProc( void* pQueryThread)
    {
        return ProjectDataQuery( (ProjectData*)pQueryThread);
    }

    public static void* DnpInterface2Delete( CDNPInterface2* dnpInterface,  uint flags)
    {
        DnpInterface2Destroy( dnpInterface);
        if ((flags& 1u) != 0u)
        {
            delete( dnpInterface);
        }
        CDNPInterface2* result = dnpInterface;
        return result;
    }

    public static int UsesPortType7( ProjectData* pProjectData)
    {
        int result;
        // The four port records lie 36 bytes apart, each with its type code as a short at offset
        // 48, 84, 120 or 156. Type 7 in any of them, or a nonzero result from bjd on the int at
        // offset 268, gives 1.
        if (*(short*)((nint)pProjectData + 48) == 7 || *(short*)((nint)pProjectData + 84) == 7 || *(short*)((nint)pProjectData + 120) == 7 || *(short*)((nint)pProjectData + 156) == 7 || bjd( *(int*)((nint)pProjectData + 268))!= 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        
        return result;
    }

    public static int UsesPortType9( ProjectData* pProjectData)
    {
        int result;
        // Checks the same four port type fields as UsesPortType7 but without the extra check at
        // offset 268.
        if (*(short*)((nint)pProjectData + 48) == 9 || *(short*)((nint)pProjectData + 84) == 9 || *(short*)((nint)pProjectData + 120) == 9 || *(short*)((nint)pProjectData + 156) == 9)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        
        return result;
    }

    public static int UsesPortType3To6( ProjectData* pProjectData)
    {
        int result;
        // Tests each of the four port type fields for 3, 4, 5 or 6; a single match on any port is
        // enough.
        if (*(short*)((nint)pProjectData + 48) == 3 || *(short*)((nint)pProjectData + 48) == 4 || *(short*)((nint)pProjectData + 48) == 5 || *(short*)((nint)pProjectData + 48) == 6 || *(short*)((nint)pProjectData + 84) == 3 || *(short*)((nint)pProjectData + 84) == 4 || *(short*)((nint)pProjectData + 84) == 5 || *(short*)((nint)pProjectData + 84) == 6 || *(short*)((nint)pProjectData + 120) == 3 || *(short*)((nint)pProjectData + 120) == 4 || *(short*)((nint)pProjectData + 120) == 5 || *(short*)((nint)pProjectData + 120) == 6 || *(short*)((nint)pProjectData + 156) == 3 || *(short*)((nint)pProjectData + 156) == 4 || *(short*)((nint)pProjectData + 156) == 5 || *(short*)((nint)pProjectData + 156) == 6)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        
        return result;
    }

    public static int IsPortType9( ProjectData* pProjectData,  int nPort)
    {
        int result = 0;
        // nPort is zero-based: 0 to 3 select the port fields at 48, 84, 120 and 156, and any other
        // number returns 0 rather than failing.
        switch (nPort)
        {
            case 0:
                if (*(short*)((nint)pProjectData + 48) == 9)
                {
                    result = 1;
                }
                break;
            case 1:
                if (*(short*)((nint)pProjectData + 84) == 9)
                {
                    result = 1;
                }
                break;
            case 2:
                if (*(short*)((nint)pProjectData + 120) == 9)
                {
                    result = 1;
                }
                break;
            case 3:
                if (*(short*)((nint)pProjectData + 156) == 9)
                {
                    result = 1;
                }
                break;
        }
        return result;
    }

    public static int IsPortTypeSupported( int tc,  uint versionum,  _ControllerPortData* pData)
    {
        int supported = 1;
        // Restrictions apply only to controller types 9 and 10 with versionum below 124; then port
        // types 3 to 6, read as the first short of pData, are rejected. For example, tc 10 with
        // version 123 and port type 4 gives 0, while version 124 gives 1.
        if (tc == 10 || tc == 9)
        {
            if (versionum < 124u)
            {
                int portType = *(short*)pData;
                if (portType == 3 || portType == 4 || portType == 5 || portType == 6)
                {
                    supported = 0;
                }
            }
        }
        int result = supported;
        return result;
    }

    public static int IsControllerTypeGroupB( int tc)
    {
        // Subtracting 2 means each case label is tc minus 2; the accepted tc values are 2, 5, 6,
        // 7, 9, 10, 12, 13, 14, 25, 26, 27, 29, 30, 33, 34 and 36.
        int offset = tc;
        offset -= 2;
        int inGroup;
        switch (offset)
        {
            case 0:
            case 3:
            case 4:
            case 5:
            case 7:
            case 8:
            case 10:
            case 11:
            case 12:
            case 23:
            case 24:
            case 25:
            case 27:
            case 28:
            case 31:
            case 32:
            case 34:
                inGroup = 1;
                break;
            default:
                inGroup = 0;
                break;
        }
        int result = inGroup;
        return result;
    }

    public static int IsPortAvailable( int eControllerType,  int nPort)
    {
        // nPort is zero-based and is turned into a one-based port here. The switch uses tc minus
        // 2, like IsControllerTypeGroupB, and a type missing from every case returns 0.
        int port = nPort + 1;
        int available = 0;
        int offset = eControllerType;
        offset -= 2;
        switch (offset)
        {
            // tc 2, 13, 25 and 36 offer ports 1 and 2, so only nPort 0 and 1 are available.
            case 0:
            case 11:
            case 23:
            case 34:
                if (port == 1 || port == 2)
                {
                    available = 1;
                }
                break;
            // tc 5, 12, 14, 26, 27, 29, 30, 33 and 34 offer ports 1 to 3.
            case 3:
            case 10:
            case 12:
            case 24:
            case 25:
            case 27:
            case 28:
            case 31:
            case 32:
                if (port == 1 || port == 2 || port == 3)
                {
                    available = 1;
                }
                break;
            // tc 6 and 9 skip port 3, so nPort 2 returns 0 while nPort 3 returns 1.
            case 4:
            case 7:
                if (port == 1 || port == 2 || port == 4)
                {
                    available = 1;
                }
                break;
            // tc 7 and 10 offer all four ports.
            case 5:
            case 8:
                if (port == 1 || port == 2 || port == 3 || port == 4)
                {
                    available = 1;
                }
                break;
        }
        int result = available;
        return result;
    }

    public static int IsControllerTypeGroupC( int tc)
    {
        int inGroup;
        // Matches codes 1, 2, 5 through 14, 25, 26, 27, 29, 30, 33, 34, 36 and 32000; this list
        // differs from both GroupA and GroupB.
        switch (tc)
        {
            case 1:
            case 2:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 25:
            case 26:
            case 27:
            case 29:
            case 30:
            case 33:
            case 34:
            case 36:
            case 32000:
                inGroup = 1;
                break;
            default:
                inGroup = 0;
                break;
        }
        int result = inGroup;
        return result;
    }

    public static void* ProjectDataDelete( ProjectData* project,  uint flags)
    {
        ProjectDataDestroy( project);
        if ((flags& 1u) != 0u)
        {
            delete( project);
        }
        ProjectData* result = project;
        return result;
    }

    public static void* DebuggerDataDelete( DebuggerData* data,  uint flags)
    {
        DebuggerDataDestroy( data);
        if ((flags& 1u) != 0u)
        {
            delete( data);
        }
        DebuggerData* result = data;
        return result;
    }

    public static void* RTClockAsynCtlDelete( RTClockAsynCtl* control,  uint flags)
    {
        RTClockAsynCtlDestroy( control);
        if ((flags& 1u) != 0u)
        {
            delete( control);
        }
        RTClockAsynCtl* result = control;
        return result;
    }

    public static void DebuggerDataDestroy( DebuggerData* data)
    {
        CStringDestroy( (ATL.CStringT*)((nint)data+ 4));
    }

    public static void RTClockAsynCtlDestroy( RTClockAsynCtl* control)
    {
        CStringDestroy( (ATL.CStringT*)((nint)control+ 4));
    }

    public static DebuggerData* DebuggerDataConstruct( DebuggerData* data)
    {
        CStringConstruct( (ATL.CStringT*)((nint)data+ 4));
        return data;
    }

    public static void SetDialogParents( ProjectData* pProjectData,  HWND__* hParent)
    {
        // The window handle is wrapped once, and that same CWnd pointer goes to all eight calls,
        // each given the int stored at one of offsets 236 through 260 or at 296.
        CWnd* parent = CWnd__FromHandle( hParent);
        bit( *(int*)((nint)pProjectData+ 236),  parent);
        biu( *(int*)((nint)pProjectData+ 240),  parent);
        biv( *(int*)((nint)pProjectData+ 244),  parent);
        biw( *(int*)((nint)pProjectData+ 248),  parent);
        bix( *(int*)((nint)pProjectData+ 252),  parent);
        biy( *(int*)((nint)pProjectData+ 256),  parent);
        biz( *(int*)((nint)pProjectData+ 260),  parent);
        bjg( *(int*)((nint)pProjectData+ 296),  parent);
    }

    public static _LockControllerData* LockControllerDataConstruct( _LockControllerData* data,  _LockControllerData* source)
    {
        *(int*)data = *(int*)source;
        CStringConstruct( (ATL.CStringT*)((nint)data+ 4),  (ATL.CStringT*)((nint)source+ 4));
        return data;
    }

    public static _LockControllerData* LockControllerDataAssign( _LockControllerData* data,  _LockControllerData* source)
    {
        *(int*)data = *(int*)source;
        // Assigning into the existing string at offset 4 requires that string to be constructed
        // already.
        CString__assign( (ATL.CStringT*)((nint)data+ 4),  (ATL.CStringT*)((nint)source+ 4));
        _LockControllerData* result = data;
        return result;
    }

    /// <summary>
    /// Converts two ASCII hex digit codes into one byte value, upper nibble first, mapping 0-9, A-F
    /// and a-f to 0-15. For example, '4' (52) and 'b' (98) give (4 &lt;&lt; 4) | 11 = 75.
    /// </summary>
    public static int HexPairToByte( uint upper,  uint lower)
    {
        int value;
        if (48 <= upper && upper <= 57)
        {
            // Subtraction binds tighter than the shift, so this computes (upper - 48) << 4.
            value = (int)upper - 48 << 4;
        }
        else if (65 <= upper && upper <= 70)
        {
            value = (int)upper + 10 - 65 << 4;
        }
        else if (97 <= upper && upper <= 102)
        {
            value = (int)upper + 10 - 97 << 4;
        }
        else
        {
            // An invalid upper digit gives -1, and OR-ing any lower nibble into -1 keeps it at -1,
            // so the error survives the second step.
            value = -1;
        }
        
        if (48 <= lower && lower <= 57)
        {
            value = value | ((int)lower) - 48;
        }
        else if (65 <= lower && lower <= 70)
        {
            value = value | ((int)lower) + 10 - 65;
        }
        else if (97 <= lower && lower <= 102)
        {
            value = value | (int)lower + 10 - 97;
        }
        else
        {
            // An invalid lower digit overwrites the result with -1 whatever the upper digit was.
            value = -1;
        }
    
        int result = value;
        return result;
    }

    public static void FileStreamVbaseDestroy( std.ei* stream)
    {
        // The virtual base sits 100 bytes into the object; the file stream part is torn down
        // before the ios part at the same address.
        FileStreamDestroy( (std.ei*)((nint)stream+ 100));
        IosDestroy( (std.basic_ios*)((nint)stream+ 100));
    }

    public static int FindDictionaryOutOfRange( CPtrArray* ppDictionaryArray)
    {
        // Scans index 0 up to the upper bound and returns the first entry whose start field at
        // offset 128, read as unsigned, is 65535 or more; negative values therefore count as out
        // of range. An empty array returns -1.
        int upperBound = CPtrArray__GetUpperBound( ppDictionaryArray);
        int found = -1;
        for (int index = 0; index <= upperBound; index++)
        {
            _DictionaryInfoData* info = (_DictionaryInfoData*)CPtrArray__GetAt( ppDictionaryArray,  index);
            if ((uint)(*(int*)((nint)info+ 128)) >= 65535u)
            {
                found = index;
                break;
            }
        }
        return found;
    }

    public static int MarkOverlappingDictionaries( CPtrArray* ppDictionaryArray)
    {
        // Each pair is compared exactly once: last walks down from the upper bound to 1, and the
        // inner loop covers every index below it. Ranges run inclusively from the value at offset
        // 128 to the value at offset 136, and zero or one entries give 0.
        int last = CPtrArray__GetUpperBound( ppDictionaryArray);
        int overlap = 0;
        while (last > 0)
        {
            _DictionaryInfoData* current = (_DictionaryInfoData*)CPtrArray__GetAt( ppDictionaryArray,  last);
            for (int index = 0; index < last; index++)
            {
                _DictionaryInfoData* other = (_DictionaryInfoData*)CPtrArray__GetAt( ppDictionaryArray,  index);
                uint currentStart = (uint)(*(int*)((nint)current+ 128));
                uint currentEnd = (uint)(*(int*)((nint)current+ 136));
                uint otherStart = (uint)(*(int*)((nint)other+ 128));
                uint otherEnd = (uint)(*(int*)((nint)other+ 136));
                // These four tests catch any overlap, including one range inside another. Touching
                // ends count too, so [10,20] and [20,30] overlap, and both entries get their flag
                // at offset 140 set to 1.
                if ((currentStart >= otherStart && currentStart <= otherEnd) || (currentEnd >= otherStart && currentEnd <= otherEnd) || (otherStart >= currentStart && otherStart <= currentEnd) || (otherEnd >= currentStart && otherEnd <= currentEnd))
                {
                    *(int*)((nint)current+ 140) = 1;
                    *(int*)((nint)other+ 140) = 1;
                    // This routine only sets flags and never clears them, so marks from an earlier
                    // call stay in place.
                    overlap = 1;
                }
            }
            last--;
        }
        int result = overlap;
        return result;
    }

    public static void* IPConfigIntDelete( CIPConfigInt* config,  uint flags)
    {
        IPConfigIntDestroy( config);
        if ((flags& 1u) != 0u)
        {
            delete( config);
        }
        CIPConfigInt* result = config;
        return result;
    }

    public static RTClockAsynCtl* RTClockAsynCtlConstruct( RTClockAsynCtl* control)
    {
        CStringConstruct( (ATL.CStringT*)((nint)control+ 4));
        return control;
    }

    public static void SetBytesOfLong( int   lValue,  byte*  arrBytes,  int   nOffset)
    {
        // GetBytes uses host byte order, and copying from index 3 down writes big-endian on a
        // little-endian host. For example, 0x01020304 is written as 01 02 03 04 into the four
        // bytes starting at nOffset.
        byte[] bytes = System.BitConverter.GetBytes(lValue);
        for (int index = 3; index >= 0; index--)
        {
            *(byte*)((nint)arrBytes + (nint)nOffset) = (byte)bytes[index];
            nOffset++;
        }
    }

    public static int GetLongFromArray( byte[]  arrBytes,  int   nOffset)
    {
        byte[] bytes = new byte[4];
        // Mirrors SetBytesOfLong: the first array byte lands in bytes[3], so 01 02 03 04 reads
        // back as 0x01020304. Four bytes must exist from nOffset onward, or indexing throws.
        for (int index = 3; index >= 0; index--)
        {
            bytes[index] = arrBytes[nOffset];
            nOffset++;
        }
        int result = System.BitConverter.ToInt32(bytes, 0);
        return result;
    }

    public static double GetDoubleFromArray( byte[]  arrBytes,  int   nOffset)
    {
        // Scales the integer by 1/1024 and rounds to 2 decimals, so 1536 gives 1.5 and 1000 gives
        // 0.98; Math.Round defaults to rounding half to even.
        double result = System.Math.Round(GetLongFromArray( arrBytes,  nOffset) / 1024d, 2);
        return result;
    }

    public static ATL.CStringT* StringAddAssign( ATL.CStringT* target,  ATL.CSimpleStringT* str)
    {
        // Each StringAddAssign overload appends through the simple-string base and returns the
        // original pointer, so appends can be chained.
        SimpleStringAddAssign( (ATL.CSimpleStringT*)target,  str);
        return target;
    }

    public static ATL.CStringT* StringAddAssign( ATL.CStringT* target,  sbyte* pszSrc)
    {
        SimpleStringAddAssign( (ATL.CSimpleStringT*)target,  pszSrc);
        return target;
    }

    public static ATL.CStringT* StringAddAssign( ATL.CStringT* target,  sbyte ch)
    {
        SimpleStringAddAssign( (ATL.CSimpleStringT*)target,  ch);
        return target;
    }

    public static int StringCompare( ATL.CStringT* str,  sbyte* psz)
    {
        return MbStringCompare( CString__GetString( (ATL.CSimpleStringT*)str),  psz);
    }

    public static int StringCompareNoCase( ATL.CStringT* str,  sbyte* psz)
    {
        return MbStringCompareNoCase( CString__GetString( (ATL.CSimpleStringT*)str),  psz);
    }

    public static ATL.CStringT* StringMakeUpper( ATL.CStringT* str)
    {
        // The buffer is taken at the current length, uppercased in place and released at that same
        // length, which works because uppercasing here keeps the byte count.
        int length = SimpleStringGetLength( (ATL.CSimpleStringT*)str);
        sbyte* buffer=SimpleStringGetBuffer( (ATL.CSimpleStringT*)str,  length);
        MbStringUpper( buffer);
        SimpleStringReleaseBufferSetLength( (ATL.CSimpleStringT*)str,  length);
        return str;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool StringEquals(  ATL.CStringT* str1,  ATL.CStringT* str2)
    {
        // The comparison is case-sensitive: _mbscmp runs on both strings' character buffers.
        return StringCompare( str1,  CString__GetString( (ATL.CSimpleStringT*)str2)) == 0;
    }

    public static void StringReleaseBuffer( ATL.CSimpleStringT* str,  int nNewLength)
    {
        // A length of -1 asks for the length to be measured up to the terminator of the buffer
        // whose pointer is the string's first field.
        if (nNewLength == -1)
        {
            nNewLength= StringLength( *(int*)str);
        }
        SimpleStringSetLength( str,  nNewLength);
    }

    public static CCommInterfaceManaged GetCommInterface( CommInterfaceHandle* handleHolder)
    {
        // The holder keeps the GCHandle as a 32-bit int; it is turned back into a handle, and its
        // target is cast, which throws if the target is of another type.
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        object target = handle.Target;
        return (CCommInterfaceManaged)target;
    }

    public static ComponentListHandle* ComponentListHandleConstruct( ComponentListHandle* handleHolder)
    {
        // Allocates a handle with a null target so later Assign calls have a handle to update;
        // TypeListHandleConstruct does the same for the type list.
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc( null);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(int*)handleHolder = pointer.ToInt32();
        return handleHolder;
    }

    public static void ComponentListHandleDestroy( ComponentListHandle* handleHolder)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        // Freeing releases the handle, and zeroing the holder records that it no longer holds one;
        // freeing the same handle twice would throw.
        handle.Free();
        *(int*)handleHolder = 0;
    }

    public static ComponentListHandle* ComponentListHandleAssign( ComponentListHandle* handleHolder,  ListOfComponents  components)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        // Only the target changes; the int in the holder stays the same.
        handle.Target = components;
        return handleHolder;
    }

    public static ListOfComponents ComponentListHandleTarget( ComponentListHandle* handleHolder)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        object target = handle.Target;
        return (ListOfComponents)target;
    }

    public static ListOfComponents ComponentListHandleValue( ComponentListHandle* handleHolder)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        object target = handle.Target;
        return (ListOfComponents)target;
    }

    public static TypeListHandle* TypeListHandleConstruct( TypeListHandle* handleHolder)
    {
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc( null);
        System.IntPtr pointer = (System.IntPtr)handle;
        *(int*)handleHolder = pointer.ToInt32();
        return handleHolder;
    }

    public static void TypeListHandleDestroy( TypeListHandle* handleHolder)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)handleHolder = 0;
    }

    public static TypeListHandle* TypeListHandleAssign( TypeListHandle* handleHolder,  System.Collections.ArrayList  list)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = list;
        return handleHolder;
    }

    public static System.Collections.ArrayList TypeListHandleValue( TypeListHandle* handleHolder)
    {
        System.IntPtr pointer = new System.IntPtr( *(int*)handleHolder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        object target = handle.Target;
        return (System.Collections.ArrayList)target;
    }

    public static void StdStringDestroy( std.basic_string* str)
    {
        StdStringTidy( str,  true, 0);
    }

    public static uint StdStringSize( std.basic_string* str)
    {
        // The string's current size is the int 20 bytes into the object; StdStringAppend reads the
        // same field.
        int size = *(int*)((nint)str+ 20);
        return (uint)size;
    }

    public static void IosSetState( std.basic_ios* ios,  int _State,  [MarshalAs(UnmanagedType.U1)] bool _Except)
    {
        // A zero state adds no bits, so the stream is left untouched. Otherwise the new bits are
        // OR-ed onto the current state and passed to IosClear along with _Except.
        if (_State != 0)
        {
            IosClear( ios,  (IosRdstate( (std.ios_base*)ios)| _State), _Except);
        }
    }

    public static std.basic_streambuf* IosRdbuf( std.basic_ios* ios)
    {
        // The stream buffer pointer is stored as a 32-bit int 40 bytes into the ios object.
        int buffer = *(int*)((nint)ios+ 40);
        return (std.basic_streambuf*)buffer;
    }

    public static int StreamCount( std.dt* stream)
    {
        int count = *(int*)((nint)stream+ 4);
        return count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SentryOk( std.dt.sentry* sentry)
    {
        // The sentry's ok flag is the byte at offset 4; any nonzero value counts as true.
        byte ok = *(byte*)((nint)sentry+ 4);
        return ok!= 0;
    }

    /// <summary>
    /// The base stream buffer has no storage, so overflow, pbackfail and underflow all report the
    /// value from TraitsEof.
    /// </summary>
    public static int StreambufOverflow( std.basic_streambuf* buffer,  int _Meta)
    {
        return TraitsEof();
    }

    public static int StreambufPbackfail( std.basic_streambuf* buffer,  int _Meta)
    {
        return TraitsEof();
    }

    public static int StreambufShowmanyc( std.basic_streambuf* buffer)
    {
        int result = 0;
        return result;
    }

    public static int StreambufUnderflow( std.basic_streambuf* buffer)
    {
        return TraitsEof();
    }

    public static std.fpos* StreambufSeekoff( std.basic_streambuf* buffer,  std.fpos* position,  int _Off,  int _Way,  int _Which)
    {
        // The base buffer cannot seek, so both seek methods fill the caller's position with
        // _BADOFF.
        FposConstruct( position,  _BADOFF);
        return position;
    }

    public static std.fpos* StreambufSeekpos( std.basic_streambuf* buffer,  std.fpos* position,  std.fpos  _Pos,  int _Which)
    {
        FposConstruct( position,  _BADOFF);
        return position;
    }

    public static std.basic_streambuf* StreambufSetbuf( std.basic_streambuf* buffer,  sbyte* _Buffer,  int _Count)
    {
        // Ignores its arguments and returns the buffer unchanged; sync and showmanyc report 0, and
        // imbue does nothing.
        return buffer;
    }

    public static int StreambufSync( std.basic_streambuf* buffer)
    {
        int result = 0;
        return result;
    }

    public static void StreambufImbue( std.basic_streambuf* buffer,  std.locale* _Newlocale)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool FileStreamIsOpen( std.ei* stream)
    {
        // The file buffer sits 8 bytes into the stream object.
        bool isOpen = FilebufIsOpen( (std.basic_filebuf*)((nint)stream+ 8));
        return isOpen;
    }

    public static std.basic_streambuf* FilebufSetbuf( std.basic_filebuf* fileBuffer,  sbyte* _Buffer,  int _Count)
    {
        std.basic_filebuf* result = null;
        // The FILE pointer is the int at offset 88; with no file open, the method returns null
        // without calling setvbuf.
        if ( (int)(*(int*)((nint)fileBuffer + 88)) != 0)
        {
            int mode;
            if (_Buffer == null && _Count == 0)
            {
                // A null buffer with zero count selects mode 4 (_IONBF, unbuffered); otherwise
                // mode 0 (_IOFBF) fully buffers with the caller's buffer. A nonzero return from
                // setvbuf leaves the result null.
                mode = 4;
            }
            else
            {
                mode = 0;
            }
            if (setvbuf((int)(* (int*)((nint)fileBuffer+ 88)), _Buffer, mode, (uint)_Count) == 0)
            {
                result = fileBuffer;
            }
        }
        return (std.basic_streambuf*)result;
    }

    public static void FilebufImbue( std.basic_filebuf* fileBuffer,  std.locale* _Loc)
    {
        // Rebuilds the file buffer's character conversion from the codecvt facet of the new
        // locale.
        FilebufInitcvt( fileBuffer,  UseFacetCodecvt( _Loc));
    }

    public static void* LocaleDelete( std.locale* locale,  uint flags)
    {
        LocaleDestroy( locale);
        if ((flags& 1u) != 0u)
        {
            delete( locale);
        }
        std.locale* result = locale;
        return result;
    }

    public static void* StdStringDelete( std.basic_string* str,  uint flags)
    {
        StdStringDestroy( str);
        if ((flags& 1u) != 0u)
        {
            delete( str);
        }
        return str;
    }

    public static void StreamVbaseDestroy( std.dt* stream)
    {
        // The virtual base sits 8 bytes in, and teardown runs in the same order as in
        // FileStreamVbaseDestroy.
        StreamDestroy( (std.dt*)((nint)stream+ 8));
        IosDestroy( (std.basic_ios*)((nint)stream+ 8));
    }

    public static ATL.CSimpleStringT* SimpleStringAddAssign( ATL.CSimpleStringT* target,  ATL.CSimpleStringT* strSrc)
    {
        SimpleStringAppend( target, strSrc);
        return target;
    }

    public static ATL.CSimpleStringT* SimpleStringAddAssign( ATL.CSimpleStringT* target,  sbyte* pszSrc)
    {
        SimpleStringAppend( target, pszSrc);
        return target;
    }

    public static ATL.CSimpleStringT* SimpleStringAddAssign( ATL.CSimpleStringT* target,  sbyte ch)
    {
        SimpleStringAppendChar( target, ch);
        return target;
    }

    public static int MbStringCompare( sbyte* pszA,  sbyte* pszB)
    {
        // Returns the sign from _mbscmp, comparing by multibyte characters: negative if pszA sorts
        // first, zero if equal, positive if it sorts after.
        int result =  _mbscmp( (byte*)pszA,  (byte*)pszB);
        return result;
    }

    public static int MbStringCompareNoCase( sbyte* pszA,  sbyte* pszB)
    {
        // Works like MbStringCompare, but the comparison ignores case.
        int result =  _mbsicmp( (byte*)pszA,  (byte*)pszB);
        return result;
    }

    public static sbyte* MbStringUpper( sbyte* psz)
    {
        // Uppercases the string in place and returns the same buffer.
        byte*  result =  _mbsupr( (byte*)psz);
        return (sbyte*)result;
    }

    public static std.basic_string* StdStringAppend( std.basic_string* str,  uint _Count,  sbyte _Ch)
    {
        // The size check against npos runs before growing, so an append that would exceed the limit
        // goes to StringXlen first.
        if ((uint)(npos - *(int*)((nint)str+ 20)) <= _Count)
        {
            StringXlen( (std._String_base*)str);
        }
        // A zero count appends nothing, although the limit check above has already run.
        if (0u < _Count)
        {
            // For example, size 5 and _Count 3 give newSize 8; if growth succeeds, positions 5 to
            // 7 are filled with _Ch and the size and terminator move to 8. If StdStringGrow
            // returns false, nothing is written.
            uint newSize = (uint)((*(int*)((nint)str+ 20)))+ _Count;
            if (StdStringGrow( str,  newSize, false))
            {
                TraitsAssign( (sbyte*)((nint)StdStringPointer( str)+ (*(int*)((nint)str+ 20))), _Count, _Ch);
                StdStringEos( str,  newSize);
            }
        }
        return str;
    }
}
