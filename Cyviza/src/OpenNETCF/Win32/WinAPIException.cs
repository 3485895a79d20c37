using System;
using OpenNETCF.Runtime.InteropServices;
using OpenNETCF.Win32;

namespace OpenNETCF.Win32
{
	/// <summary>
	/// WinAPIException adds Win32 error messages to a normal Exception
	/// </summary>
	public class WinAPIException : Exception
	{
		/// <summary>
		/// Stays 0 when built from another exception. 0 is also the Win32 "no error" code, so 0
		/// alone does not tell the two cases apart.
		/// </summary>
		private int win32Error;

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="Message">The error message to supply</param>
		public WinAPIException(string Message):this(Message, MarshalEx.GetLastWin32Error())
		{
		}
		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="ex">The Exception to use when creating the new exception</param>
		/// <remarks>This constructor does not set the win32Error variable</remarks>
		public WinAPIException(Exception ex):base(ex.Message)
		{
			win32Error = 0;
		}
		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="Message">The error message to supply</param>
		/// <param name="ErrorCode">The Win32 error code to use with this exception</param>
		public WinAPIException(string Message, int ErrorCode)
			:base(Message + " " + WinAPIException.GetErrorMessage(ErrorCode))
		{
			win32Error = ErrorCode;
		}

		/// <summary>
		/// Gets the current Win32 error code
		/// </summary>
		public int Win32Error
		{
			get
			{
				return win32Error;
			}
		}

		internal static string GetErrorMessage(int ErrNo)
		{
			IntPtr MsgPtr;
            
			int retVal;

			// AllocateBuffer makes the system allocate the text and return its address in MsgPtr.
			// retVal is its length in characters, and it is 0 when the system has no text for the
			// code.
			retVal = Core.FormatMessage(Core.FormatMessageFlags.AllocateBuffer | Core.FormatMessageFlags.FromSystem,
			                            0,
			                            ErrNo,
			                            0,
			                            out MsgPtr, 
			                            0,
			                            null);
			if (retVal == 0)
			{
				// Fallback text when no system message exists. For example, code 5 gives "Error 5
				// (0x5)".
				return "Error " + ErrNo.ToString() + " (0x" + ErrNo.ToString("X") + ")";
			}
			string message = MarshalEx.PtrToStringUni(MsgPtr, 0, retVal);

            // don't forget to free the hGlobal
            MarshalEx.FreeHGlobal(MsgPtr);

			return message;
		}
	}
}
