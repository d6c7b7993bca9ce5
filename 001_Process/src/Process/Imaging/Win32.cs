#region Directives
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
#endregion

namespace Process.Imaging
{
	/// <summary>
	/// The count is Int32, so one call covers at most int.MaxValue bytes. As with C memcpy, source
	/// and destination must not overlap.
	/// </summary>
	internal class Win32
	{
		//void * __cdecl memcpy(void * _Dst,const void * _Src,size_t _MaxCount)
		[DllImport("ntdll.dll", SetLastError=false)]
		public static extern IntPtr memcpy(
			IntPtr dst,
			IntPtr src,
			Int32 count);

		//void * __cdecl memcpy(void * _Dst,const void * _Src,size_t _MaxCount)
		[DllImport("ntdll.dll", SetLastError=false)]
		public static unsafe extern byte* memcpy(
			byte* dst,
			byte* src,
			Int32 count);

		/// <see cref="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vccore98/HTML/_crt_memset.asp" />
		// void *memset(void *dest, int c, size_t count);
		[DllImport("ntdll.dll", SetLastError=false)]
		public static extern IntPtr memset(
			IntPtr dst,
			Int32 filler,
			Int32 count);

	}
}
