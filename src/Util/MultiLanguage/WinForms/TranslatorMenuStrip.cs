using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorMenuStrip

    /// <summary>
    /// Translator for a MenuStrip: like any ToolStrip, its items are its children.
    /// </summary>
    public class TranslatorMenuStrip : TranslatorToolStrip
    {
        #region Constructor

        public TranslatorMenuStrip(MenuStrip control)
            : base(control)
        { }

        #endregion
    }

    #endregion
}
