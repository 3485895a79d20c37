// Stand-in for OpenNETCF's MarshalEx (OpenNETCF.Runtime.InteropServices), which no registry
// serves: only the members WinAPIException calls, handed on to System.Runtime.InteropServices.Marshal.
using System;
using System.Runtime.InteropServices;

namespace OpenNETCF.Runtime.InteropServices
{
	public sealed class MarshalEx
	{
		private MarshalEx()
		{
		}

		public static int GetLastWin32Error()
		{
			return Marshal.GetLastWin32Error();
		}

		/// <summary>
		/// Reads length characters of UTF-16 text that starts offset bytes after ptr.
		/// </summary>
		public static string PtrToStringUni(IntPtr ptr, int offset, int length)
		{
			return Marshal.PtrToStringUni(new IntPtr(ptr.ToInt64() + offset), length);
		}

		public static void FreeHGlobal(IntPtr hglobal)
		{
			Marshal.FreeHGlobal(hglobal);
		}
	}
}
