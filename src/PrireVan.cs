/*
 * Starts the Windows Forms application and wires UI-thread and other unhandled exceptions to the
 * shared error handler. When a debugger is attached, it also registers the form, panel and editor
 * types with the translation component. A language-change handler is attached before the first
 * SwitchLanguage call, so the UI culture of the current thread follows the initial language too.
 * That language is the stored setting, or else one read from Language.txt. The main form is then
 * initialised with the default logic instance and at most one command-line argument, the message
 * loop runs, and the settings are written once the loop returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.ErrorHandling;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using System.Threading;
using System.Diagnostics;

namespace VALVIVEL.PrireVan
{
	/// <summary>
	/// Die Hauptklasse des VALVIVEL Managers mit seiner Main-Methode!!
	/// </summary>
	public static class PrireVan
	{
		/// <summary>
		/// Der Haupteinstiegspunkt der Anwendung!
		/// </summary>
		/// <param name="args">Die von der Kommandozeile übergebenen Argumente</param>
		[STAThread]
		static void Main(string[] args)
		{
			Gui.Forms.ValvivelMainForm mainForm = null;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Exception mode and render defaults must be set before any window is created;
			// WinForms rejects these calls afterwards, so they stay ahead of the main form's
			// construction.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += ValvivelErrorHandler.ThreadExceptionHandler;
			AppDomain.CurrentDomain.UnhandledException += ValvivelErrorHandler.UnhandledExceptionHandler;
			// alle Controls hinzufügen, welche übersetzt werden sollen
			if (Debugger.IsAttached)
			{
                // These types are registered only when a debugger is attached, so in a normal run
                // the list keeps whatever it held before.
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelActionEditorForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(ValvivelErrorForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(ValvivelErrorReportForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelGroupTriggerEditorForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelLedPhaseEditorForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelMainForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelUploadForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelAboutForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Forms.ValvivelOptionsForm));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Panels.ValvivelBuildProgressPanel));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Panels.ValvivelConnectorPanel));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Panels.ValvivelGroupTriggerPanel));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Panels.ValvivelLedPhasePanel));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Panels.ValvivelPinPanel));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelLedPhaseEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelMultiNumberEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelMultiPercentEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelMultiTimeEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelPercentEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelPinSelector));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelTaskDurationEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelTaskEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelTimeEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelTimeSpanEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelTriggerEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.ValvivelProfileOptionsEditor));
                ValvivelMultiLanguage.ExternalControls.Add(typeof(Gui.Editors.GroupAction.ValvivelGroupActionEditorRunningLight));
            }
			// auf Sprachänderung -> Übersetzung der aktuellen culture übernehmen
			ValvivelMultiLanguage.LanguageChanged += (sender, e) => Thread.CurrentThread.CurrentUICulture = e.Language.Culture;
			// zuletzt verwendete Sprache laden oder aus der Language.txt die Sprache ermitteln, Standard ist english (en-US)
			ValvivelMultiLanguage.SwitchLanguage(ValvivelSettings.LoadValue(ValvivelSettings.SETTING_LAST_LANGUAGE, GetDefaultLanguage()));
			mainForm = new Gui.Forms.ValvivelMainForm();
			// The argument string is empty unless exactly one argument was given.
			mainForm.Init(Logic.ValvivelLogic.DefaultInstance, HandleCommandLineArgs(args));
            Application.Run(mainForm);
			// Runs only after Application.Run returns, i.e. after the main form has closed,
			// persisting every value changed during the session in one write.
			ValvivelSettings.Save();
		}

		private static string HandleCommandLineArgs(string[] args)
		{
			// Exactly one argument is passed through: ["x"] yields "x", while [] or ["x","y"]
			// yield an empty string.
			if (args.Length != 1)
				return string.Empty;

			return args[0];
		}

		/// <summary>
		/// Ruft die Standardsprache aus dem Language.txt-File im Anwendungsdirectory ab voraus gesetzt dies existiert.
		/// </summary>
		/// <returns>Die zu verwendende Standardsprache.</returns>
		private static string GetDefaultLanguage()
		{
			// This default is returned when the file is missing, empty or unreadable, or holds
			// anything other than "de".
			string defaultLanguage = ValvivelMultiLanguage.DEFAULT_LANGUAGE;
			string fileName = Path.Combine(Application.StartupPath, "Language.txt");
			string rawLanguageString = string.Empty;
			// prüfen ob File vorhanden
			try
			{
				if (File.Exists(fileName))
				{
					// The whole file is read as one string, so a file containing only "de" plus a
					// trailing line break still matches after Trim.
					rawLanguageString = File.ReadAllText(fileName);
					if (!rawLanguageString.IsNullOrEmpty())
					{
						// The file content is trimmed, so "de" followed by a newline or space still
						// selects German.
						switch (rawLanguageString.Trim())
						{
							case "de":
								return "de-DE";
							default:
								return defaultLanguage;
						}
					}
				}
			}
			catch { }
			// Reached when the file is absent, empty, or reading threw; the empty catch swallows
			// the exception so startup continues with the default language.
			return defaultLanguage;
		}
	}
}
