/*
 * Turns a profile into a generated C header of pin, trigger, task and phase tables, compiles the
 * bundled sketch with it through an external builder process, and uploads the resulting HEX file
 * to the board with avrdude. CompileSketch empties the temp folder, writes the header through
 * CreateConfigFile and reads the builder's output line by line. UploadSketch estimates the upload
 * time from the HEX file size, runs a timer that advances the percentage, and sorts avrdude's
 * output into errors, a switch to the verify step, or a verify result. The table builders share
 * _arduinoConfig: CreateTriggerAndTaskList must run first to fix the trigger order, the task rows
 * and the flat task list, and CreatePinTable must run before the task table that looks up pin
 * rows. Progress goes out through Started, Updated and Finished using one shared _progress object,
 * which the output handlers and the timer handler also change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.ErrorHandling;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Logic.Build
{
    /// <summary>
    /// Diese Klasse ist für das Kompilieren und Hochladen des VALVIVEL-Programm verantwortlich. 
    /// </summary>
    public class ValvivelBuilder
    {
        // **************************************************************************************************
        // * Template für die ValvivelConfig.h:
        // **************************************************************************************************
        private const string _CONFIG_TEMPLATE = @"#ifndef VALVIVEL_CONFIG_HEADER
#define VALVIVEL_CONFIG_HEADER

#include ""ValvivelSettings.h""

#ifdef ARDUINO
#include <avr/pgmspace.h>
#endif

#define VALVIVEL_ANALOG

// Kalibrierung des Handreglers:
#define CALIBRATION_RESET_MS     {CalibrationResetMs}
#define CALIBRATION_INIT_VALUE   {CalibrationAutoMinValue}
#define FIXED_MIN_INPUT_VALUE    {CalibrationManualMinValue}
#define FIXED_MAX_INPUT_VALUE    {CalibrationManualMaxValue}

// Timer für den Trigger-Reset:
#define TRIGGER_RESET_MS         {TriggerResetTimerMs}

// Timer für den LED-Shutdown:
#define LED_SHUTDOWN_MS          {LedShutdownTimerMs}
#define LED_SHUTDOWN_FADE_MS     {LedShutdownFadeMs}

// Verwendete Pins/Trigger/Tasks:
#define PIN_COUNT     {PinCount}
#define TRIGGER_COUNT {TriggerCount}
#define TASK_COUNT    {TaskCount}

// Frequenz für das Dimmen per SoftPWM in Hertz:
#define SOFT_PWM_FREQUENCY_HZ    {SoftPwmFrequencyHz}

// Sensibilität für Spannungsabfall beim InputValue in ms:
#define INPUT_VALUE_SENSIBILITY  {InputValueSensibilityMs}


// **************************************************************************************************
// * Pin-Tabelle:
// **************************************************************************************************
#ifdef VALVIVEL_ARDUINO
const unsigned char __pinIDs [] PROGMEM = 
#else
const unsigned char __pinIDs [] = 
#endif
{
  //      PinID
  // ----------
{PinTable}};


// **************************************************************************************************
// * Trigger-Tabellen:
// **************************************************************************************************
#ifdef VALVIVEL_ARDUINO
const unsigned char __trigger1Byte [] PROGMEM = 
#else
const unsigned char __trigger1Byte [] = 
#endif
{
  //       Type  InputValue     TaskRow       Tasks     Options
  // ----------  ----------  ----------  ----------  ----------
{TriggerTable1Byte}};
#ifdef VALVIVEL_ARDUINO
const unsigned long __trigger4Byte [] PROGMEM = 
#else
const unsigned long __trigger4Byte [] = 
#endif
{
  //   DelayMs1    DelayMs2       OnMs1       OnMs2      OffMs1      OffMs2
  // ----------  ----------  ----------  ----------  ----------  ----------
{TriggerTable4Byte}};


// **************************************************************************************************
// * Task-Tabellen:
// **************************************************************************************************
#ifdef VALVIVEL_ARDUINO
const unsigned char __task1Byte [] PROGMEM = 
#else
const unsigned char __task1Byte [] = 
#endif
{
  //     PinRow      TaskID     Options   MinLoops1   MinLoops2   MaxLoops1   MaxLoops2
  // ----------  ----------  ----------  ----------  ----------  ----------  ----------
{TaskTable1Byte}};
#ifdef VALVIVEL_ARDUINO
const unsigned short __task2Byte [] PROGMEM = 
#else
const unsigned short __task2Byte [] = 
#endif
{
  //   PhaseRow      Phases
  // ----------  ----------
{TaskTable2Byte}};
#ifdef VALVIVEL_ARDUINO
const unsigned long __task4Byte [] PROGMEM = 
#else
const unsigned long __task4Byte [] = 
#endif
{
  //  MinDurMs1   MinDurMs2   MaxDurMs1   MaxDurMs2
  // ----------  ----------  ----------  ----------
{TaskTable4Byte}};


// **************************************************************************************************
// * Phasen-Tabellen:
// **************************************************************************************************
#ifdef VALVIVEL_ARDUINO
const unsigned char __phase1Byte [] PROGMEM = 
#else
const unsigned char __phase1Byte [] = 
#endif
{
  //    Bright1     Bright2     Bright3     Bright4     Options
  // ----------  ----------  ----------  ----------  ----------
{PhaseTable1Byte}};
#ifdef VALVIVEL_ARDUINO
const unsigned long __phase4Byte [] PROGMEM = 
#else
const unsigned long __phase4Byte [] =
#endif
{
  //     DurMs1      DurMs2
  // ----------  ----------
{PhaseTable4Byte}};

#endif
";

        /// <summary>
        /// Profile whose settings, pins, triggers and group triggers feed every generated table;
        /// set once in the constructor.
        /// </summary>
        private ValvivelProfile _profile;
        /// <summary>
        /// Rebuilt from _profile on each CreateTriggerAndTaskList call; it holds the ordered
        /// trigger rows, the flat task list and the pin-ID-to-row map that the table builders read.
        /// </summary>
        private ValvivelArduinoConfig _arduinoConfig = null;
        /// <summary>
        /// Progress of the step that is running. It is replaced at the start of each compile,
        /// upload and verify step, and the output handlers and the timer handler read and change it
        /// between those points.
        /// </summary>
        private ValvivelBuildProgress _progress;
        /// <summary>
        /// Ticks while avrdude runs and adds one percent per tick; its interval is set from the
        /// estimated time, so 100 ticks span roughly that estimate.
        /// </summary>
        private System.Timers.Timer _uploadProgressTimer;
        /// <summary>
        /// Upload stopwatch kept as a field because ProcessUploadOutput stops it and starts a new
        /// one when the verify step begins, so each step reports its own duration.
        /// </summary>
        private Stopwatch _timer;
        /// <summary>
        /// Polled through the cancel callback passed to StartProcessAndWait; set by Cancel and by
        /// ProcessUploadOutput on an unknown line, and reset at the start of each compile and
        /// upload.
        /// </summary>
        private bool _cancel = false;
        private float _uploadTimeOverheadMs = 1700;                 // Zeit für das Flashen und Resetten des Arduinos
        /// <summary>
        /// Estimated upload time including the overhead; computed in UploadSketch and reused to
        /// size the timer interval for the verify step.
        /// </summary>
        private float _uploadTimeMs;
        private string _buildBaseDirectory = string.Empty;          // Base-Verzeichnis für den Upload-Prozess
        private string _buildTempDirectory = string.Empty;          // Temp-Verzeichnis für den Upload-Prozess
        private string _buildToolsDirectory = string.Empty;         // Tools-Verzeichnis für den Upload-Prozess
        private string _buildAvrDirectory = string.Empty;           // AVR-Tools-Verzeichnis für den Upload-Prozess
        private string _buildHexFileName = string.Empty;            // HEX-Filename für den Upload-Prozess
        private string _sketchBaseDirectory = string.Empty;         // Base-Verzeichnis für das VALVIVEL-Arduino-Sketch
        private string _sketchFileName = string.Empty;              // Filename für das VALVIVEL-Arduino-Sketch
        private string _sketchConfigFileName = string.Empty;        // Filename für die Konfigurationsdatei des VALVIVEL-Arduino-Sketches

        /// <summary>
        /// Errors are cleared at the start of each compile and upload, so lines left over from a
        /// failed run do not make the next one fail.
        /// </summary>
        private List<string> _errors = new List<string>();

        // Diese Kultur muss verwendet werden, damit bei Kommazahlen auch wirklich der Punkt verwendet wird:
        private readonly CultureInfo _culture = CultureInfo.GetCultureInfo("en-US");

        // Dies ist das erwartete Ergebnisses des avrDude-Upload-Prozesses. Stimmt die Ausgabe nicht, 
        // muss von einem Fehler ausgegangen werden:
        private List<string> _uploadExpectedLineContents = new List<string>()
        {
            "avrdude.exe: AVR device initialized and ready",
            "Reading | #",
            "avrdude.exe: Device signature",
            "avrdude.exe: reading input file",
            "avrdude.exe: writing flash",
            "Writing | #",
            "bytes of flash written",
            "avrdude.exe: safemode: Fuses OK",
            "avrdude.exe done.  Thank you.",
            "avrdude.exe: verifying flash memory",
            "avrdude.exe: load data flash data",
            "avrdude.exe: input file",
            "avrdude.exe: reading on-chip flash data",
            "avrdude.exe: verifying ...",
            "avrdude.exe: verification error",
            "bytes of flash verified",
            " != "
        };

        /// <summary>
        /// Erstellt eine neue ValvivelBuilder-Instanz.
        /// </summary>
        /// <param name="profile">Profile, das gebaut oder hochgeladen werden soll.</param>
        public ValvivelBuilder(ValvivelProfile profile)
        {
            _profile = profile;
            // The timer is created once and reused for every upload; only its interval and enabled
            // state change per run.
            _uploadProgressTimer = new System.Timers.Timer();
            _uploadProgressTimer.Elapsed += _uploadProgressTimer_Elapsed;

            // All build paths hang off the application's startup folder: tools under Build\Tools,
            // the sketch under Build\VALVIVEL and compiler output under Build\Temp.
            _buildBaseDirectory = Path.Combine(Application.StartupPath, "Build");
            _buildTempDirectory = Path.Combine(_buildBaseDirectory, "Temp");
            _buildToolsDirectory = Path.Combine(_buildBaseDirectory, "Tools");
            _buildAvrDirectory = Path.Combine(_buildToolsDirectory, "hardware\\tools\\avr");
            // UploadSketch reads this path, so it only works after a compile has put the HEX file
            // into the temp folder.
            _buildHexFileName = Path.Combine(_buildBaseDirectory, "Temp\\Valvivel.ino.hex");
            _sketchBaseDirectory = Path.Combine(_buildBaseDirectory, "VALVIVEL");
            _sketchFileName = Path.Combine(_sketchBaseDirectory, "VALVIVEL.ino");
            // CreateConfigFile overwrites this header next to the sketch before every compile.
            _sketchConfigFileName = Path.Combine(_sketchBaseDirectory, "ValvivelConfig.h");
        }

        /// <summary>
        /// Wird ausgelöst, wenn der Build- bzw. Upload-Prozess gestartet wird.
        /// </summary>
        public event EventHandler<ValvivelBuildProgress> Started;

        /// <summary>
        /// Wird ausgelöst, wenn sich der Build- bzw. Upload-Prozess ändert.
        /// </summary>
        public event EventHandler<ValvivelBuildProgress> Updated;

        /// <summary>
        /// Wird ausgelöst, wenn der Build- bzw. Upload-Prozess beendet wurde.
        /// </summary>
        public event EventHandler<ValvivelBuildProgress> Finished;

        /// <summary>
        /// Baut das VALVIVEL-Arduino-Sketch ohne Upload und platziert die HEX-Datei im Ordner "PrireVan/Build/Temp".
        /// </summary>
        public void CompileSketch()
        {
            string processArguments;
            string commandString = string.Empty;
            string resultString;
            // A local stopwatch is enough here because the compile reports a single step, unlike
            // the upload, which hands over to a verify step.
            Stopwatch timer = Stopwatch.StartNew();

            try
            {
                // Resetting the cancel flag before Started keeps a cancel request from an earlier
                // run from ending this one at once.
                _cancel = false;
                _errors.Clear();
                _progress = new ValvivelBuildProgress(ValvivelBuildStep.Compile);
                Started.Raise(this, _progress);

                // Temp-Verzeichnis löschen (und neu anlegen)
                CleanUp();
                // CleanUp first removes the temp folder with any HEX file left by an earlier
                // build; this loop then recreates it and waits in 100 ms steps until the folder is
                // seen to exist, so the builder has its build path.
                while (!Directory.Exists(_buildTempDirectory))
                {
                    Directory.CreateDirectory(_buildTempDirectory);
                    System.Threading.Thread.Sleep(100);
                }

                // Zuerst die Konfigurationsdatei erstellen:
                CreateConfigFile();

                // Konfiguration des Build-Prozesses:
                commandString = string.Format(@"""{0}\arduino-builder.exe""", _buildToolsDirectory);
                // The builder gets hardware and tools folders from the bundled Tools tree,
                // hardware and libraries from the Build folder, writes its output into the temp
                // folder and compiles the sketch file; machine logging is what lets
                // ProcessCompileOutput find progress lines.
                processArguments = string.Format(
                    "-compile " +
                    "-logger=machine " +
                    "-hardware \"{0}\\hardware\" " +
                    "-hardware \"{1}\\hardware\" " +
                    "-tools \"{0}\\tools-builder\" " +
                    "-tools \"{0}\\hardware\\tools\\avr\" " +
                    "-libraries \"{1}\\Libraries\" " +
                    "-fqbn=breadboard:avr:atmega328bb " +
                    "-ide-version=10608 " +
                    "-build-path \"{2}\" " +
                    "-warnings=none " +
                    "-prefs=build.warn_data_percentage=75 " +
                    "\"{3}\"", _buildToolsDirectory, _buildBaseDirectory, _buildTempDirectory, _sketchFileName);

                // Prozess starten:
                ValvivelUtil.StartProcessAndWait(commandString, processArguments, ProcessCompileOutput, 0, () => { return _cancel; }, false);

                // Gab es Fehler?            
                if (_errors.Count > 0)
                {
                    // Every non-empty line that was not a progress line counts as an error, so all
                    // collected lines go into the exception text and the catch below turns it into
                    // an Error status with that exception attached.
                    resultString = ValvivelMultiLanguage.Translate("An unknown error occured while converting the profile to the VALVIVEL program:") + Environment.NewLine + Environment.NewLine;
                    foreach (var line in _errors)
                        resultString += string.Format("{0}{1}", line, Environment.NewLine);

                    throw new Exception(resultString);
                }
                else
                {
                    // With no error lines, the cancel flag alone decides between Cancelled and
                    // Success.
                    if (_cancel) _progress.Status = ValvivelBuildStatus.Cancelled;
                    else _progress.Status = ValvivelBuildStatus.Success;
                }
            }
            catch (Exception exception)
            {
                // Failures from any step of the try block end here, including a failed header
                // write or CleanUp, and are reported with the exception and a translated header
                // and text.
                _progress.Status = ValvivelBuildStatus.Error;
                _progress.Error = new ValvivelErrorContext()
                {
                    Exception = exception,
                    Header = ValvivelMultiLanguage.Translate("Conversion failed!"),
                    Text = ValvivelMultiLanguage.Translate("An unknown error occured while converting the profile to the VALVIVEL program. Please click the 'Details' button below for further information.")
                };
            }
            finally
            {
                // The finally raises Finished in every case, with the duration covering the whole
                // compile including cleanup and header generation.
                timer.Stop();
                _progress.DurationMs = timer.ElapsedMilliseconds;
                Finished.Raise(this, _progress);
            }
        }

        /// <summary>
        /// Handles one line of builder output: lines containing the progress marker update the
        /// percentage and raise Updated, every other non-empty line is stored in _errors.
        /// </summary>
        private void ProcessCompileOutput(object process, DataReceivedEventArgs data)
        {
            const string PROGRESS_TEXT = "===info";

            // Null or empty lines are skipped; DataReceivedEventArgs.Data is null when the output
            // stream ends.
            if (!data.Data.IsNullOrEmpty())
            {
                if (data.Data.Contains(PROGRESS_TEXT))
                {
                    // Takes the text from index 28 on, strips square brackets and spaces and
                    // parses it with the en-US culture so a decimal point is read as such, then
                    // truncates; for example a remainder of "[42.5]" gives 42.
                    _progress.ProgressPercent = (int)float.Parse(data.Data.Substring(28).Replace("[", "").Replace("]", "").Trim(), _culture);
                    Updated.Raise(this, _progress);
                }
                else
                {
                    // Alle Zeilen, die nicht dem erwarteten Ergebnis entsprechen, werden als Fehlerhaft interpretiert:
                    _errors.Add(data.Data);
                }

                Debug.Print(data.Data);
            }
        }

        /// <summary>
        /// Verbindet sich mit einem Arduino und lädt das zuvor gebaute Programm hoch.
        /// </summary>
        /// <param name="comPort">COM-Port zu welchem der VALVIVEL verbunden ist.</param>
        /// <param name="baudRate">BAUD-Rate der Verbindung zum VALVIVEL.</param>
        /// <param name="verify">Bestimmt, ob der Upload gegen geprüft werden soll.</param>
        public void UploadSketch(string comPort, int baudRate, bool verify)
        {
            string processArguments;
            string commandString = string.Empty;
            string resultString;
            float writtenBytes = 0;

            try
            {
                // Started from scratch per upload; the verify step later replaces it with a new
                // stopwatch.
                _timer = Stopwatch.StartNew();
                _cancel = false;
                _errors.Clear();
                _progress = new ValvivelBuildProgress(ValvivelBuildStep.Upload);

                Started.Raise(this, _progress);

                // The byte count is estimated as the HEX file length divided by 2.75. If no
                // compile produced the file, FileInfo.Length throws FileNotFoundException, which
                // the catch reports as an upload failure with an empty ErrorMessage.
                writtenBytes = new FileInfo(_buildHexFileName).Length / 2.75f;

                // Berechnung der Upload-Zeit:
                _uploadTimeMs = (writtenBytes / 2000 * 1000) + _uploadTimeOverheadMs;
                // Example: a 27500-byte HEX file gives 10000 bytes, 10000 / 2000 * 1000 = 5000 ms
                // plus the 1700 ms overhead is 6700 ms, so the timer ticks every 67 ms and its 100
                // one-percent steps take about that long; the overhead keeps this interval above
                // zero.
                _uploadProgressTimer.Interval = (int)(_uploadTimeMs / 100);
                _uploadProgressTimer.Enabled = true;
                _uploadProgressTimer.Start();

                // Konfiguration des Build-Prozesses:
                commandString = string.Format(@"""{0}\bin\avrdude.exe""", _buildAvrDirectory);
                // The -V option is added only when verify is false, so avrdude verifies the
                // written flash by default; the port, the baud rate and the HEX file from the
                // compile step are passed in.
                processArguments = string.Format(@"-C""{0}\etc\avrdude.conf"" {1}-patmega328p -carduino -P{2} -b{3} -D -Uflash:w:""{4}"":i", _buildAvrDirectory, verify ? string.Empty : "-V ", comPort, baudRate, _buildHexFileName);

                // Prozess starten:
                ValvivelUtil.StartProcessAndWait(commandString, processArguments, ProcessUploadOutput, 0, () => { return _cancel; }, false);

                // Gab es Fehler?            
                if (_errors.Count > 0)
                {
                    // Unknown avrdude lines were collected and also set _cancel; they are joined
                    // into the message, and CreateException stores them again as one
                    // comma-separated text for the error context.
                    resultString = ValvivelMultiLanguage.Translate("The upload to the VALVIVEL failed. Please make sure you have selected the correct COM port, check the serial connection to the VALVIVEL, replug the USB cable, and try again. Error details:") + Environment.NewLine + Environment.NewLine;
                    foreach (var line in _errors)
                        resultString += string.Format("{0}{1}", line, Environment.NewLine);

                    throw CreateException(resultString, _errors);
                }
                else
                {
                    // Success replaces only a Running status, so a status already set by
                    // ProcessUploadOutput, such as Error after a verification error line, is kept.
                    if (_cancel) _progress.Status = ValvivelBuildStatus.Cancelled;
                    else if (_progress.Status == ValvivelBuildStatus.Running) _progress.Status = ValvivelBuildStatus.Success;
                }
            }
            catch (Exception exception)
            {
                // ErrorMessage comes from the ErrorText entry that CreateException adds; any other
                // exception, for example from a missing HEX file, leaves it empty.
                _progress.Status = ValvivelBuildStatus.Error;
                _progress.Error = new ValvivelErrorContext()
                {
                    Exception = exception,
                    ErrorMessage = exception.Data.Contains("ErrorText") ? exception.Data["ErrorText"].ToString() : string.Empty,
                    Header = ValvivelMultiLanguage.Translate("Upload failed!"),
                    Text = ValvivelMultiLanguage.Translate("An unknown error occured while uploading the program to the VALVIVEL. Please click the 'Details' button below for further information.")
                };
            }
            finally
            {
                // Stops the timer and raises Finished for whichever progress object is current;
                // after the write summary line that is the verify step's object, since the upload
                // step already got its own Finished.
                _uploadProgressTimer.Enabled = false;
                _timer.Stop();
                _progress.DurationMs = _timer.ElapsedMilliseconds;
                Finished.Raise(this, _progress);
            }
        }

        /// <summary>
        /// Builds the exception thrown for upload errors: the message carries the readable text,
        /// and Data["ErrorText"] gets the error lines joined with commas, so lines "a" and "b" give
        /// "a,b". With a null or empty list the entry is not added at all.
        /// </summary>
        private Exception CreateException(string message, List<string> errors)
        {
            Exception result = new Exception(message);
            string allErrors = string.Empty;

            if (errors != null && errors.Count > 0)
            {
                foreach (string error in errors)
                    allErrors += string.Format("{0}{1}", allErrors.IsNullOrEmpty() ? string.Empty : ",", error);
                result.Data.Add("ErrorText", allErrors);
            }

            return result;
        }

        /// <summary>
        /// Sorts each avrdude output line: one that contains none of the expected fragments is an
        /// error, while known lines can end the upload step, start the verify step or set the
        /// verify result.
        /// </summary>
        private void ProcessUploadOutput(object process, DataReceivedEventArgs data)
        {
            if (!data.Data.IsNullOrEmpty())
            {
                // Alle Zeilen, die nicht dem erwarteten Ergebnis entsprechen, werden als Fehlerhaft interpretiert:
                if ((from i in _uploadExpectedLineContents where data.Data.Contains(i) select i).Count() == 0)
                {
                    _errors.Add(data.Data);
                    _cancel = true;
                }
                else
                {
                    // The write summary ends the upload step: it is reported as finished with
                    // Success and its own duration, then a new Verify progress with a fresh
                    // stopwatch is started so the same timer drives the verify percentage.
                    if (data.Data.Contains("bytes of flash written"))
                    {
                        _progress.Status = ValvivelBuildStatus.Success;
                        _uploadProgressTimer.Enabled = false;
                        _timer.Stop();
                        _progress.DurationMs = _timer.ElapsedMilliseconds;
                        Finished.Raise(this, _progress);

                        // Nach dem Upload-Prozess beginnt noch der verify-Prozess:
                        _timer = Stopwatch.StartNew();
                        _progress = new ValvivelBuildProgress(ValvivelBuildStep.Verify);

                        // Die Timer-Weite für den verify-Prozess wird aus der Upload-Zeit ohne Overhead abgeleitet:
                        _uploadProgressTimer.Interval = Math.Max(1, (int)((_uploadTimeMs - _uploadTimeOverheadMs) * 0.85f / 100)); // ab 1 ms, sonst wirft der Timer bei kleinen Programmen
                        _uploadProgressTimer.Enabled = true;
                        Started.Raise(this, _progress);

                    }
                    else if (data.Data.Contains("bytes of flash verified"))
                    {
                        // Only marks success; Finished for the verify step is raised by the
                        // finally in UploadSketch.
                        _progress.Status = ValvivelBuildStatus.Success;
                    }
                    else if (data.Data.Contains("verification error"))
                    {
                        // Upload schlug fehl:
                        _progress.Status = ValvivelBuildStatus.Error;
                        // The verification error line is in the expected list, so it neither goes
                        // into _errors nor throws; the error is recorded here and survives because
                        // UploadSketch replaces only a Running status.
                        _progress.Error = new ValvivelErrorContext()
                        {
                            ErrorMessage = data.Data,
                            Header = ValvivelMultiLanguage.Translate("Verify failed!"),
                            Text = ValvivelMultiLanguage.Translate("An unknown error occured while uploading the program to the VALVIVEL. Please click the 'Details' button below for further information.")
                        };
                    }
                }

                Debug.Print(data.Data);
            }
        }

        /// <summary>
        /// Runs on every timer tick; the percentage is an estimate from elapsed time rather than
        /// measured progress and stops at 100 if the process takes longer. No SynchronizingObject
        /// is set, so Updated can fire on a thread-pool thread here.
        /// </summary>
        private void _uploadProgressTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Wenn der Timer abgelaufen ist, ist der Upload-Vorgang immer noch nicht abgeschlossen...
            if (_progress.ProgressPercent < 100) _progress.ProgressPercent += 1;
            Updated.Raise(this, _progress);
        }

        /// <summary>
        /// Erstellt anhand der ValvivelSettings.h sowie dem _CONFIG_TEMPLATE die ValvivelConfig.h Datei, die im VALVIVEL-Arduino-Sketch verwendet wird.
        /// </summary>
        private void CreateConfigFile()
        {
            // Werte der einzelnen Konfigurationsparameter ersetzen:
            string config = _CONFIG_TEMPLATE;

            // Kalibrierung:
            if (_profile.CalibrationAuto)
            {
                // Only one calibration mode is filled in: with automatic calibration the fixed
                // minimum and maximum become 0, otherwise the automatic start value becomes 0.
                config = config.Replace("{CalibrationAutoMinValue}", _profile.CalibrationAutoMinValue.ToString());
                config = config.Replace("{CalibrationManualMinValue}", "0");
                config = config.Replace("{CalibrationManualMaxValue}", "0");
            }
            else
            {
                config = config.Replace("{CalibrationAutoMinValue}", "0");
                config = config.Replace("{CalibrationManualMinValue}", _profile.CalibrationManualMinValue.ToString());
                config = config.Replace("{CalibrationManualMaxValue}", _profile.CalibrationManualMaxValue.ToString());
            }

            // Each placeholder is swapped by plain text search, so every {Name} token in the
            // template needs a matching Replace call or it stays in the header unchanged. The
            // {CalibrationResetMs} token takes the profile's CalibrationTimerMs value.
            config = config.Replace("{TriggerResetTimerMs}", _profile.TriggerResetTimerMs.ToString());
            config = config.Replace("{LedShutdownTimerMs}", _profile.LedShutdownTimerMs.ToString());
            config = config.Replace("{LedShutdownFadeMs}", _profile.LedShutdownFadeMs.ToString());
            config = config.Replace("{CalibrationResetMs}", _profile.CalibrationTimerMs.ToString());
            config = config.Replace("{SoftPwmFrequencyHz}", _profile.SoftPwmFrequencyHz.ToString());
            config = config.Replace("{InputValueSensibilityMs}", _profile.InputValueSensibilityMs.ToString());

            // Tabelle:
            config = config.Replace("{PinCount}", _profile.Pins.Count(i => i.Enabled).ToString());

            // The trigger and task lists must exist before the counts and tables below; TaskCount
            // is the sum of the tasks over all triggers, which equals the length of the flat task
            // list built there.
            CreateTriggerAndTaskList();
            config = config.Replace("{TriggerCount}", _arduinoConfig.Triggers.Count.ToString());
            config = config.Replace("{TaskCount}", _arduinoConfig.Triggers.Sum(i => i.Tasks.Count).ToString());
            // The pin table also fills the pin-ID-to-row map, so it has to run before
            // CreateTaskTable1Byte, which looks rows up in it. The remaining tables link up by
            // row: triggers point into tasks, tasks into pins and phases.
            config = config.Replace("{PinTable}", CreatePinTable());
            config = config.Replace("{TriggerTable1Byte}", CreateTriggerTable1Byte());
            config = config.Replace("{TriggerTable4Byte}", CreateTriggerTable4Byte());
            config = config.Replace("{TaskTable1Byte}", CreateTaskTable1Byte());
            config = config.Replace("{TaskTable2Byte}", CreateTaskTable2Byte());
            config = config.Replace("{TaskTable4Byte}", CreateTaskTable4Byte());
            config = config.Replace("{PhaseTable1Byte}", CreatePhaseTable1Byte());
            config = config.Replace("{PhaseTable4Byte}", CreatePhaseTable4Byte());

            // Konfigurationsdatei neu erstellen:
            File.WriteAllText(_sketchConfigFileName, config);
        }

        /// <summary>
        /// Fixes the order of the trigger rows and flattens their tasks. Group triggers used by an
        /// enabled pin come first, in profile order; then each enabled pin's own triggers are
        /// placed relative to the group triggers on that pin, or appended if the pin has none.
        /// </summary>
        private void CreateTriggerAndTaskList()
        {
            List<ValvivelTrigger> groupTriggers = null;
            ValvivelArduinoTrigger groupArduinoTrigger = null;
            int newTriggerPosition = -1;
            int firstTaskRow = 0;

            // Rebuilt from the profile on each call instead of added to, so running a compile and
            // SaveTriggerOrder one after the other does not pile up trigger rows.
            _arduinoConfig = new ValvivelArduinoConfig(_profile);

            // Zuerst die GroupTrigger von den GroupActions holen, die von einem Pin verwendet werden:
            foreach (ValvivelGroupTrigger groupTrigger in _profile.GroupTriggers.Where(i => _profile.Pins.Any(j => j.Enabled && j.Triggers.Any(k => k.ID == i.Trigger.ID))))
            {
                // Position -1 appends. InsertTrigger skips a group trigger that is already listed,
                // so each group trigger gets one row however many pins use it.
                InsertTrigger(groupTrigger.Trigger, groupTrigger.Label, 0, -1);
            }

            // Danach die übrigen (Pin-) Trigger behandeln:
            foreach (ValvivelPin pin in _profile.Pins.Where(i => i.Enabled && i.Triggers.Count > 0))
            {
                // Liste mit den Grouptrigger erstellen, die vom Pin verwendet werden:
                groupTriggers = pin.Triggers.Where(i => i.IsGroupTrigger).ToList();

                // Each non-group trigger becomes its own row with a single task for this pin.
                foreach (ValvivelTrigger trigger in pin.Triggers.Where(i => !i.IsGroupTrigger))
                {
                    // Position im Array bestimmen (je weiter unten, umso später kommt er dran):
                    newTriggerPosition = -1;

                    // A trigger below a group trigger in the pin's list goes that many rows after
                    // the group's row; one above it goes at the group's row, ahead of it. Example:
                    // a group at row 1 with Position 2 and a trigger with Position 4 give row 3; a
                    // trigger with Position 0 gives row 1. With several groups, a below-placement
                    // replaces the current choice only if that choice is at or before this group's
                    // row, and an above-placement only if the choice is after it.
                    foreach (ValvivelTrigger groupTrigger in groupTriggers)
                    {
                        // The group's row is looked up fresh for each trigger because earlier
                        // inserts shift rows.
                        groupArduinoTrigger = _arduinoConfig.Triggers.FirstOrDefault(i => i.Trigger.ID == groupTrigger.ID);

                        if (trigger.Position > groupTrigger.Position)
                        {
                            // Normal- (bzw. Warte-)Trigger ist unterhalb vom GroupTrigger.
                            // Dieser Trigger wird dann immer nach diesem GroupTrigger eingefügt:
                            if (newTriggerPosition == -1 || newTriggerPosition <= _arduinoConfig.Triggers.IndexOf(groupArduinoTrigger))
                                newTriggerPosition = _arduinoConfig.Triggers.IndexOf(groupArduinoTrigger) + (trigger.Position - groupTrigger.Position);
                        }
                        else
                        {
                            // Normal- (bzw. Warte-)Trigger ist oberhalb vom GroupTrigger:
                            // Dieser Trigger wird immer vor dem GroupTrigger eingefügt:
                            if (newTriggerPosition == -1 || newTriggerPosition > _arduinoConfig.Triggers.IndexOf(groupArduinoTrigger))
                                newTriggerPosition = _arduinoConfig.Triggers.IndexOf(groupArduinoTrigger);
                        }
                    }

                    // A computed position past the end of the list is clamped by InsertTrigger,
                    // and -1 appends.
                    InsertTrigger(trigger, trigger.Task.Label, pin.PinID, newTriggerPosition); // --> ungeachtet, ob TaskID = 0
                }
            }

            // FirstTasksRow ermitteln:
            foreach (ValvivelArduinoTrigger trigger in _arduinoConfig.Triggers)
            {
                // Tasks take consecutive rows in trigger order; for triggers with 1, 3 and 2 tasks
                // the first rows are 0, 1 and 4. The flat Tasks list is filled in the same order,
                // so those rows match the task tables.
                trigger.FirstTaskRow = firstTaskRow;
                firstTaskRow += trigger.Tasks.Count;

                foreach (var arduinoTask in trigger.Tasks)
                    _arduinoConfig.Tasks.Add(arduinoTask);
            }
        }

        /// <summary>
        /// Fügt ein Trigger an einer bestimmten Position in "_arduinoConfig.Triggers" ein.
        /// </summary>
        /// <param name="trigger">Trigger, der hinzugefügt werden soll.</param>
        /// <param name="triggerLabel">Name/Label des Triggers, der hinzugefügt werden soll.</param>
        /// <param name="pinID">PinID des Pins, an dem der Task ausgelöst werden soll.</param>
        /// <param name="position">Position in der internen ArduinoTrigger-Liste, an der der (Group-)Trigger eingefügt werden soll (-1 = am Ende).</param>
        private void InsertTrigger(ValvivelTrigger trigger, string triggerLabel, int pinID, int position = -1)
        {
            ValvivelArduinoTask arduinoTask = null;
            ValvivelArduinoTrigger arduinoTrigger = null;

            // Positions past the end are clamped to the count, where List.Insert appends instead
            // of throwing.
            if (position > _arduinoConfig.Triggers.Count) position = _arduinoConfig.Triggers.Count;

            if (!trigger.IsGroupTrigger)
            {
                // Normaler Trigger:
                arduinoTask = new ValvivelArduinoTask() { Task = trigger.Task, PinID = pinID };
                // A normal trigger always gets a new row with exactly one task, bound to the given
                // pin.
                arduinoTrigger = new ValvivelArduinoTrigger() { Label = triggerLabel, Trigger = trigger, Tasks = new List<ValvivelArduinoTask>() { arduinoTask } };

                if (position < 0) _arduinoConfig.Triggers.Add(arduinoTrigger);
                else _arduinoConfig.Triggers.Insert(position, arduinoTrigger);
            }
            else
            {
                // GroupTrigger:
                if (!_arduinoConfig.Triggers.Any(i => i.Trigger.ID == trigger.ID))
                {
                    // Noch nicht vorhanden --> jetzt anlegen:
                    arduinoTrigger = new ValvivelArduinoTrigger() { Label = triggerLabel, Trigger = trigger, Tasks = new List<ValvivelArduinoTask>() };

                    // A group trigger gets one task for every occurrence of its ID on an enabled
                    // pin, so one row can drive several pins; the pinID argument is not used in
                    // this branch.
                    foreach (ValvivelPin pin in _arduinoConfig.Profile.Pins.Where(i => i.Enabled))
                    {
                        // Bei allen Pins, die diesen GroupTrigger enthalten, muss ein Task angelegt werden:
                        foreach (ValvivelTrigger pinTrigger in pin.Triggers.Where(j => j.ID == trigger.ID))
                            arduinoTrigger.Tasks.Add(new ValvivelArduinoTask() { Task = pinTrigger.Task, PinID = pin.PinID });
                    }

                    if (position < 0) _arduinoConfig.Triggers.Add(arduinoTrigger);
                    else _arduinoConfig.Triggers.Insert(position, arduinoTrigger);
                }
            }
        }

        /// <summary>
        /// Writes one row per enabled pin and records each pin ID's row in _arduinoConfig.Pins, so
        /// enabled pins 5, 9 and 3 become rows 0, 1 and 2; Dictionary.Add throws if the same pin ID
        /// shows up twice.
        /// </summary>
        private string CreatePinTable()
        {
            string result = string.Empty;

            foreach (ValvivelPin pin in _arduinoConfig.Profile.Pins.Where(j => j.Enabled))
            {
                _arduinoConfig.Pins.Add(pin.PinID, _arduinoConfig.Pins.Count);
                // The first column is padded to 15 and later ones to 11 characters here and in all
                // tables, so values line up under the column headers in the template.
                result += string.Format("{0},{1}", pin.PinID.ToString().PadLeft(15, ' '), Environment.NewLine);
            }

            return result;
        }

        /// <summary>
        /// One row per trigger in list order holding type, input value percent, first task row,
        /// task count and options, in the column order of the template header; enums are written as
        /// their integer values.
        /// </summary>
        private string CreateTriggerTable1Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;

            foreach (ValvivelArduinoTrigger trigger in _arduinoConfig.Triggers)
            {
                parameters = string.Format("{0},", ((int)trigger.Trigger.Type).ToString().PadLeft(15, ' '));
                parameters += string.Format("{0},", trigger.Trigger.InputValuePercent.ToString().PadLeft(11, ' '));
                // FirstTaskRow and the task count tell the sketch which slice of the task table
                // belongs to this trigger.
                parameters += string.Format("{0},", trigger.FirstTaskRow.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", trigger.Tasks.Count.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", ((int)trigger.Trigger.Options).ToString().PadLeft(11, ' '));

                result += string.Format("{0}{1}", parameters, Environment.NewLine);
            }

            return result;
        }

        /// <summary>
        /// Writes six time values per trigger. For the delay, no time gives 0 and 0, a fixed time
        /// gives the value and 0, and any other option gives the two random bounds.
        /// </summary>
        private string CreateTriggerTable4Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;
            uint value1 = 0;
            uint value2 = 0;
            uint value3 = 0;
            uint value4 = 0;

            foreach (ValvivelArduinoTrigger trigger in _arduinoConfig.Triggers)
            {
                // Delay(Min/Max):
                if (trigger.Trigger.DelayTimeOption == ValvivelTimeOption.NoTime) { value1 = 0; value2 = 0; }
                else if (trigger.Trigger.DelayTimeOption == ValvivelTimeOption.FixedTime) { value1 = trigger.Trigger.DelayFixedMs; value2 = 0; }
                else { value1 = trigger.Trigger.DelayRandomMs1; value2 = trigger.Trigger.DelayRandomMs2; }

                parameters = string.Format("{0},", value1.ToString().PadLeft(15, ' '));
                parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                // Time(Min/Max):
                if (trigger.Trigger.Type == ValvivelTriggerType.Random || trigger.Trigger.Type == ValvivelTriggerType.RandomAndInputValueGreaterThan || trigger.Trigger.Type == ValvivelTriggerType.RandomAndInputValueLessThan)
                {
                    value1 = trigger.Trigger.RandomOnMs1;
                    value2 = trigger.Trigger.RandomOnMs2;
                    value3 = trigger.Trigger.RandomOffMs1;
                    value4 = trigger.Trigger.RandomOffMs2;
                }
                else { value1 = 0; value2 = 0; value3 = 0; value4 = 0; }

                parameters += string.Format("{0},", value1.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", value3.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", value4.ToString().PadLeft(11, ' '));

                result += string.Format("{0}{1}", parameters, Environment.NewLine);
            }

            return result;
        }

        /// <summary>
        /// One row per task of the flat list: the pin's row in the pin table, a running task ID
        /// starting at 1, the options, then minimum and maximum loop counts, each encoded as 0 and
        /// 0 for none, value and 0 for fixed, or the two random bounds.
        /// </summary>
        private string CreateTaskTable1Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;
            int taskID = 1;
            int value1 = 0;
            int value2 = 0;

            foreach (ValvivelArduinoTask task in _arduinoConfig.Tasks)
            {
                // The indexer throws KeyNotFoundException if a task's pin ID was not mapped by
                // CreatePinTable, which runs earlier in CreateConfigFile.
                parameters = string.Format("{0},", _arduinoConfig.Pins[task.PinID].ToString().PadLeft(15, ' '));
                parameters += string.Format("{0},", taskID.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", ((int)task.Task.Options).ToString().PadLeft(11, ' '));

                // MinLoops:
                if (task.Task.MinLoopsNumberOption == ValvivelNumberOption.NoNumber)
                {
                    value1 = 0; value2 = 0;
                }
                else if (task.Task.MinLoopsNumberOption == ValvivelNumberOption.FixedNumber)
                {
                    value1 = task.Task.MinLoopsFixed; value2 = 0;
                }
                else
                {
                    value1 = task.Task.MinLoopsRandom1; value2 = task.Task.MinLoopsRandom2;
                }

                parameters += string.Format("{0},", value1.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                // MaxLoops:
                if (task.Task.MaxLoopsNumberOption == ValvivelNumberOption.NoNumber)
                {
                    value1 = 0; value2 = 0;
                }
                else if (task.Task.MaxLoopsNumberOption == ValvivelNumberOption.FixedNumber)
                {
                    value1 = task.Task.MaxLoopsFixed; value2 = 0;
                }
                else
                {
                    value1 = task.Task.MaxLoopsRandom1; value2 = task.Task.MaxLoopsRandom2;
                }

                parameters += string.Format("{0},", value1.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                result += string.Format("{0}{1}", parameters, Environment.NewLine);
                taskID++;
            }

            return result;
        }

        /// <summary>
        /// Gives each task its first row in the phase tables and its phase count; rows accumulate,
        /// so tasks with 2, 0 and 3 phases start at rows 0, 2 and 2. The phase tables walk the
        /// tasks in the same order, which keeps these offsets valid.
        /// </summary>
        private string CreateTaskTable2Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;
            int phaseRow = 0;

            foreach (ValvivelArduinoTask task in _arduinoConfig.Tasks)
            {
                parameters = string.Format("{0},", phaseRow.ToString().PadLeft(15, ' '));
                parameters += string.Format("{0},", task.Task.LedPhases.Count.ToString().PadLeft(11, ' '));

                result += string.Format("{0}{1}", parameters, Environment.NewLine);
                phaseRow += task.Task.LedPhases.Count;
            }

            return result;
        }

        /// <summary>
        /// Minimum and maximum durations per task, each as a pair encoded like the trigger delay: 0
        /// and 0 for no time, value and 0 for a fixed time, otherwise the two random bounds.
        /// </summary>
        private string CreateTaskTable4Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;
            uint value1 = 0;
            uint value2 = 0;

            foreach (ValvivelArduinoTask task in _arduinoConfig.Tasks)
            {
                // MinDuration:
                if (task.Task.MinDurationTimeOption == ValvivelTimeOption.NoTime) { value1 = 0; value2 = 0; }
                else if (task.Task.MinDurationTimeOption == ValvivelTimeOption.FixedTime) { value1 = task.Task.MinDurationFixedMs; value2 = 0; }
                else { value1 = task.Task.MinDurationRandomMs1; value2 = task.Task.MinDurationRandomMs2; }

                parameters = string.Format("{0},", value1.ToString().PadLeft(15, ' '));
                parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                // MaxDuration:
                if (task.Task.MaxDurationTimeOption == ValvivelTimeOption.NoTime) { value1 = 0; value2 = 0; }
                else if (task.Task.MaxDurationTimeOption == ValvivelTimeOption.FixedTime) { value1 = task.Task.MaxDurationFixedMs; value2 = 0; }
                else { value1 = task.Task.MaxDurationRandomMs1; value2 = task.Task.MaxDurationRandomMs2; }

                parameters += string.Format("{0},", value1.ToString().PadLeft(11, ' '));
                parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                result += string.Format("{0}{1}", parameters, Environment.NewLine);
            }

            return result;
        }

        /// <summary>
        /// One row per phase of every task, in the same order as the phase rows counted in
        /// CreateTaskTable2Byte.
        /// </summary>
        private string CreatePhaseTable1Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;
            int value1 = 0;
            int value2 = 0;
            ValvivelLedPhaseOptions options = ValvivelLedPhaseOptions.None;

            foreach (ValvivelArduinoTask task in _arduinoConfig.Tasks)
            {
                foreach (ValvivelLedPhase phase in task.Task.LedPhases)
                {
                    // Brightness setzen:
                    if (phase.BrightnessPercentOption1 == ValvivelPercentOption.FixedValue)
                    {
                        value1 = phase.BrightnessPercentFixed1;
                        value2 = 0;
                    }
                    else
                    {
                        value1 = phase.BrightnessPercentRandom1;
                        value2 = phase.BrightnessPercentRandom2;
                    }

                    parameters = string.Format("{0},", value1.ToString().PadLeft(15, ' '));
                    parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                    if (phase.BrightnessPercentOption2 == ValvivelPercentOption.FixedValue)
                    {
                        value1 = phase.BrightnessPercentFixed2;
                        value2 = 0;
                    }
                    else
                    {
                        value1 = phase.BrightnessPercentRandom3;
                        value2 = phase.BrightnessPercentRandom4;
                    }

                    parameters += string.Format("{0},", value1.ToString().PadLeft(11, ' '));
                    parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                    // Options umsetzen:
                    options = ValvivelLedPhaseOptions.None;
                    // The options byte is rebuilt rather than copied: the phase type sets Fading
                    // or SetToInputValue, and only four flags are carried over from the phase's
                    // options, so any other flags are dropped. Example: a FadeLed phase with
                    // Inverted set yields Fading | Inverted.
                    if (phase.Type == ValvivelLedPhaseType.FadeLed) options |= ValvivelLedPhaseOptions.Fading;
                    if (phase.Type == ValvivelLedPhaseType.InputValue) options |= ValvivelLedPhaseOptions.SetToInputValue;
                    if ((phase.Options & ValvivelLedPhaseOptions.Inverted) == ValvivelLedPhaseOptions.Inverted) options |= ValvivelLedPhaseOptions.Inverted;
                    if ((phase.Options & ValvivelLedPhaseOptions.UseLastPhaseBrightness) == ValvivelLedPhaseOptions.UseLastPhaseBrightness) options |= ValvivelLedPhaseOptions.UseLastPhaseBrightness;
                    if ((phase.Options & ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) == ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly) options |= ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly;
                    if ((phase.Options & ValvivelLedPhaseOptions.DontExecuteOnFirstRun) == ValvivelLedPhaseOptions.DontExecuteOnFirstRun) options |= ValvivelLedPhaseOptions.DontExecuteOnFirstRun;

                    parameters += string.Format("{0},", ((int)options).ToString().PadLeft(11, ' '));

                    result += string.Format("{0}{1}", parameters, Environment.NewLine);
                }
            }

            return result;
        }

        /// <summary>
        /// Phase durations in the same row order as CreatePhaseTable1Byte, encoded like the other
        /// times.
        /// </summary>
        private string CreatePhaseTable4Byte()
        {
            string result = string.Empty;
            string parameters = string.Empty;
            uint value1 = 0;
            uint value2 = 0;

            foreach (ValvivelArduinoTask task in _arduinoConfig.Tasks)
            {
                foreach (ValvivelLedPhase phase in task.Task.LedPhases)
                {
                    // DurationMs:
                    if (phase.DurationTimeOption == ValvivelTimeOption.NoTime) { value1 = 0; value2 = 0; }
                    else if (phase.DurationTimeOption == ValvivelTimeOption.FixedTime) { value1 = phase.DurationFixedMs; value2 = 0; }
                    else { value1 = phase.DurationRandomMs1; value2 = phase.DurationRandomMs2; }

                    parameters = string.Format("{0},", value1.ToString().PadLeft(15, ' '));
                    parameters += string.Format("{0},", value2.ToString().PadLeft(11, ' '));

                    result += string.Format("{0}{1}", parameters, Environment.NewLine);
                }
            }

            return result;
        }

        /// <summary>
        /// Bricht einen Build- oder Upload-Vorgang ab.
        /// </summary>
        public void Cancel()
        {
            // Only sets the flag; the running process sees it through the cancel callback passed
            // to StartProcessAndWait, and the next compile or upload resets it.
            _cancel = true;
        }

        /// <summary>
        /// Löscht den Temp-Ordner samt Inhalt.
        /// </summary>
        public void CleanUp()
        {
            // Repeats the recursive delete with 100 ms pauses until the folder is no longer seen;
            // if it does not exist, nothing happens. An exception from Directory.Delete goes to
            // the caller, which in CompileSketch ends as an Error status.
            while (Directory.Exists(_buildTempDirectory))
            {
                Directory.Delete(_buildTempDirectory, true);
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Erstellt aus dem Profile eine Textdatei mit den verwendeten Trigger.
        /// Die Reihenfolge der Trigger entspricht der Verarbeitung im Arduino-Sketch.
        /// </summary>
        /// <param name="fileName">Name der Textdatei, in die die Trigger-Reihenfolge geschrieben wird.</param>
        public void SaveTriggerOrder(string fileName)
        {
            // Uses the same ordering as the compile by calling CreateTriggerAndTaskList, so the
            // file lists triggers in table order without writing the header or running a build;
            // the pin map stays empty here.
            StringBuilder builder = new StringBuilder();

            // Tabelle erstellen:
            CreateTriggerAndTaskList();

            // Tabelle in einen StringBuilder umwandeln:
            builder.AppendLine(" #  - Pins       - Trigger:");
            builder.AppendLine("--------------------------------------------------------------------------------------");

            // Each line shows the row number counted from 1, the trigger's ToStringPinIDs text
            // padded to 10 characters, and its label.
            for (int i = 0; i < _arduinoConfig.Triggers.Count; i++)
            {
                builder.AppendLine("{0} - {1} - {2}", (i + 1).ToString().PadLeft(3, ' '), _arduinoConfig.Triggers[i].ToStringPinIDs().PadRight(10, ' '), _arduinoConfig.Triggers[i].Label);
            }

            // In Datei schreiben:
            File.WriteAllText(fileName, builder.ToString());
        }
    }
}
