/*
 * Lets ValvivelMultiLanguage.TranslateObject read and rewrite a form's title as a one-entry string
 * list, and walk on into the form's controls and the context menus held in its fields. Tag gives
 * the text of the form's Tag, or an empty string, and TranslateObject skips the form and
 * everything under it when that text equals IGNORE_LANGUAGE_TAG.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorForm

    /// <summary>
    /// Translator for a Form: its title and its controls.
    /// </summary>
    public class TranslatorForm : IValvivelTranslator
    {
        #region Field

        private Form _control;

        #endregion

        #region Constructor

        public TranslatorForm(Form control)
        { _control = control; }

        #endregion

        #region IValvivelTranslator Member

        public List<string> Strings
        {
            get { return new List<string> { _control.Text }; }
            // Only the first entry is read; TranslateObject hands back a list with as many entries
            // as the getter returned, which here is one.
            set { _control.Text = value[0]; }
        }

        public string Tag
        { get { return (_control.Tag != null) ? _control.Tag.ToString() : string.Empty; } }

        public string Name
        { get { return _control.Name; } }

        public List<object> Children
        {
            // Shares TranslatorControl's child lookup, so context menus kept in the form's fields
            // are translated even when they are not attached to any control.
            get { return TranslatorControl.GetChildren(_control); }
        }

        #endregion
    }

    #endregion
}
