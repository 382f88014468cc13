using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorToolStrip

    /// <summary>
    /// Translator for a ToolStrip (and, through its subclasses, a MenuStrip or StatusStrip): it has no
    /// text of its own, its items are its children.
    /// </summary>
    public class TranslatorToolStrip : IValvivelTranslator
    {
        #region Field

        private ToolStrip _control;

        #endregion

        #region Constructor

        public TranslatorToolStrip(ToolStrip control)
        { _control = control; }

        #endregion

        #region IValvivelTranslator Member

        public List<string> Strings
        {
            get { return new List<string>(); }
            set { }
        }

        public string Tag
        { get { return (_control.Tag != null) ? _control.Tag.ToString() : string.Empty; } }

        public string Name
        { get { return _control.Name; } }

        public List<object> Children
        {
            get { return _control.Items.Cast<object>().ToList(); }
        }

        #endregion
    }

    #endregion
}
