// Stand-in for OpenNETCF's Win32 Core (OpenNETCF.Win32), which no registry serves: only
// FormatMessage as WinAPIException calls it, taking the text from the runtime's own Win32
// message table.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace OpenNETCF.Win32
{
	public sealed class Core
	{
		private Core()
		{
		}

		[Flags]
		public enum FormatMessageFlags
		{
			AllocateBuffer = 0x00000100,
			FromSystem = 0x00001000
		}

		/// <summary>
		/// With FromSystem, puts the text for messageId into a buffer allocated for the caller
		/// (to be freed with FreeHGlobal) and returns its length in characters; returns 0 when the
		/// runtime has no message of its own for the code.
		/// </summary>
		public static int FormatMessage(FormatMessageFlags flags, int source, int messageId, int languageId, out IntPtr buffer, int size, int[] arguments)
		{
			buffer = IntPtr.Zero;
			if ((flags & FormatMessageFlags.FromSystem) == 0)
				return 0;
			string message = new Win32Exception(messageId).Message;
			// Mono's answer for a code it has no text for.
			if (message == "mono-io-layer-error (" + messageId + ")")
				return 0;
			buffer = Marshal.StringToHGlobalUni(message);
			return message.Length;
		}
	}
}
