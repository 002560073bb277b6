/*
 * Appends timestamped lines of text to log files in a Log folder under the application's base
 * directory. Each public Write overload builds a file path, creating the folder if it is missing,
 * and passes it to WriteFile, which opens the file in append mode once per line. The two-argument
 * and exception overloads name the file by prefix and local date, so a new file starts each day.
 */
using System;
using System.IO;
using System.Diagnostics;

public class Log
{
    public static void Write(string Text)
    {
        // An empty prefix gives a file named "_" plus today's yyyyMMdd stamp plus ".log".
        Write("", Text);
    }

    public static void Write(string Prefix, string Filename, string Text)
    {
        string strDir = "";
        string FileName = "";

        strDir = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
        Directory.CreateDirectory(strDir);

        // The file name is used exactly as given, with no date or extension added, so this one
        // file keeps growing across days.
        FileName = strDir + Prefix + Filename;

        WriteFile(FileName, Text);
    }

    public static void Write(string Prefix, string Text)
    {
        string strDir = "";
        string FileName = "";
        string strToday = "";

        strDir = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
        Directory.CreateDirectory(strDir);

        strToday = DateTime.Today.ToString("yyyyMMdd");

        FileName = strDir + Prefix + "_" + strToday + ".log";

        WriteFile(FileName, Text);
    }

    public static void Write(string Prefix, string Text, Exception ex)
    {
        string strDir = "";
        string FileName = "";
        string strToday = "";
        StackTrace stackTrace;

        strDir = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
        Directory.CreateDirectory(strDir);

        strToday = DateTime.Today.ToString("yyyyMMdd");

        FileName = strDir + Prefix + "_" + strToday + ".log";

        // Create stacktrace
        stackTrace = new StackTrace(ex, true);

        // Line and column come from the first frame of the exception's own trace; without debug
        // symbols both read as 0.
        WriteFile(FileName, Text + "\r\n" + "****Exception: '" + ex.Message + "'. Line: " + stackTrace.GetFrame(0).GetFileLineNumber() + ", Column: " + stackTrace.GetFrame(0).GetFileColumnNumber());
    }

    private static void WriteFile(string strFilePath, string Text)
    {
        try
        {
            if (File.Exists(strFilePath) == false)
            {
                // Create a file to write to. 
                using (StreamWriter sw = File.AppendText(strFilePath))
                {
                }
            }

            // Open the file to write
            using (StreamWriter sw = File.AppendText(strFilePath))
            {
                // The timestamp and its trailing colon run straight into the text, with no space
                // between them.
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss :") + Text;
                // Any failure to open or write the file is swallowed by the empty catch, so a log
                // call never throws.
                sw.WriteLine(line);
            }
        }
        catch
        {
        }
    }


}
