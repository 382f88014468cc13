using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Util.ErrorHandling
{
    /// <summary>
    /// Shows the error report (system information, call stack and profile) and saves it to a file.
    /// </summary>
    public partial class ValvivelErrorReportForm : Form
    {
        /// <summary>
        /// Screenshot taken when the error window opened; it is saved beside the report.
        /// </summary>
        private string _screenShotFile;

        public ValvivelErrorReportForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);
        }

        /// <summary>
        /// Must be called before the form is shown.
        /// </summary>
        public void Init(ValvivelProfile profile, Exception exception, string screenShotFile)
        {
            var report = new StringBuilder(ValvivelErrorHandler.GatherSystemInformation(exception));

            _screenShotFile = screenShotFile;
            report.AppendLine("Profile:");
            report.AppendLine("-----------------------------------------------------------------------------------");
            report.AppendLine(ValvivelXmlObjects.SaveObjectToString(profile));
            txtReport.Text = report.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dlgSaveReport.ShowDialog(this) != DialogResult.OK)
                return;

            File.WriteAllText(dlgSaveReport.FileName, txtReport.Text);
            // Der Screenshot wird als PNG neben dem Bericht abgelegt
            if (File.Exists(_screenShotFile))
                File.Copy(_screenShotFile, Path.ChangeExtension(dlgSaveReport.FileName, ".png"), true);
        }
    }
}
