using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

static class Logger
{
    // The log file is placed in the common application data directory
    // unless another path is set with CHANGELOGPATH.

    static string logFilename = "program.log";

    // If you want to override the default location you may specify another full path here!
    static string _path;
    public static void CHANGELOGPATH(string path)
    {
        _path = path;
    }

    static string pathToErrorCatalog
    {
        get
        {
            if (!string.IsNullOrEmpty(_path))
            {
                return _path;
            }

            return Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
        }
    }

    static string pathToErrorLog
    {
        get { return pathToErrorCatalog + logFilename; }
    }

    public static string PathToLogFile
    {
        get {return pathToErrorCatalog;}
    }

    public static bool silentMode = false;

    public static void BreakInDebugMode()
    {
#if DEBUG
        System.Diagnostics.Debugger.Break();
#endif
    }

    // This is a helper function to log an error and then continue working.
    // Errors are logged and not displayed.
    public static void LogError(Exception e)
    {
        WriteError(e.Message);
        if (e.StackTrace != null)
        {
            LogInfo(e.StackTrace.ToString());
        }
    }

    /// <summary>
    /// Helper function to log an error and then continue working.
    /// Errors are logged and not displayed.
    /// </summary>
    public static void LogError(string errorText)
    {
        WriteError(errorText);
    }

    /// <summary>
    /// Helper function to log an error and to display the Exception message to the user.
    /// </summary>
    public static void LogAndDisplayError(Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ex.Message);
    }

    /// <summary>
    /// Helper function to log and to display an error message to the user, including
    /// the error message from a caught Exception.
    /// </summary>
    public static void LogAndDisplayExErrorMessage(Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ex.Message);
    }

    /// <summary>
    /// Helper function to log an error and to display the given message
    /// together with the Exception message to the user.
    /// </summary>
    public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
    }

    /// <summary>
    /// Shows a popup window with the error message specified in the ErrorMessageName string.
    /// </summary>
    public static void ShowErrorWindow(string ErrorMessageName)
    {
        if (string.IsNullOrEmpty(ErrorMessageName))
        {
            ErrorMessageName = "Error";
        }

        MessageBox.Show(ErrorMessageName);
    }

    /// <summary>
    /// Deletes the log file if it exceeds the size of maxSizeInMegabytes
    /// </summary>
    public static void CleanupLog(int maxSizeInMegabytes)
    {
        try
        {
            if ((File.Exists(pathToErrorLog) && (new FileInfo(pathToErrorLog).Length > maxSizeInMegabytes * 1024 * 1024)))
            {
                File.Delete(pathToErrorLog);
            }
        }
        catch (Exception e)
        {
            WriteError(e);
        }
    }

    internal static void StartLogSession(string ProgramName, string ProgramVersion)
    {
        WriteLog("\n\n\n=============================================================");
        WriteLog("Application: " + ProgramName);
        WriteLog("Version: " + ProgramVersion);
    }

    internal static void LogInfo(string MessageText)
    {
        WriteLog("INFO: " + MessageText);
    }

    private static void WriteLog(string text)
    {
        if (pathToErrorLog != null)
        {
            try
            {
                StreamWriter writer = new StreamWriter(pathToErrorLog, true);
                writer.WriteLine(DateTime.Now.ToString() + ": " + text);
                writer.Close();
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
    }

    public static void WriteError(Exception ex)
    {
        WriteLog("ERROR: " + ex.Message);
        WriteLog("\r\nDetails: " + ex.StackTrace);
    }

    public static void WriteError(string text)
    {
        WriteLog("ERROR: " + text);
    }

    /// <summary>
    /// Logs an error; isException marks a text that comes from a caught exception.
    /// </summary>
    public static void WriteError(string text, bool isException)
    {
        WriteLog((isException ? "EXCEPTION: " : "ERROR: ") + text);
    }

    public static void LogBinaryData(string prefix, string data)
    {
        FileStream fs = null;
        LogInfo(prefix);
        if (pathToErrorLog != null)
        {
            try
            {
                fs = new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write);
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Seek(0, SeekOrigin.End);
                
                writer.Write(ASCIIEncoding.Default.GetBytes(data + Environment.NewLine));
                writer.Close();
                fs.Close();
                fs.Dispose();
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                if(fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        LogInfo("End of binary data");
    }
} // end class
