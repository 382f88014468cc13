using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;

namespace System
{
	/// <summary>
	/// Diese Klasse enthält zusätzliche Erweiterungsmethoden für System-Typen!!
	/// </summary>
	public static class ValvivelExtensions
	{
		/// <summary>
		/// Ermittelt, ob der angegebene String leer ist.
		/// </summary>
		/// <param name="text">Der Text, welcher auf Leere geprüft werden soll.</param>
		/// <returns>True wenn der Text leer ist, ansonsen false.</returns>
		public static bool IsNullOrEmpty(this string text)
		{
			return string.IsNullOrEmpty(text);
		}

		/// <summary>
		/// Konvertiert den angegebenen String zu einer Size.
		/// </summary>
		/// <param name="value">Die Definition der Size, bspw 150,150 wäre eine Size mit Height=150; Width=150</param>
		/// <param name="separators">Ein oder mehrere Trennzeichen, die verwendet werden sollen.</param>
		/// <returns>Die nach Size umgewandelte Zeichenkette.</returns>
		public static Size ToSize(this string value, string separators)
		{
			Size result = new Size();
			if (!value.IsNullOrEmpty())
			{
				// An empty separators string yields no separator chars, so Split falls back to
				// white space; empty entries are dropped, so "150;;200" still gives two parts.
				var values = value.Split(separators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				// Any count other than two leaves the empty Size (0,0); a non-integer part makes
				// int.Parse throw instead.
				if (values.Length == 2)
					result = new Size(int.Parse(values[0].Trim()), int.Parse(values[1].Trim()));
			}
			return result;
		}

		/// <summary>
		/// Konvertiert den angegebenen String zu einem Point.
		/// </summary>
		/// <param name="value">Die Definition des Point, bspw 150,150 wäre ein Point mit X=150; Y=150</param>
		/// <param name="separators">Ein oder mehrere Trennzeichen, die verwendet werden sollen.</param>
		/// <returns>Die nach Point umgewandelte Zeichenkette.</returns>
		public static Point ToPoint(this string value, string separators)
		{
			Point result = new Point();
			if (!value.IsNullOrEmpty())
			{
				// Same rules as ToSize: exactly two non-empty parts give a Point, any other count
				// gives (0,0), and a non-integer part throws.
				var values = value.Split(separators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				if (values.Length == 2)
					result = new Point(int.Parse(values[0].Trim()), int.Parse(values[1].Trim()));
			}
			return result;
		}

		/// <summary>
		/// Gibt an, ob der angegebene Text ein Text ist (enthält Zeichen aus dem Alphabet bzw. Betrachtungszeichen).
		/// </summary>
		/// <param name="text">Der Text, welcher getestet werden soll.</param>
		/// <returns>True, wenn es ein Text ist, ansonsten False</returns>
		public static bool IsText(this string text)
		{
			// Null, empty or all-whitespace text is never text; otherwise at least one letter,
			// umlaut, digit or bracket character must appear after the removals below.
			string textToCheck = text;
			// Zeichen wie NewLine, Tab etc. ausschliessen
			if (textToCheck.IsNullOrEmpty())
				return false;
			// auch Leerzeichen sind unerwünscht
			else if (textToCheck.Trim().IsNullOrEmpty())
				return false;
			else
			{
				// gewünschte Sonderzeichen herausnehmen
				textToCheck = textToCheck.Replace("\r", string.Empty).Replace("\n", string.Empty)
					.Replace("\r\n", string.Empty).Replace("\t", string.Empty);
				// wenn im angegebenen Text nur Zeichen aus dem Alphabet oder Betrachungszeichen vorhanden sind, ist es ein Text
				if (!new List<char>(("abcdefghijklmnopqrstuvwxyz" + "ßäöü" + "1234567890" +
					"?!()[]{}").ToCharArray()).Any(i => textToCheck.ToLower().Contains(i)))
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Ermittelt, ob der angegebene Text eine Zahl ist (gängigte Kommatrennzeichen zugelassen) oder nicht.
		/// </summary>
		/// <param name="text">Der zu überprüfende Text.</param>
		/// <returns>True wenn eine Dezimalzahl im Text enthalten ist, ansonsen false.</returns>
		public static bool IsNumeric(this string text)
		{
			// Parses with the current culture, so "1,5" is a number under de-DE but under en-US
			// the comma is read as a group separator.
			return text.IsNumeric(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Ermittelt, ob der angegebene Text eine Zahl im gewünschten culture-Format ist (gängigte Kommatrennzeichen zugelassen) oder nicht.
		/// </summary>
		/// <param name="text">Der zu überprüfende Text.</param>
		/// <param name="cultureInfo">Die zu verwendende Culture zur Prüfung auf eine Zahl.</param>
		/// <returns>True wenn eine Zahl im angegebemen Format im Text enthalten ist, ansonsen false.</returns>
		public static bool IsNumeric(this string text, CultureInfo cultureInfo)
		{
			decimal result;
			// NumberStyles.Number allows sign, surrounding white space, thousands and decimal
			// separators, but no currency symbol or exponent.
			return !(text.IsNullOrEmpty()) && decimal.TryParse(text, NumberStyles.Number, cultureInfo.NumberFormat, out result);
		}

		/// <summary>
		/// Holt den Text zwischen den angegebenen Start-und Endtags.
		/// </summary>
		/// <param name="sourceString">Der zu durchsuchende Text.</param>
		/// <param name="startTag">Der zum prüfende Starttag.</param>
		/// <param name="endTag">Der zu prüfende Endtag.</param>
		/// <param name="removeTags">True wenn die Tags aus dem RE entfernt werden sollen, ansonsten false bzw. Standard.</param>
		/// <returns>Den Text zwischen Start-und Endtags oder leere Zeichenfolge</returns>
		public static string GetBetween(this string sourceString, string startTag, string endTag, bool removeTags)
		{
			// Standardprüfungen
			if (sourceString.IsNullOrEmpty() || startTag.IsNullOrEmpty() || endTag.IsNullOrEmpty())
				return string.Empty;

			// Beide Tags wurden nicht gefunden
			if (!sourceString.Contains(startTag) && !sourceString.Contains(endTag))
				return string.Empty;
			
			// When only the end tag is present, the text before it is returned; when only the
			// start tag is present, everything after it is returned.
			string result;

			// Starttag ermitteln
			if (sourceString.Contains(startTag))
				result = sourceString.Substring(sourceString.IndexOf(startTag) + startTag.Length);
			// ist der Starttag nicht enthalten, dann den kompletten Text verwenden
			else
				result = sourceString;

			// Endtag ermitteln
			if (result.Contains(endTag))
				result = result.Substring(0, result.IndexOf(endTag));

			// Tags hinzufügen wenn gewünscht
			if (!removeTags)
				result = string.Format("{0}{1}{2}",
					sourceString.Contains(startTag) ? startTag : string.Empty,
					result,
					sourceString.Contains(endTag) ? endTag : string.Empty);

			// With removeTags false, a tag is added back only if it occurs in sourceString, so a
			// missing tag is not invented.
			return result;
		}

		/// <summary>
		/// Holt den Text zwischen den angegebenen Start-und Endtags.
		/// </summary>
		/// <param name="sourceString">Der zu durchsuchende Text.</param>
		/// <param name="startTag">Der zum prüfende Starttag.</param>
		/// <param name="endTag">Der zu prüfende Endtag.</param>
		/// <returns>Den Text zwischen Start-und Endtags oder leere Zeichenfolge</returns>
		public static string GetBetween(this string sourceString, string startTag, string endTag)
		{
			// Tags are removed by default.
			return GetBetween(sourceString, startTag, endTag, true);
		}

		/// <summary>
		/// Holt den Text vor dem angegebenen Tag.
		/// </summary>
		/// <param name="sourceString">Der zu durchsuchende Text.</param>
		/// <param name="tag">Der Tag der als Start-bzw. Endstelle für die Übergabe des Vor-Textes verwendet wird.</param>
		/// <param name="removeTag">True wenn der Tag aus dem RE entfernt werden soll, ansonsten false bzw. Standard</param>
		/// <returns>Den Text vor dem angegebenen Tag.</returns>
		public static string GetBefore(this string sourceString, string tag, bool removeTag)
		{
			// For "key=value" and tag "=" this returns "key", or "key=" when removeTag is false;
			// only the first occurrence counts.
			int lengthToUse = 0;
			// Standardprüfungen
			if (sourceString.IsNullOrEmpty() || tag.IsNullOrEmpty())
				return string.Empty;

			if (!removeTag)
				lengthToUse = tag.Length;
			
			if (sourceString.Contains(tag))
				return sourceString.Substring(0, sourceString.IndexOf(tag) + lengthToUse);

			return string.Empty;
		}

		/// <summary>
		/// Holt den Text nach dem angegebenen Tag.
		/// </summary>
		/// <param name="sourceString">Der zu durchsuchende Text.</param>
		/// <param name="tag">Der Tag der als Start-bzw. Endstelle für die Übergabe des Nach-Textes verwendet wird.</param>
		/// <param name="removeTag">True wenn der Tag aus dem RE entfernt werden soll, ansonsten false bzw. Standard</param>
		/// <returns>Den Text nach dem angegebenen Tag.</returns>
		public static string GetAfter(this string sourceString, string tag, bool removeTag)
		{
			// Unlike GetBefore, the tag is kept unless removeTag is true; for "key=value" and "="
			// this gives "=value" or "value".
			int lengthToUse = 0;

			// Standardprüfungen
			if (sourceString.IsNullOrEmpty() || tag.IsNullOrEmpty())
				return string.Empty;

			if (removeTag)
				lengthToUse = tag.Length;

			if (sourceString.Contains(tag))
				return sourceString.Substring(sourceString.IndexOf(tag) + lengthToUse);

			return string.Empty;
		}

		/// <summary>
		/// Fügt dem Text ein NewLine hinzu mittels String.Format() Syntax.
		/// </summary>
		/// <param name="stringBuilder">Der zu erweiternde StringBuilder</param>
		/// <param name="value">Der Wert welcher verwendet werden soll.</param>
		/// <param name="args">Die an den StringBuilder zu übergebenden Argumente.</param>
		public static void AppendLine(this StringBuilder stringBuilder, string value, params object[] args)
		{
			// The value is always run through string.Format, so literal braces in it must be
			// doubled even when no args are passed.
			stringBuilder.AppendLine(string.Format(value, args));
		}

		/// <summary>
		/// Fügt dem Text etwas hinzu mittels String.Format() Syntax.
		/// </summary>
		/// <param name="stringBuilder">Der zu erweiternde StringBuilder</param>
		/// <param name="value">Der Wert welcher verwendet werden soll.</param>
		/// <param name="args">Die an den StringBuilder zu übergebenden Argumente.</param>
		public static void Append(this StringBuilder stringBuilder, string value, params object[] args)
		{
			stringBuilder.Append(string.Format(value, args));
		}

		/// <summary>
		/// Löst das Event aus, falls es nicht null ist.
		/// </summary>
		/// <param name="eventHandler">Das auszulösende EventHandler-Event.</param>
		/// <param name="sender">Der auslösende Absender bzw. this.</param>
		public static void Raise(this EventHandler eventHandler, object sender)
		{
			// The local copy keeps the handler from becoming null between the check and the call
			// if the last subscriber detaches at that moment.
			EventHandler eh = eventHandler;
			if (eh != null)
				eh(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Löst das Event aus, falls es nicht null ist.
		/// </summary>
		/// <typeparam name="T">Der Typ des übergebenen Events.</typeparam>
		/// <param name="eventHandler">Das auszulösende Event.</param>
		/// <param name="sender">Der auslösende Absender bzw. this.</param>
		/// <param name="e">Der zu übergebene Parameter.</param>
		public static void Raise<T>(this EventHandler<T> eventHandler, object sender, T e) where T : EventArgs
		{
			EventHandler<T> eh = eventHandler;
			if (eh != null)
				eh(sender, e);
		}

		/// <summary>
		/// Aktiviert bzw. deaktiviert den DoubleBuffered-Modus eines Controls.
		/// </summary>
		/// <param name="control">Das zu erweiternde Control.</param>
		/// <param name="enable">True wenn DoubleBuffered aktiviert werden soll, ansonsten false.</param>
		public static void DoubleBuffering(this Control control, bool enable)
		{
			// SetStyle is protected on Control, so it is reached by reflection; this works on any
			// control without subclassing it.
			MethodInfo method = typeof(Control).GetMethod("SetStyle",
				BindingFlags.Instance | BindingFlags.NonPublic);
			method.Invoke(control, new object[] { ControlStyles.OptimizedDoubleBuffer, enable });
		}

		/// <summary>
		/// Richtet die Items einer Toolbar rechtsbündig aus, das erste Item ganz rechts.
		/// </summary>
		/// <param name="toolStrip">Die auszurichtende Toolbar.</param>
		public static void AlignItemsRight(this ToolStrip toolStrip)
		{
			// Mono lays out a right-to-left tool strip from the left, under the header label.
			// Right-aligned items keep the designed order (first item rightmost) under Mono and
			// .NET alike.
			toolStrip.RightToLeft = RightToLeft.No;
			foreach (ToolStripItem item in toolStrip.Items) item.Alignment = ToolStripItemAlignment.Right;
		}

		/// <summary>
		/// Vergleicht zwei Liste anhand der Anzahl, der Typen und der im Code definierten Equals-Methoden.
		/// </summary>
		/// <param name="list1">Die erste zu überprüfende Liste.</param>
		/// <param name="list2">Die zweite zu überprüfende Liste.</param>
		/// <param name="checkOrder">True wenn die Reihenfolge ebenfalls überprüft werden soll oder False wenn nur Anzahl, Typ und Inhalt geprüft werden soll.</param>
		public static bool EqualsByItems<T>(this List<T> list1, List<T> list2, bool checkOrder = false)
		{
			// Both lists share the element type T, so the generic type check in the IList overload
			// always passes here.
			return EqualsByItems((IList)list1, (IList)list2, checkOrder);
		}

		/// <summary>
		/// Vergleicht zwei Liste anhand der Anzahl, der Typen und der im Code definierten Equals-Methoden.
		/// </summary>
		/// <param name="list1">Die erste zu überprüfende Liste.</param>
		/// <param name="list2">Die zweite zu überprüfende Liste.</param>
		/// <param name="checkOrder">True wenn die Reihenfolge ebenfalls überprüft werden soll oder False wenn nur Anzahl, Typ und Inhalt geprüft werden soll.</param>
		public static bool EqualsByItems(this IList list1, IList list2, bool checkOrder = false)
		{
			// Null lists are handled first. An array gives its element type, a generic list its type
			// argument, and a non-generic IList such as ArrayList neither (null on both sides).
			bool found = false;
			if (list1 == null && list2 == null)
				return true;
			else if (list1 == null)
				return false;
			else if (list2 == null)
				return false;
			// Anzahl muss gleich sein
			if (list1.Count != list2.Count)
				return false;
			// Typen müssen gleich sein
			Type itemType1 = list1.GetType().GetElementType() ?? list1.GetType().GetGenericArguments().FirstOrDefault();
			Type itemType2 = list2.GetType().GetElementType() ?? list2.GetType().GetGenericArguments().FirstOrDefault();
			// A List<object> and a List<string> with the same items are still unequal because the
			// generic arguments differ.
			if (itemType1 != itemType2)
				return false;
			// Reihenfolge prüfen
			if (checkOrder)
			{
				// A null element throws NullReferenceException, since Equals is called on list1's
				// items.
				for (int index = 0; index < list1.Count; index++)
					if (!list1[index].Equals(list2[index]))
						return false;
			}
			// Gleichheit anhand der Equals-Methode prüfen
			else
			{
				// Without order the check is by membership in both directions, not by
				// multiplicity: [a,a,b] and [a,b,b] count as equal. Cost is O(n²).
				foreach (var item1 in list1)
				{
					found = false;
					foreach (var item2 in list2)
					{
						if (item1.Equals(item2))
						{
							found = true;
							break;
						}
					}
					if (!found)
						return false; // bereits ein Eintrag nicht gleich -> false
				}
				foreach (var item2 in list2)
				{
					found = false;
					foreach (var item1 in list1)
					{
						if (item2.Equals(item1))
						{
							found = true;
							break;
						}
					}
					if (!found)
						return false; // bereits ein Eintrag nicht gleich -> false
				}
			}
			// ansonsten wurde nicht false zurückgegeben -> es wurde alles abgeprüft und alles ist gleich -> true
			return true;
		}

		/// <summary>
		/// Erstellt einen String mit dem angegebenen Seperator aus dem Array.
		/// </summary>
		/// <param name="enumerable">Die zu verbindenen Elemente.</param>
		/// <param name="start">Der Startindex ab wo die Elemente zu verbunden werden.</param>
		/// <param name="end">Der Endindex wo endet die Verbindung.</param>
		/// <param name="separator">Der String welcher Die einzelnen Elemete trennen soll.</param>
		/// <returns>Die Elemente, welche mit dem Separator separiert wurden.</returns>
		public static string Join<T>(this IEnumerable<T> enumerable, string separator, int start = 0, int end = 0)
		{
			// Count() and ElementAt() re-enumerate the sequence on each call, so a lazy source is
			// walked many times and must yield the same items each time.
			StringBuilder result = new StringBuilder();

			// Übergabe leer -> keine Verarbeitung sondern sofort leeren String zurückgeben
			if (enumerable.Count() == 0)
				return string.Empty;
			// wenn der start oder das ende außerhalb der Grenzen der Collection liegen
			if (start < 0)
				throw new ArgumentOutOfRangeException("start");
			// A start past the last index is rejected even when end is left at its default of 0.
			if (start > enumerable.Count() - 1)
				throw new ArgumentOutOfRangeException("start");
			if (end < 0)
				throw new ArgumentOutOfRangeException("end");
			if (end > enumerable.Count() - 1)
				throw new ArgumentOutOfRangeException("end");
			// Start-und Endargument ist falsch platziert
			if (end != 0 && start > end)
				throw new ArgumentException("Der Startindex muss kleiner oder gleich dem Endindex sein!");

			// End 0 means "up to the last element", so a range ending exactly at index 0 cannot be
			// asked for; for ["a","b","c"] with start 1 the result is "b,c" using separator ",".
			if (end == 0)
				end = enumerable.Count() - 1;
			while (start <= end)
			{
				result.Append
				(
					string.Format
					(
						// außer bei dem letzten Eintrag wird der Separator verwendet, da danach ja keine Trennung mehr nötig ist
						"{0}{1}", enumerable.ElementAt(start), start < end ? separator : string.Empty
					)
				);
                start++;
			}
			return result.ToString();
		}

		/// <summary>
		/// Vergleicht zwei Dictionary anhand der Anzahl, der Typen und der im Code definierten Equals-Methoden.
		/// </summary>
		/// <param name="dictionary1">Das erste zu überprüfende Dictionary.</param>
		/// <param name="dictionary2">Das zweite zu überprüfende Dictionary.</param>
		public static bool EqualsByItems<TKey, TValue>(this Dictionary<TKey, TValue> dictionary1, Dictionary<TKey, TValue> dictionary2)
		{
			// Pairs are matched by scanning, not by key lookup, so the comparer of either
			// dictionary plays no part; a null value throws on Equals.
			bool found = false;
			if (dictionary1 == null && dictionary2 == null)
				return true;
			else if (dictionary1 == null)
				return false;
			else if (dictionary2 == null)
				return false;
			// Anzahl muss gleich sein
			if (dictionary1.Count != dictionary2.Count)
				return false;
			// Gleichheit anhand der Equals-Methode prüfen
			foreach (var item1 in dictionary1)
			{
				found = false;
				foreach (var item2 in dictionary2)
				{
					if (item1.Key.Equals(item2.Key) && item1.Value.Equals(item2.Value))
					{
						found = true;
						break;
					}
				}
				if (!found)
					return false; // bereits ein Eintrag nicht gleich -> false
			}
			foreach (var item2 in dictionary2)
			{
				found = false;
				foreach (var item1 in dictionary1)
				{
					if (item2.Key.Equals(item1.Key) && item2.Value.Equals(item1.Value))
					{
						found = true;
						break;
					}
				}
				if (!found)
					return false; // bereits ein Eintrag nicht gleich -> false
			}
			
			// ansonsten wurde nicht false zurückgegeben -> es wurde alles abgeprüft und alles ist gleich -> true
			return true;
		}
    }
}
