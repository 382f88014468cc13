/*
 * Fetches the newest released version number and tells the user whether an update exists.
 * GetCurrentVersion downloads the text at Settings.Default.UrlCurrentVersion into a temporary
 * file, parses it into Version and then calls Raise on VersionUpdated; GetCurrentVersionAsync does
 * the same on a new MTA thread. AskForUpdate only reads Version, so it shows the website error
 * unless a check has already finished with a parsable result.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Properties;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Util
{
    public class ValvivelVersionChecker
    {
        public event EventHandler VersionUpdated;

        public Version Version { get; private set; }
        private Thread _thread = null;

        /// <summary>
        /// When this runs through GetCurrentVersionAsync, Version is set and Raise is called on the
        /// worker thread, so handlers that touch forms must switch to the UI thread.
        /// </summary>
        public void GetCurrentVersion()
        {
            Version = this.GetCurrentSoftwareVersion();

            VersionUpdated.Raise(this);
        }

        public void GetCurrentVersionAsync()
        {
            _thread = new Thread(GetCurrentVersion);
            _thread.SetApartmentState(ApartmentState.MTA);
            _thread.Start();
        }

        public void AskForUpdate()
        {
            // Check if there is an update available afterwards
            if (Version == null)
            {
                MessageBox.Show(ValvivelMultiLanguage.Translate("The SlotcarLightController website could not be accessed. Please check your internet connection!"), ValvivelMultiLanguage.Translate("No version info available!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (Version > new Version(Application.ProductVersion))
            {
                if (MessageBox.Show(ValvivelMultiLanguage.Translate("Version {0} of the PrireVan has been released! Would you like to visit our website to download it now?", Version), ValvivelMultiLanguage.Translate("Update available!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    Process.Start(Settings.Default.UrlDownload);
            }
            else
                MessageBox.Show(ValvivelMultiLanguage.Translate("PrireVan is up to date."), ValvivelMultiLanguage.Translate("No update available!"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private Version GetCurrentSoftwareVersion()
        {
            // Get current version of application
            Version retValue = null;
            WebClient webClient = null;
            var tempFile = Path.GetTempFileName();
            try
            {
                webClient = new WebClient();
                webClient.DownloadFile(Settings.Default.UrlCurrentVersion, tempFile);

                // A network or parse failure leaves retValue null, which AskForUpdate reports as
                // an unreachable website.
                retValue = new Version(File.ReadAllText(tempFile));
            }
            catch
            {
                // Ignore any errors
            }
            finally
            {
                // Delete temporary file and release the web client, also after a failed check
                try { File.Delete(tempFile); } catch { }
                if (webClient != null) webClient.Dispose();
            }

            return retValue;
        }
    }
}
