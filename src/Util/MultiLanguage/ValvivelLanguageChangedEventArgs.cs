using System;

namespace VALVIVEL.PrireVan.Util.MultiLanguage
{
    /// <summary>
    /// Event data of ValvivelMultiLanguage.LanguageChanged: the language switched to.
    /// </summary>
    public class ValvivelLanguageChangedEventArgs : EventArgs
    {
        public ValvivelLanguageChangedEventArgs(ValvivelLanguage language)
        {
            Language = language;
        }

        public ValvivelLanguage Language { get; private set; }
    }
}
