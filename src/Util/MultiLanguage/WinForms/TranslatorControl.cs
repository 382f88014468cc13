using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorControl

    /// <summary>
    /// Translator for any other Control: its Text (not for input controls, whose text belongs to
    /// the user), its child controls, the items of a tool strip and the context menus it holds.
    /// </summary>
    public class TranslatorControl : IValvivelTranslator
    {
        #region Field

        private Control _control;

        #endregion

        #region Constructor

        public TranslatorControl(Control control)
        { _control = control; }

        #endregion

        #region IValvivelTranslator Member

        public List<string> Strings
        {
            get
            {
                if (_control is TextBoxBase || _control is ComboBox || _control is UpDownBase)
                    return new List<string>();
                return new List<string> { _control.Text };
            }
            set
            {
                if (value.Count > 0 && _control.Text != value[0])
                    _control.Text = value[0];
            }
        }

        public string Tag
        { get { return (_control.Tag != null) ? _control.Tag.ToString() : string.Empty; } }

        public string Name
        { get { return _control.Name; } }

        public List<object> Children
        {
            get { return GetChildren(_control); }
        }

        #endregion

        /// <summary>
        /// Child controls, tool strip items and the context menus that the control holds in its
        /// fields (designer code shows them itself, so they are not always attached).
        /// </summary>
        internal static List<object> GetChildren(Control control)
        {
            List<object> ret = control.Controls.Cast<object>().ToList();

            if (control is ToolStrip)
                ret.AddRange(((ToolStrip)control).Items.Cast<object>());

            foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (typeof(ContextMenuStrip).IsAssignableFrom(field.FieldType))
                {
                    object menu = field.GetValue(control);
                    if (menu != null && !ret.Contains(menu))
                        ret.Add(menu);
                }
            }

            return ret;
        }
    }

    #endregion
}
