/*
 * Shows one build step as a row of label, status icon and progress text that are recolored
 * together. Init sets the step name and resets the row, while Start, Update and Finish then track
 * a run of that step.
 */
using System.Drawing;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Logic.Build;
using VALVIVEL.PrireVan.Util.MultiLanguage;

namespace VALVIVEL.PrireVan.Gui.Panels {
	public partial class ValvivelBuildProgressPanel : UserControl {
		/// <summary>
		/// Idle background; the other four colors mark running, success, error and cancelled.
		/// </summary>
		private Color _COLOR_RESET = Color.FromKnownColor(KnownColor.Window);
		private Color _COLOR_RUNNING = Color.Gainsboro;
		private Color _COLOR_OK = Color.LightGreen;
		private Color _COLOR_ERROR = Color.Salmon;
		private Color _COLOR_CANCELLED = Color.Gold;

		public ValvivelBuildProgressPanel() {
			InitializeComponent();
		}

		public void Init(string buildStep) {
			lblBuildStep.Text = buildStep;
			Reset();
		}

		public void Reset() {
			picStatus.Image = imlStatusIcons.Images["Reset"];
			lblProgress.Text = ValvivelMultiLanguage.Translate("Ready");
			SetColor(_COLOR_RESET);
		}

		public void Start() {
			// Only the icon and color change here, so the text still shows the translated "Ready"
			// until the first Update.
			picStatus.Image = Properties.Resources.ProgressIndicator;
			SetColor(_COLOR_RUNNING);
		}

		public void Update(ValvivelBuildProgress progress) {
			// For example, a ProgressPercent of 42 shows "42%".
			lblProgress.Text = string.Format("{0}%", progress.ProgressPercent);
		}

		public void Finish(ValvivelBuildProgress progress) {
			// Any other status leaves the row unchanged, still in running colors.
			if (progress.Status == ValvivelBuildStatus.Success) {
				picStatus.Image = imlStatusIcons.Images["OK"];
				lblProgress.Text = ValvivelMultiLanguage.Translate("OK");
				SetColor(_COLOR_OK);
			} else if (progress.Status == ValvivelBuildStatus.Error) {
				picStatus.Image = imlStatusIcons.Images["Error"];
				lblProgress.Text = ValvivelMultiLanguage.Translate("Failed");
				SetColor(_COLOR_ERROR);
			} else if (progress.Status == ValvivelBuildStatus.Cancelled) {
				picStatus.Image = imlStatusIcons.Images["Cancelled"];
				lblProgress.Text = ValvivelMultiLanguage.Translate("Cancelled");
				SetColor(_COLOR_CANCELLED);
			}
		}

		/// <summary>
		/// All three controls share one background, so the row reads as a single colored bar.
		/// </summary>
		private void SetColor(Color color) {
			lblBuildStep.BackColor = color;
			lblProgress.BackColor = color;
			picStatus.BackColor = color;
		}
	}
}
