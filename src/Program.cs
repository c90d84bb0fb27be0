using System;
using System.Windows.Forms;
using System.Threading;

namespace Webradio2 {
	internal static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main() {
			//Add the event handler for handling UI thread exceptions to the event.
			Application.ThreadException += new ThreadExceptionEventHandler(AppThreadException);

			//Add the event handler for handling non-UI thread exceptions to the event.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainException);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// MainForm runs the message loop; the handlers above must be attached before it
			// starts.
			Application.Run(new MainForm());
		}
		
		private static void AppThreadException(object sender, ThreadExceptionEventArgs e) {
			if(e.Exception is System.DllNotFoundException) MessageBox.Show(e.Exception.Message);
			else MessageBox.Show(e.Exception.ToString());
		}
		
		private static void AppDomainException(object sender, UnhandledExceptionEventArgs e) {
			MessageBox.Show(e.ExceptionObject.ToString());
		}
	}
}
