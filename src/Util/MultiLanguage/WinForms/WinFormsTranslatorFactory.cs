using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage.WinForms
{
    #region Class WinFormsTranslatorFactory

    /// <summary>
    /// Class yang digunakan untuk membuat translator sesuai dengan jenis control.
    /// </summary>
    public class WinFormsTranslatorFactory : IValvivelTranslatorFactory
    {
        #region Field

        /// <summary>
        /// Default DateTimePicker format masing-masing control.
        /// Format Long, Short dan Time menjadi DateTimePickerFormat.Custom dengan pola yang sesuai, 
        /// tergantung Culture.
        /// </summary>
        Dictionary<string, DateTimePickerFormat> _dateTimePickerFormats = null;

        #endregion

        #region Constructor

        private static WinFormsTranslatorFactory _Instance = null;

        private WinFormsTranslatorFactory()
        { }

        /// <summary>
        /// Mendapatkan instance static.
        /// </summary>
        public static WinFormsTranslatorFactory DefaultInstance
        {
            get
            {
                // Lazy creation without a lock, so it is meant for use from the UI thread only.
                if ( _Instance == null )
                    _Instance = new WinFormsTranslatorFactory();

                return _Instance;
            }
        }

        #endregion

        #region IValvivelTranslatorFactory Member

        /// <summary>
        /// Membuat IValvivelTranslator sesuai dengan jenis object.
        /// </summary>
        /// <param name="control"></param>
        /// <returns>IValvivelTranslator</returns>
        public IValvivelTranslator CreateTranslator(object control)
        {
            IValvivelTranslator ret = null;

            // The order of the checks matters. Form subclasses come first, and the strip types are
            // matched exactly, so their subclasses fall through to the general Control branch.
            if (control.GetType().IsSubclassOf(typeof(Form)))
                ret = new TranslatorForm((Form)control);

            else if (control.GetType() == typeof(MenuStrip))
                ret = new TranslatorMenuStrip((MenuStrip)control);

            else if (control.GetType() == typeof(ToolStrip))
                ret = new TranslatorToolStrip((ToolStrip)control);

            else if (control.GetType() == typeof(StatusStrip))
                ret = new TranslatorStatusStrip((StatusStrip)control);

            else if (control.GetType() == typeof(ToolStripMenuItem))
                ret = new TranslatorToolStripMenuItem((ToolStripMenuItem)control); // Harus diletakkan diatas ToolStripItem, karena jika dibawah akan menjadi 
                                                                                    // ToolStripItem (yang sudah tdk spesifik lgi).

            else if (control.GetType().IsSubclassOf(typeof(ToolStripItem)))
                ret = new TranslatorToolStripItem((ToolStripItem)control);

            else if (control.GetType().IsSubclassOf(typeof(Control)) || control.GetType() == typeof(Control))
            {
                if (control.GetType() == typeof(DateTimePicker))
                {
                    #region Datetimepicker

                    // The first call records each picker's Format at design time, keyed by Name.
                    // Later calls read that recorded value, because this block has already set
                    // Format to Custom and the original kind would otherwise be lost.
                    if (_dateTimePickerFormats == null)
                        _dateTimePickerFormats = new Dictionary<string, DateTimePickerFormat>();

                    // Pickers that share a Name share one entry, so a later picker keeps the
                    // format recorded for the first.
                    if ( !_dateTimePickerFormats.ContainsKey( (control as DateTimePicker).Name ) )
                        _dateTimePickerFormats.Add( (control as DateTimePicker).Name, 
                            (control as DateTimePicker).Format );

                    foreach (KeyValuePair<string, DateTimePickerFormat> p in _dateTimePickerFormats)
                    {
                        if (p.Key == (control as DateTimePicker).Name)
                        {
                            // A recorded Custom format matches no case and is left as it is. For
                            // example, a picker recorded as Short gets the current culture's
                            // ShortDatePattern on every switch.
                            switch (p.Value)
                            {
                                case DateTimePickerFormat.Long:
                                    (control as DateTimePicker).Format = DateTimePickerFormat.Custom;
                                    (control as DateTimePicker).CustomFormat = ValvivelMultiLanguage.CurrentLanguage
                                        .Culture.DateTimeFormat.LongDatePattern;
                                    break;
                                case DateTimePickerFormat.Short:
                                    (control as DateTimePicker).Format = DateTimePickerFormat.Custom;
                                    (control as DateTimePicker).CustomFormat = ValvivelMultiLanguage.CurrentLanguage
                                        .Culture.DateTimeFormat.ShortDatePattern;
                                    break;
                                case DateTimePickerFormat.Time:
                                    (control as DateTimePicker).Format = DateTimePickerFormat.Custom;
                                    (control as DateTimePicker).CustomFormat = ValvivelMultiLanguage.CurrentLanguage
                                        .Culture.DateTimeFormat.LongTimePattern;
                                    break;
                            }
                        }
                    }

                    #endregion
                }
                else if (control.GetType() == typeof(NumericUpDown))
                {
                    #region NumericUpDown

                    // Stepping up then down (or down then up within one Increment of Maximum)
                    // leaves Value unchanged but makes the control redraw its text in the new
                    // culture. Near Maximum the order is reversed, because an up step would be
                    // clamped and the down step would then lower the value.
                    if ((control as NumericUpDown).Value + (control as NumericUpDown).Increment <= (control as NumericUpDown).Maximum)
                    {
                        (control as NumericUpDown).UpButton();
                        (control as NumericUpDown).DownButton();
                    }
                    else
                    {
                        (control as NumericUpDown).DownButton();
                        (control as NumericUpDown).UpButton();
                    }

                    #endregion
                }
                else
                {
                    // DateTimePicker and NumericUpDown are handled in place and return null, as
                    // does any object that is not a Form, strip item or Control. Callers must
                    // expect null.
                    ret = new TranslatorControl((Control)control);   // Untuk berbagai Type dari Control
                }
            }

            return ret;
        }

        #endregion
    }

    #endregion
}
