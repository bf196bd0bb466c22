// Stand-in for the C runtime and the C++ library that the native shell was linked with. C runtime
// calls go to libc where libc has them; the C++ library's stream, locale and string internals are not
// here and are plain stand-ins with the signatures their call sites need.
using System.Runtime.InteropServices;

internal partial class Module
{
	[DllImport("libc")]
	public static extern unsafe int fgetc(_iobuf* stream);

	[DllImport("libc")]
	public static extern unsafe int fputc(int c, _iobuf* stream);

	[DllImport("libc")]
	public static extern unsafe int ungetc(int c, _iobuf* stream);

	[DllImport("libc")]
	public static extern unsafe int setvbuf(int stream, sbyte* buffer, int mode, uint size);

	[DllImport("libc")]
	public static extern int malloc(uint size);

	[DllImport("libc")]
	public static extern unsafe void free(void* p);

	[DllImport("libc")]
	public static extern unsafe void* memset(void* dest, int c, uint count);

	[DllImport("libc")]
	public static extern unsafe sbyte* strcpy(sbyte* dest, sbyte* src);

	[DllImport("libc", EntryPoint = "malloc")]
	public static extern unsafe void* @new(uint size);

	[DllImport("libc", EntryPoint = "free")]
	public static extern unsafe void delete(void* p);

	public static unsafe void delete(int p)
	{
		delete((void*)p);
	}

	[DllImport("libc", EntryPoint = "strcmp")]
	public static extern unsafe int _mbscmp(byte* a, byte* b);

	[DllImport("libc", EntryPoint = "strcasecmp")]
	public static extern unsafe int _mbsicmp(byte* a, byte* b);

	[DllImport("libc")]
	private static extern int toupper(int c);

	public static unsafe byte* _mbsupr(byte* psz)
	{
		for (byte* p = psz; *p != 0; p++)
		{
			*p = (byte)toupper(*p);
		}
		return psz;
	}

	public static void __crt_dll_terminate()
	{
	}

	// The C++ library.
	public static int _BADOFF = -1;
	public static long _Fpz = 0;
	public static uint npos = uint.MaxValue;
	public static int _Stz = 0;
	public static int aig = -1;

	/// <summary>
	/// Always reports a good state (0), while the C++ library's rdstate gives the stream's actual
	/// error bits.
	/// </summary>
	public static unsafe int IosRdstate(std.ios_base* ios)
	{
		return 0;
	}

	public static unsafe void LocaleConstruct(std.locale* locale, int ptr)
	{
	}

	public static unsafe void LocaleDestroy(std.locale* locale)
	{
	}

	public static unsafe void SentryBaseDestroy(std.dt._Sentry_base* sentry)
	{
	}

	public static unsafe void IosDestroy(std.basic_ios* ios)
	{
	}

	public static unsafe void StreamDestroy(std.dt* stream)
	{
	}

	public static unsafe void FileStreamDestroy(std.ei* stream)
	{
	}

	public static unsafe sbyte IosWiden(std.basic_ios* ios, int ch)
	{
		return (sbyte)ch;
	}

	public static unsafe void StreambufSetg(std.basic_streambuf* buffer, int first, int next, int last)
	{
	}

	public static unsafe void StreambufSetp(std.basic_streambuf* buffer, int first, int last)
	{
	}

	public static unsafe void FilebufInitcvt(std.basic_filebuf* fileBuffer, std.codecvt* cvt)
	{
	}

	/// <summary>
	/// Gives null, while the C++ library's use_facet returns a reference to the facet or throws
	/// bad_cast.
	/// </summary>
	public static unsafe std.codecvt* UseFacetCodecvt(std.locale* locale)
	{
		return null;
	}

	public static unsafe void StdStringEos(std.basic_string* str, uint newSize)
	{
	}

	public static unsafe void StdStringCopy(std.basic_string* str, uint newSize, uint oldLength)
	{
	}

	public static unsafe void TraitsAssign(sbyte* dest, uint count, sbyte ch)
	{
		memset(dest, ch, count);
	}

	[DllImport("libc", EntryPoint = "memcpy")]
	public static extern unsafe sbyte* TraitsCopy(sbyte* dest, sbyte* src, uint count);

	[DllImport("libc", EntryPoint = "memmove")]
	public static extern unsafe sbyte* TraitsMove(sbyte* dest, sbyte* src, uint count);

	public static int TraitsEof()
	{
		return -1;
	}

	public static unsafe void StringXlen(std._String_base* str)
	{
		throw new System.ArgumentOutOfRangeException("string too long");
	}

	public static unsafe void StringXran(std._String_base* str)
	{
		throw new System.ArgumentOutOfRangeException("invalid string position");
	}

	public static unsafe void IosBaseClear(std.ios_base* ios, int state, bool except)
	{
	}

	public static unsafe void MutexLock(std._Mutex* mutex)
	{
	}

	public static unsafe void IosBaseAddstd(std.ios_base* ios)
	{
	}

	public static unsafe void IosBaseInit(std.ios_base* ios)
	{
	}

	public static unsafe void MutexUnlock(std._Mutex* mutex)
	{
	}
}
