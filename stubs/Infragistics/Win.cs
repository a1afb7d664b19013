// Stand-in for Infragistics.Win and Infragistics.Shared (the shared appearance,
// value-list and enum types of the Infragistics WinForms controls); see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    public class KeyedSubObjectBase
    {
        public virtual string Key { get; set; }
    }
}

namespace Infragistics.Win
{
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, Raised }
    public enum GradientStyle { Default, None, Horizontal, Vertical, Elliptical, VerticalBump, ForwardDiagonal }
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientAlignment { Default, Element, Client, Form }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }
    public enum TextTrimming { Default, None, Character, EllipsisCharacter, Word, EllipsisWord }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum AutoSuggestFilterMode { Default, StartsWith, Contains }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, Never }
    public enum UIElementButtonStyle { Default, Button3D, FlatBorderless, Office2007RibbonButton, Office2010Button, Playstation3Button, WindowsVistaButton, WindowsXPToolbarButton }
    public enum HAlign { Default, Left, Center, Right }
    public enum EditorWithComboValueSource { Default, SelectedItem, CheckedItems }
    public enum ItemCheckArea { Default, CheckBox, Item }
    public enum TextRenderingMode { Default, GDI, GDIPlus }
    public enum ToolTipImage { Default, None, Info, Warning, Error }
    public enum TextFlowDirection { Horizontal, Vertical }

    /// <summary>Look of an element; colours and alignment are applied where the owner can show them.</summary>
    public class Appearance
    {
        private Color backColor, foreColor;
        internal event EventHandler Changed;
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BorderColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public HAlign TextHAlign { get; set; }
        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }
        public object Image { get; set; }
        public FontData FontData { get; } = new FontData();

        internal ContentAlignment Alignment(ContentAlignment fallback)
        {
            switch (TextHAlign)
            {
                case HAlign.Left: return ContentAlignment.MiddleLeft;
                case HAlign.Center: return ContentAlignment.MiddleCenter;
                case HAlign.Right: return ContentAlignment.MiddleRight;
                default: return fallback;
            }
        }
    }

    public class FontData
    {
        /// <summary>
        /// Only UnderlineAsString exists here; the Infragistics FontData also carries the name,
        /// size, bold and italic settings.
        /// </summary>
        public string UnderlineAsString { get; set; }
    }

    public class TextOrientationInfo
    {
        /// <summary>
        /// Degrees and flow direction are dropped, whereas the Infragistics class exposes them as
        /// Degrees and FlowDirection.
        /// </summary>
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection) { }
    }

    public class UIElement
    {
        public UIElement(Rectangle rect) { Rect = rect; }
        public Rectangle Rect { get; }
    }

    /// <summary>A list whose items a grid column can show and pick from.</summary>
    public interface IValueList { }

    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }
        public void Add(ValueListItem item) { items.Add(item); }
        public void AddRange(ValueListItem[] range) { items.AddRange(range); }
        public void Clear() { items.Clear(); }
        public IEnumerator<ValueListItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
