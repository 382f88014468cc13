/*
 * Icon kinds for tooltips: an info icon or a check-box icon.
 */
using System.Windows.Forms;

namespace VALVIVEL.PrireVan.Util.ToolTips
{
    public enum ValvivelToolTipIcon { Info, CheckBox }
}
