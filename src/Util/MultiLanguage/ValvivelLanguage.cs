using System.Globalization;

namespace VALVIVEL.PrireVan.Util.MultiLanguage
{
    /// <summary>
    /// A language the user can switch to: its ID (e.g. "de-DE") and the culture used to format
    /// numbers in translated texts.
    /// </summary>
    public class ValvivelLanguage
    {
        public ValvivelLanguage(string id)
        {
            ID = id;
            Culture = CultureInfo.GetCultureInfo(id);
        }

        public string ID { get; private set; }

        public CultureInfo Culture { get; private set; }
    }
}
