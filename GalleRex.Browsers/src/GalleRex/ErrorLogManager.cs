using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GalleRex
{
    /// <summary>
    /// Handler of ErrorLogManager.ErrorTrapped.
    /// </summary>
    public delegate void ErrorTrappedEventHandler(ErrorTrappedEventArgs e);

    /// <summary>
    /// The exception that nothing caught.
    /// </summary>
    public class ErrorTrappedEventArgs : EventArgs
    {
        private readonly Exception _exception;

        public ErrorTrappedEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public Exception Exception { get { return _exception; } }
    }

    /// <summary>
    /// Writes errors to the log file given to Init. After Init an exception that nothing catches
    /// is logged, ErrorTrapped is raised and the program ends.
    /// </summary>
    public static class ErrorLogManager
    {
        private static readonly object _lock = new object();
        private static string _logFilename;

        /// <summary>
        /// Raised for an exception that nothing caught, before the program ends.
        /// </summary>
        public static event ErrorTrappedEventHandler ErrorTrapped;

        public static void Init(string logFilename)
        {
            _logFilename = logFilename;
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        /// <summary>
        /// Appends the time, the message and the exception to the log file. Does nothing before Init.
        /// </summary>
        public static void LogError(Exception ex, string message)
        {
            if (_logFilename == null)
                return;
            lock (_lock)
            {
                try
                {
                    File.AppendAllText(_logFilename, String.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}{2}{2}",
                        DateTime.Now, message, Environment.NewLine, ex));
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        private static void Trap(Exception ex)
        {
            LogError(ex, "Unhandled exception");
            if (ErrorTrapped != null)
                ErrorTrapped(new ErrorTrappedEventArgs(ex));
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Trap(e.Exception);
            Environment.Exit(1);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Trap(e.ExceptionObject as Exception);
        }
    }
}
