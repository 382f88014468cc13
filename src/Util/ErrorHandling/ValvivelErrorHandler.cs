using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using Microsoft.VisualBasic.Devices;

namespace VALVIVEL.PrireVan.Util.ErrorHandling
{
    /// <summary>
    /// Handles unexpected errors in the application. This includes:
    /// - display a VALVIVEL error form
    /// - gathering debug information about the environment and the unexpected error
    /// </summary>
    public static class ValvivelErrorHandler
    {
        #region Event handler

        /// <summary>
        /// Error handler to handle thread exceptions from the main thread.
        /// Note: this handler couldn't resume.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        public static void ThreadExceptionHandler(Object sender, ThreadExceptionEventArgs e)
        {
            // handle exception
            try
            {
                // show error form
                ValvivelErrorForm.Show(ValvivelLogic.DefaultInstance.CurrentProfile, e.Exception);
            }
            catch (Exception ex)
            {
                // Error without knowledge about the exception.
                MessageBox.Show(
                    ex.Message,
                    "Critical error!".Translate(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                // Exit only runs when the error form itself failed; if the form shows fine, this
                // handler returns without ending the process.
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Error handler to handle exceptions from any other thread (even the main thread).
        /// Note: This handler is part of the .NET UnhandledExceptionEventHandler and is executed AFTER(!) the ThreadExceptionHandler().
        /// </summary>
        /// <param name="sender">Exception sender.</param>
        /// <param name="e">Exception arguments</param>
        public static void UnhandledExceptionHandler(Object sender, UnhandledExceptionEventArgs e)
        {
            // This handler always ends the process in the finally block, whether the form or the
            // fallback message box was shown.
            try
            {
                // show error form
                ValvivelErrorForm.Show(ValvivelLogic.DefaultInstance.CurrentProfile, (Exception)e.ExceptionObject);
            }
            catch (Exception ex)
            {
                // Error without knowledge about the exception.
                MessageBox.Show(
                    ex.Message,
                    "Critical error!".Translate(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
            finally
            {
                // Runs even if the message box throws, so the process never continues after an
                // unhandled exception reaches this point.
                Environment.Exit(1);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gathers information about the system, including:
        /// - environment
        /// - hardware
        /// - .Net
        /// </summary>
        /// <param name="ex">Exception that triggered the error message.</param>
        /// <returns>Information about the system.</returns>
        public static string GatherSystemInformation(Exception ex)
        {
            var sb = new StringBuilder();
            var pcInfo = new ComputerInfo();
            // The first three characters of SystemRoot give the drive root, e.g. "C:\" from
            // "C:\Windows"; the same drive is reported further down.
            var systemDrive = new DriveInfo(Environment.GetEnvironmentVariable("SystemRoot").Substring(0, 3));
            // Labels are padded to 24 characters so that every value in the report starts in the
            // same column.
            var spacePlaceholdersLength = 24;

            // environment
            sb.AppendLine("PrireVan:");
            sb.AppendLine("-----------------------------------------------------------------------------------");
            sb.AppendLine("Version:".PadRight(spacePlaceholdersLength, ' ') + Application.ProductVersion);
            // The write time of the entry assembly file is used as the build date, so copying or
            // touching the file changes what is reported here.
            sb.AppendLine("Build date:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:G}", System.IO.File.GetLastWriteTime(Assembly.GetEntryAssembly().Location)));
            sb.AppendLine("Startup path:".PadRight(spacePlaceholdersLength, ' ') + Application.StartupPath);
            sb.AppendLine("Startup time:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:G}", System.Diagnostics.Process.GetCurrentProcess().StartTime));
            sb.AppendLine("Language:".PadRight(spacePlaceholdersLength, ' ') + ValvivelMultiLanguage.CurrentLanguage.ID);
            sb.AppendLine();

            // original exception
            sb.AppendLine("Exception:");
            sb.AppendLine("-----------------------------------------------------------------------------------");
            sb.AppendLine("Message:".PadRight(spacePlaceholdersLength, ' ') + ex.Message);
            sb.AppendLine("Type:".PadRight(spacePlaceholdersLength, ' ') + ex.GetType().Name);
            sb.AppendLine("Date/Time:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:G}", DateTime.Now));
            sb.AppendLine();

            // inner exceptions
            var innerEx = ex.InnerException;
            // Inner exceptions are numbered from 1 outward to inward, matching the order in which
            // InnerException is followed.
            var innerExCount = 0;
            while (innerEx != null)
            {
                innerExCount++;
                sb.AppendLine("InnerException {0}:", innerExCount);
                sb.AppendLine("-----------------------------------------------------------------------------------");
                sb.AppendLine("Message:".PadRight(spacePlaceholdersLength, ' ') + innerEx.Message);
                sb.AppendLine("Type:".PadRight(spacePlaceholdersLength, ' ') + innerEx.GetType().Name);
                sb.AppendLine();
                innerEx = innerEx.InnerException;
            }

            // hardware
            sb.AppendLine("Hardware:");
            sb.AppendLine("-----------------------------------------------------------------------------------");
            // Values in bytes formatted with group separators, e.g. 8589934592 becomes
            // "8,589,934,592" in an English culture.
            sb.AppendLine("RAM total:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:n0}", pcInfo.TotalPhysicalMemory));
            sb.AppendLine("RAM available:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:n0}", pcInfo.AvailablePhysicalMemory));
            sb.AppendLine("RAM process:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:n0}", Environment.WorkingSet));
            sb.AppendLine("System drive:".PadRight(spacePlaceholdersLength, ' ') + Environment.GetEnvironmentVariable("SystemRoot").Substring(0, 3));
            sb.AppendLine("System drive FS:".PadRight(spacePlaceholdersLength, ' ') + systemDrive.DriveFormat);
            sb.AppendLine("System drive total:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:n0}", systemDrive.TotalSize));
            sb.AppendLine("System drive available:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:n0}", systemDrive.AvailableFreeSpace));
            sb.AppendLine();

            // operating system / net
            sb.AppendLine("Operating system/.Net:");
            sb.AppendLine("-----------------------------------------------------------------------------------");
            sb.AppendLine("OS name:".PadRight(spacePlaceholdersLength, ' ') + pcInfo.OSFullName);
            sb.AppendLine("OS version:".PadRight(spacePlaceholdersLength, ' ') + Environment.OSVersion.Version);
            sb.AppendLine("OS platform:".PadRight(spacePlaceholdersLength, ' ') + Environment.OSVersion.Platform);
            // This reports the pointer size of the current process, so a 32-bit process on a
            // 64-bit system shows false.
            sb.AppendLine("OS 64 bit:".PadRight(spacePlaceholdersLength, ' ') + (IntPtr.Size == 8 ? "true" : "false"));
            sb.AppendLine("OS service pack:".PadRight(spacePlaceholdersLength, ' ') + Environment.OSVersion.ServicePack);
            // TickCount is milliseconds since system start as a 32-bit value; read as unsigned it
            // does not turn negative after about 24.9 days, but wraps to zero after about 49.7 days.
            sb.AppendLine("OS startup time:".PadRight(spacePlaceholdersLength, ' ') + String.Format("{0:G}", DateTime.Now - System.TimeSpan.FromMilliseconds((uint)Environment.TickCount)));
            sb.AppendLine("UI culture:".PadRight(spacePlaceholdersLength, ' ') + pcInfo.InstalledUICulture);
            sb.AppendLine(".Net CLR version:".PadRight(spacePlaceholdersLength, ' ') + Environment.Version.ToString());
            sb.AppendLine(".Net frameworks:".PadRight(spacePlaceholdersLength, ' ') + GetNetFrameworkVersions());
            sb.AppendLine();

            // call stack
            sb.AppendLine("Call stack:");
            sb.AppendLine("-----------------------------------------------------------------------------------");
            sb.AppendLine(GetCallStack(ex));

            return sb.ToString();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns all .Net framework versions that are installed on the target system.
        /// </summary>
        /// <returns> All .Net framework versions that are installed on the target system. </returns>
        private static string GetNetFrameworkVersions()
        {
            var versions = String.Empty;
            var version = String.Empty;

            // Only the Framework folder is scanned; the Framework64 folder is not included.
            var dotNetFolderPath = System.IO.Path.Combine(Environment.GetEnvironmentVariable("SystemRoot"), "Microsoft.NET\\Framework\\");
            foreach (var versionDirectory in Directory.GetDirectories(dotNetFolderPath))
            {
                // Only version folders that contain subfolders are listed, which skips empty or
                // leftover version folders.
                if (Directory.GetDirectories(versionDirectory).Length > 0)
                {
                    // Strips every "v" in the folder name, e.g. "v4.0.30319" becomes "4.0.30319";
                    // results are joined with " / ".
                    version = versionDirectory.Substring(versionDirectory.LastIndexOf("\\") + 1).Replace("v", String.Empty);
                    versions += String.IsNullOrEmpty(versions) ? version : String.Format(" / {0}", version);
                }
            }
            return versions;
        }

        /// <summary>
        /// Returns the call stack for the given exception (and all way down to all inner exceptions).
        /// </summary>
        /// <param name="ex">Exception to provide the call stack for.</param>
        /// <returns>Whole call stack for the given exception.</returns>
        private static string GetCallStack(Exception ex)
        {
            var stackTrace = new StringBuilder();
            ValvivelCall call = null;
            String[] stackLines;
            Exception nextException = ex;
            List<Exception> exceptions = new List<Exception>();
            // Exceptions without a stack trace, such as ones created but never thrown, are
            // skipped.
            while (nextException != null)
            {
                if (!nextException.StackTrace.IsNullOrEmpty())
                    exceptions.Add(nextException);
                nextException = nextException.InnerException;
            }
            // Reversed so the innermost exception, where the fault originated, is printed first.
            exceptions.Reverse();

            // extract method signatures from all stack lines
            foreach (var exception in exceptions)
            {
                stackLines = exception.StackTrace.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < stackLines.Length; i++)
                {
                    // Separator lines between rethrow segments, awaited calls and remoting sections,
                    // and Mono's "(wrapper ...)" lines, are not method calls and would not parse as such.
                    if (!stackLines[i].Contains("Exception rethrown at") && !stackLines[i].Contains("End of stack trace from previous location") && !stackLines[i].Contains("Server stack trace") && !stackLines[i].Contains("(wrapper"))
                    {
                        call = new ValvivelCall(stackLines[i]);
                        if (!call.IsDotNetCall)
                        {
                            // The number is the line's position in its own exception's trace, so
                            // numbering restarts per exception and has gaps where framework calls
                            // were filtered out.
                            stackTrace.AppendLine(String.Format("({0:00}) {1}.{2}", i + 1, call.ReflectedType, call.MethodName));
                            stackTrace.AppendLine(String.Format("     - {0}", call.MethodSignature));
                            if (!String.IsNullOrEmpty(call.SourceFile))
                                stackTrace.AppendLine(String.Format("     - {0}:{1}", Path.GetFileName(call.SourceFile), call.SourceLineNumber));
                        }
                    }
                }
            }
            return stackTrace.ToString();
        }

        #endregion
    }
}
