using System;
using System.Runtime.InteropServices;

namespace Webradio2
{
	/// <summary>
	/// Shows "What I'm listening to" in Messenger: a WM_COPYDATA message to each of its
	/// "MsnMsgrUIManager" windows.
	/// </summary>
	internal class MSN
	{
		public enum Category
		{
			Music,
			Games,
			Office
		}

		private const int WM_COPYDATA = 0x004A;

		[StructLayout(LayoutKind.Sequential)]
		private struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		[DllImport("user32.dll")]
		private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

		/// <summary>
		/// show false clears the display. The fields are separated by the two characters
		/// backslash and zero, as Messenger reads them.
		/// </summary>
		public static void SendMSNMessage(bool show, Category category, string text)
		{
			string message = String.Format("\\0{0}\\0{1}\\0{{0}}\\0{2}\\0\\0\\0\\0\0", category, show ? 1 : 0, text);

			COPYDATASTRUCT data = new COPYDATASTRUCT();
			data.dwData = (IntPtr)0x547;
			data.cbData = message.Length * 2;
			data.lpData = Marshal.StringToHGlobalUni(message);

			IntPtr window = IntPtr.Zero;
			while ((window = FindWindowEx(IntPtr.Zero, window, "MsnMsgrUIManager", null)) != IntPtr.Zero)
				SendMessage(window, WM_COPYDATA, IntPtr.Zero, ref data);

			Marshal.FreeHGlobal(data.lpData);
		}
	}
}
