using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections.Generic;

namespace VALVIVEL.PrireVan.Util
{
	/// <summary>
	/// Methoden zum Laden, Speichern und Resetten von Einstellungen der PrireVan Anwendung.
	/// </summary>
	public static class ValvivelSettings
	{
		/// <summary>
		/// Das Setting gibt das zuletzt geladene Profil an.
		/// </summary>
		public const string SETTING_LAST_PROFILE = "LastProfile";
		/// <summary>
		/// Das Setting gibt die zuletzt verwendete Sprache der Anwendung an.
		/// </summary>
		public const string SETTING_LAST_LANGUAGE = "LastLanguage";
		/// <summary>
		/// Die Liste enthält die zuletzt verwendeten Profile.
		/// </summary>
		public const string SETTING_RECENT_PROFILES = "RecentProfiles";
		/// <summary>
		/// Im Hauptfenster wird entweder Connector 1 oder Connector 2 angezeigt (die beiden Settings schliesse sich hier gegenseitig aus).
		/// </summary>
		public const string SETTING_MAIN_FORM_SHOW_CONNECTOR1 = "MainFormShowConnector1";
		/// <summary>
		/// Im Hauptfenster wird entweder Connector 1 oder Connector 2 angezeigt (die beiden Settings schliesse sich hier gegenseitig aus).
		/// </summary>
		public const string SETTING_MAIN_FORM_SHOW_CONNECTOR2 = "MainFormShowConnector2";
		/// <summary>
		/// Im Hauptfenster wird sowohl Connector1 als auch Connector2 angezeigt (die beiden Settings schliesse sich hier gegenseitig aus).
		/// </summary>
		public const string SETTING_MAIN_FORM_SHOW_BOTH_CONNECTORS = "MainFormShowBothConnectors";
		/// <summary>
		/// Die aktuelle Splitter-Position im Hauptfenster
		/// </summary>
		public const string SETTING_MAIN_FORM_SPLITTER_POSITION = "MainFormSplitterPosition";
		/// <summary>
		/// Der zuletzt verwendete COM-Port im Upload-Fenster zum Uploaden der generierten Datei auf die VALVIVEL.
		/// </summary>
		public const string SETTING_UPLOAD_FORM_COM_PORT = "UploadFormComPort";
		/// <summary>
		/// Dieses Setting gibt an, ob bei jedem Start der Anwendung nach einer neueren Version gesucht werden soll.
		/// </summary>
		public const string SETTING_OPTIONS_CHECK_FOR_NEW_VERSION = "OptionsCheckForNewVersion";
		/// <summary>
		/// Beim Löschen von Actions erscheint eine Sicherheitsabfrage.
		/// </summary>
		public const string SETTING_OPTIONS_DELETE_ACTIONS_ASK = "OptionsDeleteActionsAsk";
		/// <summary>
		/// Beim Löschen von Phasen erscheint eine Sicherheitsabfrage.
		/// </summary>
		public const string SETTING_OPTIONS_DELETE_PHASES_ASK = "OptionsDeletePhasesAsk";
		/// <summary>
		/// Ist diese Funktion aktiviert, so findet alle X Sekunden ein Autosave auf das akutelle Profil statt.
		/// </summary>
		public const string SETTING_OPTIONS_AUTO_SAVE_ENABLED = "OptionsAutoSaveEnabled";
		/// <summary>
		/// Dieses Setting legt fest, nach wieviel Millisekunden Zeitverzögerung der Autosave aktiv werden soll.
		/// </summary>
		public const string SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS = "OptionsAutoSaveIntervalMs";
		/// <summary>
		/// Dieses Setting gibt an ob Tooltips in der Anwendung angezeigt werden sollen.
		/// </summary>
		public const string SETTING_OPTIONS_SHOW_TOOL_TIPS = "OptionsShowToolTips";

		/// <summary>
		/// Die XML-Datei zum Speichern und Laden der Einstellungen.
		/// </summary>
		private static string _FileName;
		/// <summary>
		/// True wenn die VALVIVEL.PrireVan.Settings initialisiert ist, ansonsten false.
		/// </summary>
		private static bool _IsInitialized = false;
		/// <summary>
		/// Die von XML deserialisierten bzw. serialisierten Einstellungen.
		/// </summary>
		private static ValvivelXmlDictionary<string, object> _Settings;
		
		/// <summary>
		/// True wenn Änderungen in Settings sofort auf Datei gespeichert werden sollen, ansonsten false und man muss explizit Save() aufrufen um das Speichern auszulösen.
		/// Standard ist false bzw. das standardmäßige Verhalten von .NET bei Settings.Save().
		/// </summary>
		public static bool AutoSaveToFile { get; set; }

		/// <summary>
		/// Die zu verwendende XML-Datei zum Speichern und Laden der Einstellungen.
		/// </summary>
		public static string FileName
		{
			get
			{
				return _FileName;
			}
			set
			{
				_FileName = value;
				// Setting the file name always reloads the settings from the new file and throws
				// away unsaved values.
				Init();
			}
		}

		/// <summary>
		/// Die Standardwerte, welche verwendet werden, wenn ein Wert noch nicht gespeichert bzw. geladen werden konnte.
		/// </summary>
		public static Dictionary<string, object> DefaultValues { get; private set; }

		/// <summary>
		/// Ein statischer Konstruktor zum Erstellen bzw. Initialisieren der Klasse.
		/// </summary>
		static ValvivelSettings()
		{
			AutoSaveToFile = false;
			// setzen der Default-Werte für alle bekannten Settings.
			DefaultValues = new Dictionary<string, object>()
			{
				// Hauptformular
				{SETTING_MAIN_FORM_SHOW_CONNECTOR1,				false			},
				{SETTING_MAIN_FORM_SHOW_CONNECTOR2,				false			},
				{SETTING_MAIN_FORM_SHOW_BOTH_CONNECTORS,		true			},
				{SETTING_MAIN_FORM_SPLITTER_POSITION,			377				},

				// Optionen
				{SETTING_OPTIONS_CHECK_FOR_NEW_VERSION,			true			},
				{SETTING_OPTIONS_DELETE_ACTIONS_ASK,			true			},
				{SETTING_OPTIONS_DELETE_PHASES_ASK,				true			},
				{SETTING_OPTIONS_AUTO_SAVE_ENABLED,				true			},
				{SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS,			300000u			}, // 5 Minuten
				{SETTING_OPTIONS_SHOW_TOOL_TIPS,				true			},
			};
			// This must come after DefaultValues and before FileName, because the FileName setter
			// runs Init and load.
			_Settings = new ValvivelXmlDictionary<string, object>();
			// The settings file lies in the program folder, so that folder must be writable for
			// Save to succeed.
			FileName = string.Format("{0}\\{1}.config", Application.StartupPath, Application.ProductName);
		}

		/// <summary>
		/// Lädt die Settings.
		/// </summary>
		private static void Init()
		{
			_Settings = LoadSettings();
			_IsInitialized = true;
		}

		/// <summary>
		/// Ermittelt mittels der Deserialisation die Einstellungen der Datei XML-Datei des aktuellen Users.
		/// </summary>
		private static ValvivelXmlDictionary<string, object> LoadSettings()
		{
			// Einstellungen laden
			ValvivelXmlDictionary<string, object> settings = new ValvivelXmlDictionary<string, object>();
			// XmlSerializer zum Deserialisieren
			XmlSerializer xmlSerializer = null;
			// A missing, unreadable or malformed file yields an empty set, so every value falls
			// back to its default.
			if (File.Exists(FileName))
			{
				try
				{
					xmlSerializer = new XmlSerializer(typeof(ValvivelXmlDictionary<string, object>));
					using (StreamReader reader = new StreamReader(FileName, System.Text.Encoding.Default))
					{
						settings = xmlSerializer.Deserialize(reader) as ValvivelXmlDictionary<string, object>;
					}
					if (settings == null)
						settings = new ValvivelXmlDictionary<string, object>();
				}
				catch
				{
					settings = new ValvivelXmlDictionary<string, object>();
				}
			}
			return settings;
		}

		/// <summary>
		/// Speichert die Einstellungen in der XML-Datei.
		/// </summary>
		public static void Save()
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(ValvivelXmlDictionary<string, object>));
			// This overwrites the whole file, and write errors are not caught here.
			using (StreamWriter writer = new StreamWriter(FileName, false, System.Text.Encoding.Default))
			{
				xmlSerializer.Serialize(writer, _Settings);
			}
		}

		/// <summary>
		/// Löscht alle Einstellungen und die XML-Datei.
		/// </summary>
		public static void ResetToDefaults()
		{
			_Settings = new ValvivelXmlDictionary<string, object>();
			if (File.Exists(FileName))
				File.Delete(FileName);
		}

		/// <summary>
		/// Ermittelt einen gespeicherten Wert anhand des vom Benutzer angegebenen Wertes.
		/// </summary>
		/// <typeparam name="T">Der Typ des abzufragenden Wertes.</typeparam>
		/// <param name="key">Der anhand der definierten Konstanten identifizierbare Settingnamen.</param>
		/// <param name="defaultValue">Der Defaultwert im Falle, dass es sich um das erste Laden des Settings handelt.</param>
		/// <returns>Den aktuellen Wert oder bei noch nicht gesetztem Wert den Defaultwert.</returns>
		public static T LoadValue<T>(string key, T defaultValue)
		{
			// Before Init has run, or for an unknown key, the caller's default is returned without
			// touching the store.
			T result = defaultValue;
			// noch nicht initalisiert wurde -> Defaultwert
			if (!_IsInitialized)
				return defaultValue;
			// Setting ist nicht enthalten -> Default
			if (!_Settings.ContainsKey(key))
				return defaultValue;

			try
			{
				// für Point und Size sind spezielle Überlegungen notwendig
				if (typeof(T) == typeof(Point))
					result = (T)Convert.ChangeType(_Settings[key].ToString().ToPoint(";"), typeof(T));
				else if (typeof(T) == typeof(Size))
					result = (T)Convert.ChangeType(_Settings[key].ToString().ToSize(";"), typeof(T));
				// ansonsten einfach den gwünschten Wert holen
				else
					result = (T)_Settings[key];
			}
			catch
			{
				// sollte die Konvertierung fehlschlagen -> DefaultWert
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// Ermittelt einen gespeicherten Wert anhand des vom Benutzer angegebenen Wertes ohne speziellen Defaultwert (es wird anhand des DefaultValues-Dictionaries der Wert ermittelt, ansonsten default(T)).
		/// </summary>
		/// <typeparam name="T">Der Typ des abzufragenden Wertes.</typeparam>
		/// <param name="key">Der anhand der definierten Konstanten identifizierbare Settingnamen.</param>
		/// <returns>Den aktuellen Wert oder bei noch nicht gesetztem Wert den Defaultwert.</returns>
		public static T LoadValue<T>(string key)
		{
			T defaultValue = default(T);
			if (DefaultValues.ContainsKey(key))
				defaultValue = (T)DefaultValues[key];
			return LoadValue<T>(key, defaultValue);
		}

		/// <summary>
		/// Speichert einen Wert in die Einstellungen.
		/// </summary>
		/// <param name="key">Der anhand der definierten Konstanten identifizierbare Settingnamen.</param>
		/// <param name="value">Der zu speichernde Wert.</param>
		public static void SaveValue(string key, object value)
		{
			// Null is stored as null, and LoadValue then casts that to T.
			object tmpValue = null;
			// für Point und Size sind spezielle Überlegungen notwendig
			if (value != null)
			{
				if (value.GetType() == typeof(Point))
					tmpValue = string.Format("{0};{1}", ((Point)value).X, ((Point)value).Y);
				else if (value.GetType() == typeof(Size))
					tmpValue = string.Format("{0};{1}", ((Size)value).Width, ((Size)value).Height);
				// alle anderen Werte können einfach übernommen werden
				else
					tmpValue = value;
			}
			if (!_Settings.ContainsKey(key))
				_Settings.Add(key, tmpValue);
			else
				_Settings[key] = tmpValue;

			if (AutoSaveToFile)
				Save();
		}

		/// <summary>
		/// Speichert die Größe und Position des Formulars.
		/// </summary>
		/// <param name="form">Das zu verarbeitende Formular.</param>
		public static void SaveForm(Form form)
		{
			// A minimized form's bounds are not its normal size, so nothing is saved and the last
			// normal bounds are kept.
			if (form.WindowState == FormWindowState.Minimized)
				return; // bei minimierten Forms soll nichts gemacht werden
			// Keys are built from form.Name, so two forms with the same Name share their saved
			// bounds.
			SaveValue(string.Format("{0}Maximized", form.Name), form.WindowState == FormWindowState.Maximized);
			SaveValue(string.Format("{0}Size", form.Name), form.Size);
			SaveValue(string.Format("{0}Location", form.Name), form.Location);
		}

		/// <summary>
		/// Lädt die Größe und Position des Formulars.
		/// </summary>
		/// <param name="form">Das zum verarbeitende Formular.</param>
		/// <param name="defaultSize">Die zu verwendende Standardgröße.</param>
		/// <param name="defaultLocation">Die zu verwendende Standardlocation.</param>
		public static void LoadForm(Form form, Size defaultSize, Point defaultLocation)
		{
			// Width is summed across all screens, so the bounds check assumes side-by-side
			// monitors, not a stacked layout.
			int totalScreensWidth = 0;
			int maxHeight = 0;

			//Gesamtbreite der zusammengeschlossenen Bildschirme ermitteln
			totalScreensWidth = Screen.AllScreens.Sum(i => i.Bounds.Width);
			// Maximale Bildschirmhöhe ermitteln
			maxHeight = Screen.AllScreens.Max(i => i.Bounds.Height);
			// Für jeden Bildschirm wird die Location verrechnet, welche im
			// negativen X/Y Bereich liegt.
			foreach (Screen screen in Screen.AllScreens)
			{
				// Screens at negative X or Y reduce the usable limit, while any negative saved
				// location is reset to the default below.
				if (screen.Bounds.X < 0)
					totalScreensWidth += screen.Bounds.X;
				if (screen.Bounds.Y < 0)
					maxHeight += screen.Bounds.Y;
			}
			// Maximiertes Formular wurde beim Speichern verwendet -> ebenfalls Maximiert verwenden!
			if (LoadValue(string.Format("{0}Maximized", form.Name), false))
			{
				form.WindowState = FormWindowState.Maximized;
				// Size and location are not restored for a maximized form, so it un-maximizes to
				// its designer size.
				return;
			}
			
			// Manual is needed, or the form would ignore Location and use its own start position.
			form.StartPosition = FormStartPosition.Manual;
			form.Location = LoadValue(string.Format("{0}Location", form.Name), defaultLocation);
			form.Size = LoadValue(string.Format("{0}Size", form.Name), defaultSize);
			// Überprüfung ob die Form außerhalb des Bildschirms ist
			if (form.Location.X >= totalScreensWidth || form.Location.Y >= maxHeight)
				form.Location = defaultLocation;
			// A window dragged partly onto a monitor on the left (negative X) is moved back to the
			// default location.
			if (form.Location.X < 0 || form.Location.Y < 0)
				form.Location = defaultLocation;
		}

		/// <summary>
		/// Lädt die Größe und Position des Formulars.
		/// </summary>
		/// <param name="form">Das zum verarbeitende Formular.</param>
		/// <param name="defaultSize">Die zu verwendende Standardgröße.</param>
		public static void LoadForm(Form form, Size defaultSize)
		{
			LoadForm(form, defaultSize, new Point(100, 100));
		}

		/// <summary>
		/// Lädt die Größe und Position des Formulars, Standardgröße und Location ist 400x400 bzw. 100x100.
		/// </summary>
		/// <param name="form">Das zum verarbeitende Formular.</param>
		public static void LoadForm(Form form)
		{
			LoadForm(form, new Size(400, 400), new Point(100, 100));
		}
	}
}
