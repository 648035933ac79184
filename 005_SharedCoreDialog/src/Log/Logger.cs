/*
 * Writes log entries to the debug output, and WriteFile also appends them to a text file in the
 * app's local data folder. Format builds the same "tag message" line for both, with the exception
 * on the lines after it.
 */
using System;
using System.IO;

namespace Shared.Core.Log
{
    public static class Logger
    {
        /// <summary>
        /// Makes appends from different threads take turns, so entries within this process do not
        /// interleave.
        /// </summary>
        private static readonly object FileLock = new object();

        private static readonly string LogFolder =
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        private static readonly string LogFile = Path.Combine(LogFolder, "log.txt");

        public static void Debug(object message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }

        public static void Debug(string tag, object log, Exception e = null)
        {
            System.Diagnostics.Debug.WriteLine(Format(tag, log, e));
        }

        /// <summary>
        /// Appends the entry, stamped with the local time, to log.txt in the app's data folder,
        /// and also writes it to the debug output.
        /// </summary>
        public static void WriteFile(string tag, object log, Exception e)
        {
            var entry = Format(tag, log, e);
            System.Diagnostics.Debug.WriteLine(entry);
            lock (FileLock)
            {
                // Creates the folder when it is absent and does nothing when it exists.
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {entry}{Environment.NewLine}");
            }
        }

        private static string Format(string tag, object log, Exception e)
        {
            // For example, ("Net", "timeout", null) gives "Net timeout".
            return e == null ? $"{tag} {log}" : $"{tag} {log}{Environment.NewLine}{e}";
        }
    }
}
