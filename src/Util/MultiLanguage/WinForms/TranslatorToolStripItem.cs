/*
 * Lets ValvivelMultiLanguage.TranslateObject read and rewrite a tool strip item's text and
 * tooltip, and recurse into the item's drop-down list. For an item that has no drop-down, the
 * recursion ends here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorToolStripItem

    /// <summary>
    /// Translator for any ToolStripItem other than a ToolStripMenuItem: Text and ToolTipText, and
    /// the drop-down items of drop-down buttons.
    /// </summary>
    public class TranslatorToolStripItem : IValvivelTranslator
    {
        #region Field

        private ToolStripItem _control;

        #endregion

        #region Constructor

        public TranslatorToolStripItem(ToolStripItem control)
        { _control = control; }

        #endregion

        #region IValvivelTranslator Member

        public List<string> Strings
        {
            // TranslateObject keeps the English original of each entry by its position, so the
            // order must stay fixed: index 0 is Text and index 1 is ToolTipText. An empty or null
            // tooltip is handed back unchanged, because TranslateObject does not translate empty
            // strings.
            get { return new List<string> { _control.Text, _control.ToolTipText }; }
            set
            {
                _control.Text = value[0];
                _control.ToolTipText = value[1];
            }
        }

        public string Tag
        { get { return (_control.Tag != null) ? _control.Tag.ToString() : string.Empty; } }

        public string Name
        { get { return _control.Name; } }

        public List<object> Children
        {
            get
            {
                var dropDown = _control as ToolStripDropDownItem;
                // Only items derived from ToolStripDropDownItem have sub-items. Every other item
                // returns an empty list.
                return dropDown == null ? new List<object>() : dropDown.DropDownItems.Cast<object>().ToList();
            }
        }

        #endregion
    }

    #endregion
}
