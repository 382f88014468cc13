using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Util.ErrorHandling
{
    /// <summary>
    /// Informs the user about an error (header, text, error message); "Details" opens the error report.
    /// </summary>
    public partial class ValvivelErrorForm : Form
    {
        private ValvivelProfile _profile;
        private ValvivelErrorContext _context;
        /// <summary>
        /// Screenshot taken when the error window opened; it is saved beside the report.
        /// </summary>
        private string _screenShotFile;

        public ValvivelErrorForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);
        }

        /// <summary>
        /// Shows the error form for an unexpected exception.
        /// </summary>
        /// <param name="profile">The current profile (part of the error report).</param>
        /// <param name="exception">The exception that occured.</param>
        public static void Show(ValvivelProfile profile, Exception exception)
        {
            Show(profile, new ValvivelErrorContext()
            {
                Exception = exception,
                ErrorMessage = exception.Message,
                Header = ValvivelMultiLanguage.Translate("An unexpected error occured!"),
                Text = ValvivelMultiLanguage.Translate("An unexpected error occured in PrireVan. Please click the 'Details' button below for further information.")
            });
        }

        /// <summary>
        /// Shows the error form for the given error context.
        /// </summary>
        /// <param name="profile">The current profile (part of the error report).</param>
        /// <param name="context">Header, text, error message and exception of the error.</param>
        public static void Show(ValvivelProfile profile, ValvivelErrorContext context)
        {
            using (var form = new ValvivelErrorForm())
            {
                // Bildschirm festhalten, bevor das Fehlerfenster ihn verdeckt
                form._screenShotFile = Path.Combine(Path.GetTempPath(), "PrireVanError.png");
                ValvivelUtil.CreateScreenShot(form._screenShotFile, ImageFormat.Png);
                form._profile = profile;
                form._context = context;
                form.lblHeader.Text = context.Header;
                form.lblText.Text = context.Text;
                form.txtErrorMessage.Text = context.ErrorMessage.IsNullOrEmpty() ? context.Exception.Message : context.ErrorMessage;
                form.ShowDialog();
            }
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            using (var form = new ValvivelErrorReportForm())
            {
                form.Init(_profile, _context.Exception, _screenShotFile);
                form.ShowDialog(this);
            }
        }
    }
}
