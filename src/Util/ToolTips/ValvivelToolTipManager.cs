/*
 * Keeps a table from each registered control or tool strip item to its tooltip data, and hooks
 * that component's hover, leave and mouse-down events. On hover, one shared owner-drawn ToolTip is
 * shown. Its Popup handler sizes it and its Draw handler paints it, both from _shownInfo, which is
 * the only link between the Show call and the drawing. Leave, mouse-down and unregistering hide it
 * and clear _shownInfo. The ToolTip and the bold header font are created on the first hover and
 * then reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace VALVIVEL.PrireVan.Util.ToolTips
{
    /// <summary>
    /// Zeigt zu registrierten Controls und ToolStripItems einen Tooltip mit Überschrift, Text und Icon,
    /// solange der Mauszeiger darauf ruht und die Option "Tooltips anzeigen" aktiv ist.
    /// </summary>
    public static class ValvivelToolTipManager
    {
        /// <summary>
        /// Layout in pixels: the icon is a 16×16 square, a 6 px gap separates border, icon, header
        /// and text, and the body text wraps at 320 px.
        /// </summary>
        private const int _ICON_SIZE = 16;
        private const int _PADDING = 6;
        private const int _MAX_TEXT_WIDTH = 320;

        /// <summary>
        /// Die registrierten Tooltips je Control bzw. ToolStripItem.
        /// </summary>
        private static Dictionary<Component, ValvivelToolTipInfo> _toolTips = new Dictionary<Component, ValvivelToolTipInfo>();
        /// <summary>
        /// Stays null until the first hover that passes all checks, which is why HideToolTip tests
        /// it.
        /// </summary>
        private static ToolTip _toolTip;
        /// <summary>
        /// The tooltip currently on screen, or null when none is shown; Popup and Draw read it.
        /// </summary>
        private static ValvivelToolTipInfo _shownInfo;
        private static Font _headerFont;

        /// <summary>
        /// Registriert einen Tooltip für das Control bzw. ToolStripItem; ein bereits registrierter wird ersetzt.
        /// </summary>
        /// <param name="control">Control oder ToolStripItem.</param>
        /// <param name="header">Die Überschrift.</param>
        /// <param name="text">Der Text, [NewLine] erzeugt einen Zeilenumbruch.</param>
        /// <param name="icon">Das anzuzeigende Icon oder null für das Standard-Icon.</param>
        /// <param name="defaultIcon">Das Standard-Icon, falls kein Icon angegeben ist.</param>
        public static void RegisterToolTip(Component control, string header, string text, Image icon, ValvivelToolTipIcon defaultIcon)
        {
            // Unregistering first means that registering twice does not subscribe the handlers
            // twice, and Dictionary.Add does not throw on the existing key.
            UnregisterToolTip(control);
            _toolTips.Add(control, new ValvivelToolTipInfo()
            {
                Control = control,
                Header = header,
                Text = (text ?? string.Empty).Replace("[NewLine]", Environment.NewLine),
                Icon = icon,
                DefaultIcon = defaultIcon
            });

            // A component that is neither a Control nor a ToolStripItem is stored, but gets no
            // handlers, so its tooltip never appears.
            if (control is Control)
            {
                ((Control)control).MouseHover += Control_MouseHover;
                ((Control)control).MouseLeave += Control_MouseLeave;
                ((Control)control).MouseDown += Control_MouseDown;
            }
            else if (control is ToolStripItem)
            {
                ((ToolStripItem)control).MouseHover += Control_MouseHover;
                ((ToolStripItem)control).MouseLeave += Control_MouseLeave;
                ((ToolStripItem)control).MouseDown += Control_MouseDown;
            }
        }

        /// <summary>
        /// Entfernt den Tooltip des Controls bzw. ToolStripItems.
        /// </summary>
        public static void UnregisterToolTip(Component control)
        {
            // Null or unregistered components are ignored.
            if (control == null || !_toolTips.ContainsKey(control))
                return;

            // Hides the tooltip if it belongs to this component, so _shownInfo does not go on
            // pointing at removed data.
            if (_shownInfo == _toolTips[control])
                HideToolTip();
            _toolTips.Remove(control);

            if (control is Control)
            {
                ((Control)control).MouseHover -= Control_MouseHover;
                ((Control)control).MouseLeave -= Control_MouseLeave;
                ((Control)control).MouseDown -= Control_MouseDown;
            }
            else if (control is ToolStripItem)
            {
                ((ToolStripItem)control).MouseHover -= Control_MouseHover;
                ((ToolStripItem)control).MouseLeave -= Control_MouseLeave;
                ((ToolStripItem)control).MouseDown -= Control_MouseDown;
            }
        }

        private static void Control_MouseHover(object sender, EventArgs e)
        {
            ValvivelToolTipInfo info;
            Control window;
            Point location;

            // The option is read on every hover, so switching it takes effect without registering
            // again.
            if (!ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_SHOW_TOOL_TIPS))
                return;
            if (!_toolTips.TryGetValue((Component)sender, out info))
                return;

            // ToolStripItems sind keine Controls: der Tooltip wird an ihrem ToolStrip angezeigt
            if (sender is ToolStripItem)
            {
                // The location is in the owner strip's client coordinates: the item's left edge, 2
                // px below its bottom edge. An item that is not on a strip has no owner and is
                // skipped below.
                window = ((ToolStripItem)sender).Owner;
                location = new Point(((ToolStripItem)sender).Bounds.Left, ((ToolStripItem)sender).Bounds.Bottom + 2);
            }
            else
            {
                window = (Control)sender;
                // For a control, the location is relative to the control itself: at its left edge,
                // 2 px below its bottom.
                location = new Point(0, window.Height + 2);
            }
            if (window == null || window.IsDisposed)
                return;

            if (_toolTip == null)
            {
                // Owner drawing makes the Popup and Draw handlers decide the size and the content.
                _toolTip = new ToolTip() { OwnerDraw = true, UseAnimation = false, UseFading = false };
                _toolTip.Popup += ToolTip_Popup;
                _toolTip.Draw += ToolTip_Draw;
                _headerFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            }
            // This must be set before Show, because the Popup and Draw handlers take what they
            // measure and paint from it.
            _shownInfo = info;
            // Text is never null here, because registering turns null into an empty string; when
            // it is empty, the header is passed instead.
            _toolTip.Show(info.Text.IsNullOrEmpty() ? info.Header : info.Text, window, location);
        }

        private static void Control_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();
        }

        /// <summary>
        /// Ein Klick öffnet oft einen Dialog, danach kommt kein MouseLeave mehr.
        /// </summary>
        private static void Control_MouseDown(object sender, MouseEventArgs e)
        {
            HideToolTip();
        }

        private static void HideToolTip()
        {
            if (_toolTip != null && _shownInfo != null)
            {
                // Finds the window the same way as the hover handler did, since the tooltip was
                // shown on that window.
                Control window = _shownInfo.Control is ToolStripItem ? ((ToolStripItem)_shownInfo.Control).Owner : _shownInfo.Control as Control;
                if (window != null && !window.IsDisposed)
                    _toolTip.Hide(window);
            }
            // Cleared even when nothing could be hidden, so no stale data is left for a later
            // Draw.
            _shownInfo = null;
        }

        private static void ToolTip_Popup(object sender, PopupEventArgs e)
        {
            if (_shownInfo == null)
                return;

            // Width is three gaps (left, between icon and text, right) plus the icon plus the
            // wider of header and text. Height is three gaps plus the header row (at least the
            // icon's height) plus the text. For example, a 100×15 header and 200×30 text give
            // 18+16+200 = 234 by 18+16+30 = 64.
            Size headerSize = TextRenderer.MeasureText(_shownInfo.Header ?? string.Empty, _headerFont);
            Size textSize = TextRenderer.MeasureText(_shownInfo.Text, SystemFonts.DefaultFont, new Size(_MAX_TEXT_WIDTH, 0), TextFormatFlags.WordBreak);
            e.ToolTipSize = new Size(
                _PADDING * 3 + _ICON_SIZE + Math.Max(headerSize.Width, textSize.Width),
                _PADDING * 3 + Math.Max(_ICON_SIZE, headerSize.Height) + textSize.Height);
        }

        private static void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            ValvivelToolTipInfo info = _shownInfo;
            // The icon sits one gap in from the top-left corner, and all text starts one gap to
            // its right, at left+28.
            Rectangle iconBounds = new Rectangle(e.Bounds.Left + _PADDING, e.Bounds.Top + _PADDING, _ICON_SIZE, _ICON_SIZE);
            int textLeft = iconBounds.Right + _PADDING;

            e.DrawBackground();
            e.DrawBorder();
            // Background and border are drawn first, so if _shownInfo was cleared meanwhile, an
            // empty box is painted rather than nothing.
            if (info == null)
                return;

            // Icon: das angegebene Bild, sonst das Standard-Icon
            if (info.Icon != null)
                e.Graphics.DrawImage(info.Icon, iconBounds);
            else if (info.DefaultIcon == ValvivelToolTipIcon.CheckBox)
                CheckBoxRenderer.DrawCheckBox(e.Graphics, iconBounds.Location, CheckBoxState.CheckedNormal);
            else
                e.Graphics.DrawIcon(SystemIcons.Information, iconBounds);

            Size headerSize = TextRenderer.MeasureText(info.Header ?? string.Empty, _headerFont);
            TextRenderer.DrawText(e.Graphics, info.Header, _headerFont, new Point(textLeft, e.Bounds.Top + _PADDING), SystemColors.InfoText);
            // The text starts below the header row, using the same row height and gap as Popup, so
            // it fits the size computed there; its width leaves one gap on the right.
            TextRenderer.DrawText(e.Graphics, info.Text, SystemFonts.DefaultFont,
                new Rectangle(textLeft, e.Bounds.Top + _PADDING * 2 + Math.Max(_ICON_SIZE, headerSize.Height), e.Bounds.Width - textLeft - _PADDING, e.Bounds.Height),
                SystemColors.InfoText, TextFormatFlags.WordBreak);
        }
    }
}
