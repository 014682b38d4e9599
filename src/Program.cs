using System;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace RecordIt
{
  static class Program
  {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
    {
      AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
      Application.ThreadException += ApplicationThreadException;
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      if (Environment.OSVersion.Version.Major > 5)                                    // Vista and higher
      {
        if (Environment.OSVersion.Version.Major > 6 || Environment.OSVersion.Version.Minor > 2)  // Windows 8.1 (6.3) and higher
        {
          WinAPI.SetProcessDpiAwareness(WinAPI.PROCESS_DPI_AWARENESS.Process_Per_Monitor_DPI_Aware);
        }
        else
        {
          WinAPI.SetProcessDPIAware();
        }
      }

      bool firstAppInstance;

      if (Properties.Settings.Default.UpgradeRequired)
      {
        Properties.Settings.Default.Upgrade();
        Properties.Settings.Default.UpgradeRequired = false;
        Properties.Settings.Default.Save();
      }

      //Process uniqueness is achieved via a named system-wide mutex that exists for as long as the primary process is running.
      //Whenever a process starts it attempts to obtain the same named mutex. The very first process succeeds in obtaining an 
      //initial code-ownership and is thereby deemed primary, while the situation with any subsequent process is reversed.
      //The name of our mutex, which is also required for inter-process communication, is carefully chosen to be both unique
      //and shared by all running instances.
      Mutex mutex = new Mutex(true, "RecordIt", out firstAppInstance);


      if (!firstAppInstance) //if a second instance then communicate to first then exit
      {
        if(args.Length>0)
        {
          string recorditRequestString = string.Join("|", args);
          UriProtocolHandler.SendDataToRunningRecorditInstance(recorditRequestString);
        }
        return;
      }

      if (args.Length > 0) {
        string recorditRequestString = string.Join("|", args);
        UriProtocolHandler.ValidateRequestString(recorditRequestString);
      }

      UriProtocolHandler.ListenToOtherRecorditInstances();

      WhyUpdater.setupUpdates();
      if (WhyUpdater.isThereAnUpdate()) {
        Environment.Exit(0);
      }

      Session.EnsureAppId();

      using (UIController controller = new UIController()) {
        controller.Display();
        controller.Init();

        AppData.UIController = controller;
        System.Windows.Forms.Application.Run();
      }
      GC.KeepAlive(mutex);
    }

    private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
    {
      ReportCrash((Exception)unhandledExceptionEventArgs.ExceptionObject);
      Environment.Exit(0);
    }

    private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
    {
      ReportCrash(e.Exception);
    }

    private static void ReportCrash(Exception exception)
    {
      new CrashReport(exception);
    }

  }
}
