using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class TranslatorToolStripMenuItem

    /// <summary>
    /// Class yang digunakan untuk mengubah atau mendapatkan item-item innerText pada ToolStripMenuItem.<br/>
    /// * Menggunakan array of List yaitu : List<String> L = new List<String>{Text, ToolTipText};<br/>
    /// * Other menggunakan String.
    /// </summary>
    public class TranslatorToolStripMenuItem : IValvivelTranslator  
    {
        #region Field

        private ToolStripMenuItem _control;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize TranslatorToolStripMenuItem.
        /// </summary>
        /// <param name="control">ToolStripMenuItem</param>
        public TranslatorToolStripMenuItem(ToolStripMenuItem control)
        { _control = control; }

        #endregion

        #region IValvivelTranslator Member

        /// <summary>
        /// Mendapatkan atau mengubah tulisan.
        /// </summary>
        public List<string> Strings
        {
            get { return new List<string> { _control.Text, _control.ToolTipText }; }
            // Always two entries, Text then ToolTipText; the setter reads them back by the same
            // positions.
            set 
            { 
                // The value must hold at least two entries, or indexing [1] throws
                // ArgumentOutOfRangeException; extra entries are ignored.
                _control.Text = value[0];
                _control.ToolTipText = value[1];
            }
        }

        /// <summary>
        /// Mendapatkan Tag pada control.
        /// </summary>
        public string Tag
        { get { return ( _control.Tag != null ) ? _control.Tag.ToString() : string.Empty; } }

        /// <summary>
        /// Mendapatkan Name pada control.
        /// </summary>
        public string Name
        { get { return _control.Name; } }

        /// <summary>
        /// Mendapatkan item-item yang ada didalam ToolStripMenuItem.
        /// </summary>
        public List<object> Children
        {
            // Returns a fresh snapshot of the drop-down items, so callers can walk or change it
            // without touching the menu's own collection.
            get
            {
                List<object> ret = new List<object>();

                // Holds ToolStripItem objects of any kind, including separators; an item with no
                // drop-down gives an empty list.
                for (int i = 0; i < _control.DropDownItems.Count; i++)
                    ret.Add(_control.DropDownItems[i]);

                return ret;
            }
        }

        #endregion
    }

    #endregion
}
