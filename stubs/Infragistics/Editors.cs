// Stand-in for Infragistics.Win.UltraWinEditors and Infragistics.Win.UltraWinMaskedEdit:
// text, numeric, combo, check and masked editors built on the WinForms TextBox,
// CheckBox and MaskedTextBox; see README.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
        public EditorWithComboValueSource EditorValueSource { get; set; }
        public ItemCheckArea ItemCheckArea { get; set; }
        public string ListSeparator { get; set; }
    }

    /// <summary>The common base of the text and combo editors: a TextBox whose Value the code reads.</summary>
    public class TextEditorControlBase : TextBox, ISupportInitialize
    {
        private Appearance appearance;
        public event EventHandler ValueChanged;

        public virtual object Value
        {
            get { return Text; }
            set { Text = value == null || value is DBNull ? "" : value.ToString(); }
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; Editors.Apply(this, value); }
        }

        internal bool QuietText;

        protected void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!QuietText) OnValueChanged(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraTextEditor : TextEditorControlBase
    {
        public string StyleSetName { get; set; }
    }

    /// <summary>A number box: Value is a double or int read from the text, shown with the
    /// grouping and decimals of its MaskInput (such as "{LOC}n,nnn,nnn.nn").</summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        private Appearance appearance;
        private string maskInput;
        public event EventHandler ValueChanged;

        public UltraNumericEditor() { TextAlign = HorizontalAlignment.Right; }

        public NumericType NumericType { get; set; } = NumericType.Integer;
        /// <summary>
        /// PromptChar, the two mask modes and AlwaysInEditMode are only kept here and nothing reads
        /// them, while Infragistics uses them for the prompt shown, the clipboard text and the edit
        /// mode.
        /// </summary>
        public char PromptChar { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public bool AlwaysInEditMode { get; set; }
        /// <summary>
        /// The mask only sets the grouping and decimals of the text written when Value is set or
        /// focus leaves; typed characters are not limited by it, unlike Infragistics, where the
        /// mask governs what can be entered.
        /// </summary>
        public string MaskInput
        {
            get { return maskInput; }
            set { maskInput = value; }
        }
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; Editors.Apply(this, value); }
        }

        private string NumberFormat()
        {
            string mask = (maskInput ?? "").Replace("{LOC}", "");
            int dot = mask.IndexOf('.');
            int decimals = dot < 0 ? 0 : mask.Length - dot - 1;
            return (mask.Contains(",") ? "#,##0" : "0") + (decimals > 0 ? "." + new string('#', decimals) : "");
        }

        public object Value
        {
            get
            {
                var culture = CultureInfo.CurrentCulture.NumberFormat;
                string t = Text.Replace(culture.NumberGroupSeparator, "").Trim();
                double d;
                if (!double.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) d = 0;
                if (NumericType == NumericType.Integer) return (int)Math.Round(d);
                if (NumericType == NumericType.Decimal) return (decimal)d;
                return d;
            }
            set
            {
                double d;
                if (value == null || value is DBNull || Convert.ToString(value).Trim() == "") d = 0;
                else if (value is string s) { if (!double.TryParse(s.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, ""), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) d = 0; }
                else d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
                Text = d.ToString(NumberFormat(), CultureInfo.CurrentCulture);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Text.Trim() != "") Value = Value;
            base.OnLeave(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A value-list box: its items (ValueListItem, from Items or from the bound
    /// DataSource) open in a menu under it; Value is the chosen item's DataValue.</summary>
    public class UltraComboEditor : TextEditorControlBase
    {
        /// <summary>
        /// The list opens as a context menu of the item texts rather than the drop-down of
        /// Infragistics, and DropDownListWidth does not size it.
        /// </summary>
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private DropDownStyle dropDownStyle;
        private int selectedIndex = -1;
        private object dataSource;

        public UltraComboEditor() { menu.ItemClicked += (s, e) => SelectedIndex = menu.Items.IndexOf(e.ClickedItem); }

        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        private string displayMember, valueMember;
        /// <summary>Setting a member after DataSource binds the items again, as the control does.</summary>
        public string DisplayMember { get { return displayMember; } set { displayMember = value; DataBind(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; DataBind(); } }
        public int DropDownListWidth { get; set; }
        public event EventHandler SelectionChanged;

        public DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; ReadOnly = value == DropDownStyle.DropDownList; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; DataBind(); }
        }

        /// <summary>Fills Items from the rows of DataSource (ValueMember and DisplayMember).</summary>
        public void DataBind()
        {
            var list = dataSource == null ? null : ListBindingHelper.GetList(Infragistics.Win.UltraWinGrid.ListRows.Table(dataSource)) as IList;
            if (list == null) return;
            Items.Clear();
            var props = ListBindingHelper.GetListItemProperties(list);
            foreach (var item in list)
            {
                object v = Field(props, item, ValueMember), d = Field(props, item, DisplayMember);
                Items.Add(new ValueListItem(v ?? d, Convert.ToString(d ?? v)));
            }
            selectedIndex = -1;
        }

        private static object Field(PropertyDescriptorCollection props, object item, string member)
        {
            var p = string.IsNullOrEmpty(member) ? null : props.Find(member, true);
            return p?.GetValue(item);
        }

        public int SelectedIndex
        {
            get { return selectedIndex < Items.Count ? selectedIndex : -1; }
            set
            {
                if (value >= Items.Count) throw new ArgumentOutOfRangeException("value");
                selectedIndex = value;
                QuietText = true;
                try { Text = value < 0 ? "" : Items[value].ToString(); } finally { QuietText = false; }
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                OnValueChanged(EventArgs.Empty);
            }
        }

        public ValueListItem SelectedItem { get { return SelectedIndex < 0 ? null : Items[SelectedIndex]; } }

        public override object Value
        {
            get { return SelectedIndex >= 0 ? Items[SelectedIndex].DataValue : Text; }
            set
            {
                string v = Convert.ToString(value);
                int i = Items.ToList().FindIndex(it => Convert.ToString(it.DataValue) == v);
                if (i >= 0) SelectedIndex = i;
                else { selectedIndex = -1; Text = v; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!QuietText && selectedIndex >= 0 && selectedIndex < Items.Count && Text != Items[selectedIndex].ToString()) selectedIndex = -1;
            base.OnTextChanged(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (DropDownStyle == DropDownStyle.DropDownList) ShowList();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowList();
        }

        private void ShowList()
        {
            menu.Items.Clear();
            foreach (var it in Items) menu.Items.Add(it.ToString());
            if (menu.Items.Count > 0) menu.Show(this, 0, Height);
        }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private Appearance appearance;
        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; Editors.Apply(this, value); }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    internal static class Editors
    {
        /// <summary>Shows the colours of an appearance on a control (the rest is styling).</summary>
        internal static void Apply(Control control, Appearance appearance)
        {
            if (appearance == null) return;
            if (!appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
    public enum EditAsType { UseSpecifiedMask, Date, DateTime, Time, FormatText, Double, Integer, String }

    /// <summary>A masked box: InputMask such as "{LOC}dd/mm/yyyy" becomes the MaskedTextBox
    /// mask "00/00/0000"; Text keeps the literals and is empty while nothing is typed.</summary>
    public class UltraMaskedEdit : MaskedTextBox
    {
        private string inputMask;
        private Appearance appearance;

        public UltraMaskedEdit() { TextMaskFormat = MaskFormat.IncludeLiterals; }

        /// <summary>
        /// ClipMode and EditAs are kept but nothing reads them, unlike Infragistics, where they
        /// shape the clipboard text and the type of the edited value.
        /// </summary>
        public MaskMode ClipMode { get; set; }
        public EditAsType EditAs { get; set; }
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; Infragistics.Win.UltraWinEditors.Editors.Apply(this, value); }
        }
        public string InputMask
        {
            get { return inputMask; }
            set
            {
                inputMask = value;
                var mask = new System.Text.StringBuilder();
                // {date} always becomes dd/mm/yyyy here, whatever the current culture, while
                // Infragistics builds it from the culture's short date pattern.
                foreach (char c in (value ?? "").Replace("{LOC}", "").Replace("{date}", "dd/mm/yyyy"))
                    mask.Append("dmyhnst".IndexOf(char.ToLowerInvariant(c)) >= 0 ? '0' : c == '#' ? '9' : c);
                Mask = mask.ToString();
            }
        }

        public override string Text
        {
            get { return MaskedTextProvider != null && MaskedTextProvider.AssignedEditPositionCount == 0 ? "" : base.Text; }
            set { base.Text = value; }
        }
    }
}
