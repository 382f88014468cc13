/*
 * Plain data holder that pairs a component with the image, default icon kind, header and text for
 * its tooltip.
 */
using System.ComponentModel;
using System.Drawing;

namespace VALVIVEL.PrireVan.Util.ToolTips
{
    public class ValvivelToolTipInfo
    {
        public Component Control { get; set; }
        public Image Icon { get; set; }
        public ValvivelToolTipIcon DefaultIcon { get; set; }
        public string Header { get; set; }
        public string Text { get; set; }
    }
}
