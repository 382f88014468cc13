using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorStatusStrip

    /// <summary>
    /// Translator for a StatusStrip: like any ToolStrip, its items are its children.
    /// </summary>
    public class TranslatorStatusStrip : TranslatorToolStrip
    {
        #region Constructor

        public TranslatorStatusStrip(StatusStrip control)
            : base(control)
        { }

        #endregion
    }

    #endregion
}
