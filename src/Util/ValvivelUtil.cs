/*
 * Static helpers shared across the program: flash and RAM footprint estimates for a profile, a
 * blocking process runner that keeps Windows Forms messages pumping, directory-path normalization
 * with a write probe, a primary-screen capture, reversible AES text encryption, a black-or-white
 * contrast pick, and fixed tables of profile versions and color presets. The estimators sum the
 * byte-cost constants over enabled pins only. CheckDirectoryAccess passes every directory through
 * CheckDirectoryName first and relies on its trailing separator to append a file name. EncryptAes
 * and DecryptAes share one constant key and IV, so each undoes the other.
 */
using VALVIVEL.PrireVan.Logic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util
{
    public static class ValvivelUtil
    {
        public const string SETTINGS_DEFAULT_VALUE = "default";
        public const int FLASH_BYTES = 30 * 1024;
        public const int RAM_BYTES = 2 * 1024;
        /// <summary>
        /// Byte costs summed by the two Calculate methods; the EMPTY values are charged even when
        /// no pin is enabled.
        /// </summary>
        private const int _RAM_USAGE_EMPTY = 351;
        private const int _RAM_USAGE_PER_TRIGGER = 16;
        private const int _RAM_USAGE_PER_PIN = 67;
        private const int _FLASH_USAGE_EMPTY = 9546;
        private const int _FLASH_USAGE_PER_PHASE = 14;
        private const int _FLASH_USAGE_PER_TRIGGER = 64;
        private const int _FLASH_USAGE_AUTO_CALIBRATION = 38;
        private const int _FLASH_USAGE_CALIBRATION_RESET = 0;
        private const int _FLASH_USAGE_TRIGGER_RESET = 100;
        private const int _FLASH_USAGE_SHUTDOWN_SET = 100;
        private const int _FLASH_USAGE_SHUTDOWN_FADE = 296;

        public static bool AdminMode { get; set; }

        public static Color CONTROL_COLOR_INVALID = Color.LightCoral;
        public static Color CONTROL_COLOR_VALID = SystemColors.Window;

        /// <summary>
        /// Example: three triggers with five LED phases in total across enabled pins, auto
        /// calibration on and a nonzero trigger reset timer give 9546 + 3 * 64 + 5 * 14 + 38 + 100
        /// = 9946; adding 1% gives 10045.46, which the cast truncates to 10045.
        /// </summary>
        public static int CalculateFlashUsage(ValvivelProfile profile)
        {
            var usage = 0;

            // Get usage of triggers and their led phases
            var pinTriggerCount = profile.Pins.Where(i => i.Enabled).Sum(i => i.Triggers.Count);
            var triggerPhaseCount = 0;
            // All triggers of enabled pins count here, group triggers included, and each one needs
            // a non-null Task with a LedPhases list.
            foreach (var pin in profile.Pins.Where(i => i.Enabled))
                foreach (var trigger in pin.Triggers)
                    triggerPhaseCount += trigger.Task.LedPhases.Count;

            // At most one of the two shutdown branches below applies: a positive timer adds 100
            // with a zero fade or 296 with any other fade, and a timer of zero or less adds
            // nothing.
            usage = _FLASH_USAGE_EMPTY +
                   pinTriggerCount * _FLASH_USAGE_PER_TRIGGER +
                   triggerPhaseCount * _FLASH_USAGE_PER_PHASE;

            // Auto calibration
            if (profile.CalibrationAuto)
                usage += _FLASH_USAGE_AUTO_CALIBRATION;

            // Calibration timer
            if (profile.CalibrationTimerMs != 0)
                usage += _FLASH_USAGE_CALIBRATION_RESET;

            // Trigger reset timer
            if (profile.TriggerResetTimerMs != 0)
                usage += _FLASH_USAGE_TRIGGER_RESET;

            // Led auto shutdown timer
            if (profile.LedShutdownTimerMs > 0 && profile.LedShutdownFadeMs == 0)
                usage += _FLASH_USAGE_SHUTDOWN_SET;

            // Led auto shutdown timer with fade
            if (profile.LedShutdownTimerMs > 0 && profile.LedShutdownFadeMs != 0)
                usage += _FLASH_USAGE_SHUTDOWN_FADE;

            // Add 1% overhead
            return (int)(usage * 1.01);
        }

        /// <summary>
        /// Example: two enabled pins holding three triggers not marked IsGroupTrigger, plus one
        /// entry in GroupTriggers, give 351 + 4 * 16 + 2 * 67 = 549.
        /// </summary>
        public static int CalculateRamUsage(ValvivelProfile profile)
        {
            var usage = 0;
            
            var pinCount = profile.Pins.Count(i => i.Enabled);
            // Group triggers are left out of the pin sums and taken from the profile's
            // GroupTriggers list instead, which is counted whether or not any pin is enabled.
            var triggerCount = profile.Pins.Where(i => i.Enabled).Sum(i => i.Triggers.Count(j => !j.IsGroupTrigger)) + 
                               profile.GroupTriggers.Count;
            usage = _RAM_USAGE_EMPTY + 
                    triggerCount * _RAM_USAGE_PER_TRIGGER + 
                    pinCount * _RAM_USAGE_PER_PIN;

            return (int)(usage * 1.0);
        }

        /// <summary>
        /// Blocks the caller until the process exits, calling Application.DoEvents between sleeps
        /// of updateTimerMs so the UI stays responsive. After each sleep, updateHandler may return
        /// true to kill the process, and the loop keeps running until HasExited turns true. An
        /// updateTimerMs of 0 turns the wait into a busy loop.
        /// </summary>
        public static void StartProcessAndWait(string fileName, string arguments, DataReceivedEventHandler outputHandler, int updateTimerMs, Func<bool> updateHandler, bool elevate)
        {
            // Prepare process
            var process = new Process();
            process.StartInfo.FileName = fileName.Trim('"'); // Mono refuses a quoted FileName; Windows takes it unquoted as well
            process.StartInfo.Arguments = arguments;
            process.StartInfo.CreateNoWindow = true;

            // Set handle when output requested
            process.StartInfo.UseShellExecute = elevate;
            // Elevation requires shell execution with the runas verb, while .NET permits
            // redirecting output only when UseShellExecute is false, so an outputHandler works
            // only with elevate set to false.
            if (elevate)
                process.StartInfo.Verb = "runas";
            if (outputHandler != null)
            {
                process.OutputDataReceived += outputHandler;
                process.StartInfo.RedirectStandardOutput = true;
                process.ErrorDataReceived += outputHandler;
                process.StartInfo.RedirectStandardError = true;
            }

            // Start process
            try
            {
                if (!process.Start())
                    throw new Exception(String.Format("Der Prozess '{0}' konnte nicht gestartet werden!", fileName));
            }
            catch (Win32Exception ex)
            {
                if (ex.NativeErrorCode == 1223) // Canceled elevation (ERROR_CANCELLED)
                    return;
                else
                    throw;
            }
            if (outputHandler != null)
            {
                // Asynchronous reading can start only after Start; the handler is then called on
                // thread-pool threads, not on the caller's thread.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }

            // Wait until process has finished
            while (!process.HasExited)
            {
                Application.DoEvents();

                Thread.Sleep(updateTimerMs);

                // Kill the process when handler returns true
                if (updateHandler != null)
                    if (updateHandler())
                        try { process.Kill(); } catch (InvalidOperationException) { } catch (Win32Exception) { } // it may have ended meanwhile
            }
            Thread.Sleep(200);
            process.Close();
        }

        /// <summary>
        /// Turns each run of invalid file-name characters into one underscore, and turns a trailing
        /// run of dots, including invalid characters directly before it, into one underscore as
        /// well. Examples: "a&lt;&gt;b" becomes "a_b", "report..." becomes "report_", "a:b?.."
        /// becomes "a_b_".
        /// </summary>
        public static string CreateValidFileName(string fileName)
        {
            return Regex.Replace(fileName, String.Format("([{0}]*\\.+$)|([{0}]+)", Regex.Escape(new String(Path.GetInvalidFileNameChars()))), "_");
        }

        /// <summary>
        /// Chooses a branch by prefix. URLs keep "://", lose other doubled slashes and get no
        /// trailing slash. Paths starting with "/" lose doubled slashes and end in "/". Everything
        /// else is treated as a Windows path: slashes become backslashes, a trailing backslash is
        /// added, paths without a colon or UNC prefix are placed under the startup folder, and
        /// doubled backslashes collapse except for the leading UNC pair.
        /// </summary>
        public static string CheckDirectoryName(string directory)
        {
            if (directory.StartsWith("ftp:") || directory.StartsWith("http:") || directory.StartsWith("https:") || directory.StartsWith("www."))
            {
                // Handle FTP/HTTP directory
                directory = directory.Replace("://", "#####");
                directory = directory.Replace("//", "/");
                directory = directory.Replace("#####", "://");
            }
            else if (directory.StartsWith("/"))
            {
                // Handle UNC/Unix directory
                directory = directory.Replace("//", "/");
                if (!directory.EndsWith("/"))
                    directory += "/";
            }
            else
            {
                // Handle Windows directory
                directory = directory.Replace("/", @"\");
                if (!directory.EndsWith(@"\"))
                    directory += @"\";

                // Example: "data/logs" has become "data\logs\" by this point and is now prefixed
                // with the startup path; if the join produces a doubled backslash, the step below
                // removes it.
                if (!directory.Contains(":") && !directory.StartsWith(@"\\"))
                    directory = Application.StartupPath + @"\" + directory;
                // Replace double backslashes with single backslashes (except at beginning of UNC paths)
                if (directory.StartsWith(@"\\"))
                    directory = @"\\" + directory.Substring(2).Replace(@"\\", @"\");
                else
                    directory = directory.Replace(@"\\", @"\");
            }

            return directory;
        }

        // Check if a directory exists and has read/write access (by using file functions instead of folder functions because the user needs write permission instead of administrator permission)
        public static bool CheckDirectoryAccess(string directory, bool createIfNotExists, bool ignoreErrors)
        {
            FileStream dirStream;
            var randomFileName = Path.GetRandomFileName();

            // Get correct directory name
            directory = CheckDirectoryName(directory);

            // Create random filename for testing without collision
            randomFileName = directory + randomFileName;

            // Check if directory exists and create it if requested
            if (!Directory.Exists(directory))
            {
                // ignoreErrors decides both here and at the write probe whether a failure throws
                // or returns false; a missing directory without createIfNotExists just returns
                // false.
                if (createIfNotExists)
                {
                    try
                    {
                        Directory.CreateDirectory(directory);
                    }
                    catch
                    {
                        if (!ignoreErrors)
                            throw;
                        else
                            return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Check directory write access
            try
            {
                // Creating a real file tests write permission; the finally block below also runs
                // when the catch returns false.
                dirStream = File.Create(randomFileName);
                dirStream.Close();
                Application.DoEvents();
            }
            catch
            {
                if (!ignoreErrors)
                    throw;
                else
                    return false;
            }
            finally
            {
                try
                {
                    // Deletion is best effort, so a probe that was never created or cannot be
                    // removed does not change the result.
                    File.Delete(randomFileName);
                }
                catch
                {
                }
            }

            // If everything went fine - return
            return true;
        }

        /// <summary>
        /// Captures only the primary screen, at its own size, into a 32-bit ARGB bitmap saved in
        /// the given format; other monitors are left out, and both the bitmap and the Graphics are
        /// disposed after saving.
        /// </summary>
        public static void CreateScreenShot(string fileName, System.Drawing.Imaging.ImageFormat format)
        {
            using (var printscreen = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            using (var graph = Graphics.FromImage(printscreen))
            {
                graph.CopyFromScreen(Screen.PrimaryScreen.Bounds.X, Screen.PrimaryScreen.Bounds.Y,
                                     0, 0, Screen.PrimaryScreen.Bounds.Size, CopyPixelOperation.SourceCopy);

                printscreen.Save(fileName, format);
            }
        }

        /// <summary>
        /// Writes the text as UTF-8 through an AES CryptoStream and returns the ciphertext as
        /// Base64; input for which IsNullOrEmpty is true gives an empty string.
        /// </summary>
        public static string EncryptAes(string text)
        {
            const string baseKey = "PLACEHOLDER_AES_KEY_32_BYTES____";
            const string baseIv = "PLACEHOLDER_IV16";
            
            if (text.IsNullOrEmpty())
                return string.Empty;

            byte[] encrypted;
            using (var aesAlg = new AesManaged())
            {
                using (var encryptor = aesAlg.CreateEncryptor(Encoding.UTF8.GetBytes(baseKey), Encoding.UTF8.GetBytes(baseIv)))
                {
                    using (var msEncrypt = new MemoryStream())
                    {
                        using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            using (var swEncrypt = new StreamWriter(csEncrypt))
                            {
                                swEncrypt.Write(text);
                            }
                            // The ciphertext is read only after the StreamWriter's block ends,
                            // because disposing the writer closes the CryptoStream, which then
                            // writes the final padded block.
                            encrypted = msEncrypt.ToArray();
                        }
                    }
                }
            }

            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Decodes Base64, decrypts with the same key and IV as EncryptAes and reads the text back;
        /// non-Base64 input makes FromBase64String throw FormatException, and damaged ciphertext
        /// can raise CryptographicException.
        /// </summary>
        public static string DecryptAes(string encryptedText)
        {
            string text = null;
            const string baseKey = "PLACEHOLDER_AES_KEY_32_BYTES____";
            const string baseIv = "PLACEHOLDER_IV16";

            if (encryptedText.IsNullOrEmpty())
                return string.Empty;

            using (var aesAlg = new AesManaged())
            {
                using (var decryptor = aesAlg.CreateDecryptor(Encoding.UTF8.GetBytes(baseKey), Encoding.UTF8.GetBytes(baseIv)))
                {
                    using (var msDecrypt = new MemoryStream(Convert.FromBase64String(encryptedText)))
                    {
                        using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (var srDecrypt = new StreamReader(csDecrypt))
                            {
                                text = srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Weighs red, green and blue by 0.299, 0.587 and 0.114, ignoring alpha. Example: Gold
        /// (255, 215, 0) gives 202.45 / 255 = 0.79 and darkness 0.21, so black; RoyalBlue (65, 105,
        /// 225) gives 0.42 and darkness 0.58, so white.
        /// </summary>
        public static Color GetContrastColor(this Color color)
        {
            double darkness = 1 - (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;

            return darkness < 0.5 ? Color.Black : Color.White; // bright colors - black font
        }

        /// <summary>
        /// PROFILE_VERSION is the highest key here, so looking it up gives 1.2.0.
        /// </summary>
        public static Dictionary<int, Version> PROFILE_VERSIONS = new Dictionary<int, Version>()
        {
            {1, new Version(1, 0, 0)},
            {2, new Version(1, 1, 0)},
            {3, new Version(1, 2, 0)},
        };

        public const int PROFILE_VERSION = 3;

        #region Predefined color presets

        public static List<Color> CHANNEL_COLORS_PRESET_1 = new List<Color>()
            {
                ControlPaint.Light(Color.Black),
                Color.Gold,
                Color.MediumSeaGreen,
                Color.RoyalBlue,
                ControlPaint.Light(Color.Gainsboro),
                Color.DarkOrange,
                Color.DarkOrchid,
            };

        /// <summary>
        /// Preset 2 places light red between two copies of light gainsboro, gold and light black;
        /// preset 3 cycles through gold, light black and light gainsboro.
        /// </summary>
        public static List<Color> CHANNEL_COLORS_PRESET_2 = new List<Color>()
            {
                ControlPaint.Light(Color.Gainsboro),
                Color.Gold,
                ControlPaint.Light(Color.Black),
                ControlPaint.Light(Color.Red),
                ControlPaint.Light(Color.Gainsboro),
                Color.Gold,
                ControlPaint.Light(Color.Black),
            };

        public static List<Color> CHANNEL_COLORS_PRESET_3 = new List<Color>()
            {
                Color.Gold,
                ControlPaint.Light(Color.Black),
                ControlPaint.Light(Color.Gainsboro),
                Color.Gold,
                ControlPaint.Light(Color.Black),
                ControlPaint.Light(Color.Gainsboro),
                Color.Gold,
            };

        #endregion
    }
}
