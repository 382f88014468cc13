/*
 * Fills the about box at construction: after the designer builds the controls and they are
 * translated, product name, a localized version string and the settings' download address replace
 * the placeholder texts, and clicking the link opens that same address.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Properties;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// About box with product name, version and the link to the download page.
    /// </summary>
    public partial class ValvivelAboutForm : Form
    {
        public ValvivelAboutForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);

            lblProductName.Text = Application.ProductName;
            lblVersion.Text = ValvivelMultiLanguage.Translate("Version {0}", Application.ProductVersion);
            lnkDownload.Text = Settings.Default.UrlDownload;
        }

        private void lnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the setting again on each click rather than using the link's text.
            Process.Start(Settings.Default.UrlDownload);
        }
    }
}
