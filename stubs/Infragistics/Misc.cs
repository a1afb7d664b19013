// Stand-in for Infragistics.Win.Misc, UltraWinToolTip and UltraWinTabbedMdi: label, button,
// panel, desktop alert (a small window with the caption and text), tool tips and the
// tabbed-MDI manager (the MDI children stay plain MDI windows); see README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.Misc
{
    public enum MultipleWindowDisplayStyle { Default, Cascaded, Tiled }

    public class UltraLabel : Label
    {
        private Appearance appearance;
        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                Editors.Apply(this, value);
                if (value != null) TextAlign = value.Alignment(TextAlign);
            }
        }
    }

    /// <summary>A button that draws its caption itself: Mono's button drops it when the form's autoscaling leaves the
    /// button lower than its font.</summary>
    public class UltraButton : Button
    {
        private Appearance appearance;
        private bool painting;
        public override string Text
        {
            get { return painting ? "" : base.Text; }
            set { base.Text = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try { base.OnPaint(e); } finally { painting = false; }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping);
        }
        /// <summary>
        /// ButtonStyle, StyleLibraryName, HotTrackAppearance, ImageSize, ShowOutline and
        /// TextRenderingMode are only stored and nothing here reads them, while the Infragistics
        /// button draws with them.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public string StyleLibraryName { get; set; }
        public Appearance HotTrackAppearance { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowOutline { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; Editors.Apply(this, value); }
        }
    }

    public class UltraPanel : Panel
    {
        /// <summary>The area the child controls go in: the panel itself.</summary>
        public Control ClientArea { get { return this; } }
    }

    public class UltraDesktopAlertShowWindowInfo
    {
        public UltraDesktopAlertShowWindowInfo() { }
        public UltraDesktopAlertShowWindowInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Shows each alert as a small window at the bottom right of the screen,
    /// with the caption and text given (their markup reduced to plain lines).</summary>
    public class UltraDesktopAlert : Component, ISupportInitialize
    {
        private readonly List<Form> windows = new List<Form>();

        public UltraDesktopAlert() { }
        public UltraDesktopAlert(IContainer container) { container?.Add(this); }

        public MultipleWindowDisplayStyle MultipleWindowDisplayStyle { get; set; }
        public DefaultableBoolean AutoClose { get; set; }

        private static string Plain(string markup)
        {
            string s = Regex.Replace(markup ?? "", "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            return System.Net.WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
        }

        public Form Show(string caption, string text) { return Show(new UltraDesktopAlertShowWindowInfo(caption, text)); }

        public Form Show(UltraDesktopAlertShowWindowInfo info)
        {
            var form = new Form
            {
                Text = Plain(info.Caption),
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(360, 200),
            };
            form.Controls.Add(new Label { Text = Plain(info.Text), Dock = DockStyle.Fill, Padding = new Padding(8) });
            var area = Screen.PrimaryScreen.WorkingArea;
            int offset = MultipleWindowDisplayStyle == MultipleWindowDisplayStyle.Tiled ? windows.Count * form.Height : windows.Count * 24;
            form.Location = new Point(area.Right - form.Width, Math.Max(area.Top, area.Bottom - form.Height - offset));
            form.FormClosed += (s, e) => windows.Remove(form);
            windows.Add(form);
            if (AutoClose != DefaultableBoolean.False)
            {
                var timer = new Timer { Interval = 5000 };
                timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
                timer.Start();
            }
            form.Show();
            return form;
        }

        public void CloseAll()
        {
            foreach (var f in windows.ToArray()) f.Close();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        /// <summary>
        /// Only the text is kept; the image, title and enabled arguments are dropped, where the
        /// Infragistics class keeps them as ToolTipImage, ToolTipTitle and Enabled.
        /// </summary>
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
        }
        public string ToolTipText { get; set; }
    }

    /// <summary>Shows each control's tool tip text through a WinForms ToolTip.</summary>
    public class UltraToolTipManager : Component
    {
        private readonly ToolTip tip = new ToolTip();
        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) { container?.Add(this); }
        public ContainerControl ContainingControl { get; set; }
        public void SetUltraToolTip(Control control, UltraToolTipInfo info) { tip.SetToolTip(control, info?.ToolTipText); }
        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>Keeps the MDI parent it is given; the children stay plain MDI windows.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) { container?.Add(this); }
        public Form MdiParent { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
