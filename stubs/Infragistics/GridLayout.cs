// Stand-in for the layout part of Infragistics.Win.UltraWinGrid: the bands, columns,
// headers and override settings that the designer code sets on a grid or combo; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum ScrollStyle { Default, Deferred, Immediate }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum SelectType { Default, None, Single, Extended }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum HeaderCheckBoxVisibility { Default, Never, Always, WhenUsingCheckEditor }
    public enum HeaderCheckBoxAlignment { Default, Left, Center, Right }
    public enum HeaderCheckBoxSynchronization { Default, None, Band, RowsCollection }
    public enum RowUpdateCancelAction { CancelUpdate, RetainDataAndActivation }
    public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree, Sychronized }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum EmptyRowStyle { AlignWithDataRows, ExtendFirstCell, ExtendRowSelector, HideRowSelector, PrefixWithEmptyCell }
    public enum FixedRowIndicator { Default, None, Button }
    public enum FixedRowSortOrder { Default, Sorted, FixOrder }
    public enum RowFilterAction { Default, HideFilteredOutRows, DisableFilteredOutRows, AppearancesOnly }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum TipStyle { Default, Show, Hide }
    public enum AllowMultiCellOperation { Default, None, Copy, Cut, Delete, Paste, Undo, Redo, All }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum AllowAddNew { Default, No, TemplateOnBottom }

    /// <summary>What a grid, combo or drop-down lends its band: the keys of the columns it shows.</summary>
    internal interface IBandHost
    {
        IList<string> Keys { get; }
        void Apply(UltraGridColumn column);
    }

    public class UltraGridLayout
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        internal readonly IBandHost Host;
        internal UltraGridLayout(IBandHost host) { Host = host; Bands = new BandsCollection(this); BandsSerializer = new BandsSerializer(this); }
        internal List<UltraGridBand> BandList { get { return bands; } }
        public BandsCollection Bands { get; }
        public BandsSerializer BandsSerializer { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public RowsCollection Rows { get { return (Host as IRowsHost)?.AllRows; } }
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public int MaxColScrollRegions { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
    }

    public class BandsCollection
    {
        private readonly UltraGridLayout layout;
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public int Count { get { return layout.BandList.Count; } }
        public UltraGridBand this[int index]
        {
            // An index past the end adds empty bands up to that index rather than failing, unlike
            // Infragistics, which throws for a band index out of range.
            get
            {
                while (layout.BandList.Count <= index) layout.BandsSerializer.Add(new UltraGridBand("Band " + layout.BandList.Count, -1));
                return layout.BandList[index];
            }
        }
    }

    /// <summary>Where the designer hands the grid its bands and their columns.</summary>
    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
        public void Add(UltraGridBand band)
        {
            band.Layout = layout;
            var list = layout.BandList;
            if (list.Count > 0 && list[0].Columns.TemplateCount == 0 && list.Count == 1) list[0] = band;
            else list.Add(band);
            if (list[0] == band && layout.Host != null) foreach (var c in band.Columns.Templates) layout.Host.Apply(c);
        }
        public void AddRange(UltraGridBand[] range) { foreach (var b in range) Add(b); }
    }

    public class UltraGridBand : KeyedSubObjectBase
    {
        /// <summary>
        /// The parentIndex argument is ignored here, so a band never gets a parent band, unlike
        /// Infragistics, which uses it to link the band to the band at that index.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); }
        internal UltraGridLayout Layout { get; set; }
        internal IBandHost Host { get { return Layout != null && Layout.BandList.Count > 0 && Layout.BandList[0] == this ? Layout.Host : null; } }
        public ColumnsCollection Columns { get; }
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
    }

    /// <summary>The band's columns: the data's columns in their order, keeping the settings
    /// made for a key before or after the data came, plus the unbound columns added by code.</summary>
    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> templates = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        internal int TemplateCount { get { return templates.Count; } }
        internal IEnumerable<UltraGridColumn> Templates { get { return templates; } }

        internal UltraGridColumn Find(string key)
        {
            foreach (var c in templates) if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        internal UltraGridColumn Get(string key)
        {
            var c = Find(key);
            if (c == null) { c = new UltraGridColumn(key); Attach(c); }
            return c;
        }

        private void Attach(UltraGridColumn c)
        {
            c.Band = band;
            templates.Add(c);
        }

        private List<UltraGridColumn> Current()
        {
            var keys = band.Host?.Keys;
            if (keys == null) return templates;
            var list = new List<UltraGridColumn>();
            foreach (var k in keys) list.Add(Get(k));
            foreach (var c in templates) if (c.Unbound && !list.Contains(c)) list.Add(c);
            return list;
        }

        public int Count { get { return Current().Count; } }
        public UltraGridColumn this[int index] { get { return Current()[index]; } }
        /// <summary>
        /// A key with no column yet creates and attaches a new column here, unlike Infragistics,
        /// which throws an ArgumentException for an unknown key (which is why Exists is used there
        /// before indexing).
        /// </summary>
        public UltraGridColumn this[string key] { get { return Get(key); } }
        public object[] All { get { return Current().ToArray(); } }

        public UltraGridColumn Add()
        {
            var c = new UltraGridColumn(null) { Unbound = true };
            Attach(c);
            return c;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn c in columns)
            {
                var old = Find(c.Key);
                if (old != null) templates.Remove(old);
                Attach(c);
                band.Host?.Apply(c);
            }
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() { return Current().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridColumn : KeyedSubObjectBase
    {
        private string key;
        private int? width;
        private bool? hidden;
        private Activation activation = Activation.AllowEdit;
        private bool activationSet;
        private string format;
        private object valueList;
        internal DataGridViewColumn GridColumn;

        public UltraGridColumn(string key) { this.key = key; Header = new ColumnHeader(this); }
        /// <summary>
        /// Only the key and sortIndicator are kept here; visiblePosition, valueList, sortIndex and
        /// descending are ignored, unlike Infragistics, which applies them to the header position,
        /// value list and sort settings.
        /// </summary>
        public UltraGridColumn(string key, int visiblePosition, object valueList, int sortIndex, SortIndicator sortIndicator, bool descending)
            : this(key) { SortIndicator = sortIndicator; }
        /// <summary>
        /// Both visiblePosition and format are ignored here, unlike Infragistics, which sets the
        /// header's VisiblePosition and the column's Format from them.
        /// </summary>
        public UltraGridColumn(string key, int visiblePosition, string format) : this(key) { }

        internal UltraGridBand Band { get; set; }
        internal bool Unbound { get; set; }
        internal void Changed() { Band?.Host?.Apply(this); }

        public override string Key
        {
            get { return key; }
            set { key = value; Changed(); }
        }
        public ColumnHeader Header { get; }
        public int Index { get { return Band == null ? -1 : Array.IndexOf(Band.Columns.All, this); } }
        public int Width
        {
            get { return GridColumn != null ? GridColumn.Width : width ?? 100; }
            set { width = value; Changed(); }
        }
        internal int? WidthSet { get { return width; } }
        public bool Hidden
        {
            get { return hidden ?? false; }
            set { hidden = value; Changed(); }
        }
        public Activation CellActivation
        {
            get { return activation; }
            set { activation = value; activationSet = true; Changed(); }
        }
        internal bool ActivationSet { get { return activationSet; } }
        public string Format
        {
            get { return format; }
            set { format = value; Changed(); }
        }
        public object ValueList
        {
            get { return valueList; }
            set
            {
                valueList = value;
                if (value is UltraDropDown dd) dd.Column = this;
            }
        }
        public SortIndicator SortIndicator { get; set; }
        public Appearance CellAppearance { get; set; }
        public string MaskInput { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; }
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public object EditorComponent { get; set; }
        public Type DataType { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public object DefaultCellValue { get; set; }

        /// <summary>Text of the active cell in this column, for a drop-down picking its row.</summary>
        internal string ActiveText()
        {
            var grid = GridColumn?.DataGridView as UltraGridBase;
            var cell = grid?.ActiveCell;
            return cell != null && cell.Column == this ? cell.Text : null;
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int? position;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.Changed(); }
        }
        internal bool CaptionSet { get { return caption != null; } }
        public int VisiblePosition
        {
            get { return position ?? column.Index; }
            set { position = value; column.Changed(); }
        }
        internal int? PositionSet { get { return position; } }
        public Appearance Appearance { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
        public TextOrientationInfo TextOrientation { get; set; }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSizing RowSizing { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public FixedRowSortOrder FixedRowSortOrder { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
        public EmptyRowStyle Style { get; set; }
    }
}
