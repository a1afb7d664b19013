// Stand-in for the Infragistics grid controls (UltraGrid, UltraCombo, UltraDropDown):
// the grid is a DataGridView showing its DataSource with the designer's column layout,
// the combo a ComboBox over the same kind of rows; see README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBase : DataGridView, ISupportInitialize, IBandHost, IRowsHost
    {
        private UltraGridLayout layout;
        private object source;
        private int initializing;
        private bool bindPending;
        private bool binding;

        public UltraGridBase()
        {
            BindingContext = new BindingContext();
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            EditingControlShowing += (s, e) => { e.Control.KeyDown -= ForwardKeyDown; e.Control.KeyDown += ForwardKeyDown; };
            DataBindingComplete += Rebound;
            CellClick += RaiseClickCell;
            MouseDown += (s, e) => { if (!ContainsFocus) Focus(); };
            CellEnter += RaiseBeforeCellActivate;
            CurrentCellChanged += RaiseAfterCellActivate;
            CellLeave += RaiseBeforeCellDeactivate;
            UserDeletingRow += RaiseBeforeRowsDeleted;
        }

        /// <summary>Mono's DataGridView makes its columns anew when its window is created (and
        /// raises this event without its On method); the band's settings then go on the new columns.</summary>
        private void Rebound(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (binding || e.ListChangedType != ListChangedType.Reset) return;
            binding = true;
            try { ApplyLayout(); } finally { binding = false; }
        }

        private void ForwardKeyDown(object sender, KeyEventArgs e) { OnKeyDown(e); }

        /// <summary>Enter stays on its cell, as in the grid this stands in for: while a cell is
        /// edited it commits the text and raises KeyDown (which the DataGridView would not).</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && IsCurrentCellInEditMode)
            {
                EndEdit();
                OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
            return (this as UltraGrid)?.TakesNewRow(keyData) == true || base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return e.KeyData == Keys.Enter || (this as UltraGrid)?.TakesNewRow(e.KeyData) == true || base.ProcessDataGridViewKey(e);
        }

        public UltraGridLayout DisplayLayout { get { return layout ?? (layout = new UltraGridLayout(this)); } }
        public new RowsCollection Rows { get { return ((IRowsHost)this).AllRows; } }
        RowsCollection IRowsHost.AllRows
        {
            // Every read makes new UltraGridRow wrappers, as ActiveRow and ActiveCell do, so a row
            // reference is not the same object between reads, unlike Infragistics, where each row
            // is one lasting object.
            get { return new RowsCollection(() => base.Rows.Count - (AllowUserToAddRows ? 1 : 0), i => new UltraGridRow(this, base.Rows[i])); }
        }
        public UltraGridRow ActiveRow
        {
            get { var r = CurrentRow; return r == null || r.IsNewRow ? null : new UltraGridRow(this, r); }
        }
        public UltraGridCell ActiveCell
        {
            get
            {
                var c = CurrentCell;
                return c == null || ActiveRow == null ? null : new UltraGridCell(ActiveRow, KeyOf(Columns[c.ColumnIndex]));
            }
        }

        public new object DataSource
        {
            get { return source; }
            set
            {
                source = value;
                if (initializing > 0) bindPending = true; else Bind();
            }
        }

        public event ClickCellEventHandler ClickCell;
        public event EventHandler AfterCellActivate;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
        public event CancelEventHandler BeforeCellDeactivate;

        private void Bind()
        {
            object data = ListRows.Table(source);
            binding = true;
            try
            {
                base.DataSource = null;
                base.DataSource = data;
                ApplyLayout();
            }
            finally { binding = false; }
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
        }

        public void BeginInit() { initializing++; }
        public void EndInit()
        {
            if (initializing > 0) initializing--;
            if (initializing == 0 && bindPending) { bindPending = false; Bind(); }
        }

        internal static string KeyOf(DataGridViewColumn c)
        {
            return string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName;
        }

        internal DataGridViewColumn ColumnOf(string key)
        {
            foreach (DataGridViewColumn c in Columns)
                if (string.Equals(KeyOf(c), key, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        IList<string> IBandHost.Keys
        {
            get
            {
                if (Columns.Count == 0) return null;
                var keys = new List<string>();
                foreach (DataGridViewColumn c in Columns) keys.Add(KeyOf(c));
                return keys;
            }
        }

        /// <summary>Shows a band column's settings on the DataGridView column of the same key
        /// (an unbound column added by code gets one of its own).</summary>
        void IBandHost.Apply(UltraGridColumn column)
        {
            if (column.Key == null) return;
            var c = ColumnOf(column.Key);
            if (c == null && column.Unbound && Columns.Count > 0)
            {
                c = column.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                c.Name = column.Key;
                Columns.Add(c);
            }
            if (c == null) return;
            column.GridColumn = c;
            c.HeaderText = column.Header.Caption;
            if (column.WidthSet.HasValue) c.Width = Math.Max(column.WidthSet.Value, c.MinimumWidth);
            if (c.Visible == column.Hidden)
            {
                int row = CurrentCell != null && CurrentCell.ColumnIndex == c.Index && column.Hidden ? CurrentCell.RowIndex : -1;
                if (row >= 0) CurrentCell = null;
                c.Visible = !column.Hidden;
                if (row >= 0) new UltraGridRow(this, ((DataGridView)this).Rows[row]).Activate();
            }
            if (column.ActivationSet) c.ReadOnly = column.CellActivation != Activation.AllowEdit;
            if (!string.IsNullOrEmpty(column.Format)) c.DefaultCellStyle.Format = column.Format;
            if (column.SortIndicator == SortIndicator.Disabled) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (column.Header.PositionSet.HasValue && !applying) Reorder();
        }

        private bool applying;

        /// <summary>Puts the columns in the order of their VisiblePosition by moving each, in
        /// that order, to the end (the way both .NET's and Mono's DisplayIndex accept).</summary>
        private void Reorder()
        {
            var cols = DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Where(c => c.GridColumn != null && c.GridColumn.DataGridView == this)
                .OrderBy(c => c.Header.PositionSet ?? int.MaxValue).ThenBy(c => c.GridColumn.DisplayIndex).ToList();
            int last = Columns.Count - 1;
            foreach (var c in cols)
            {
                c.GridColumn.DisplayIndex = last;
                if (c.GridColumn.DisplayIndex != last) c.GridColumn.DisplayIndex = last + 1;
            }
        }


        private void ApplyLayout()
        {
            // Only band 0 is applied: the DataGridView shows one flat list, where Infragistics
            // shows child bands as nested rows.
            var band = DisplayLayout.Bands[0];
            applying = true;
            try
            {
                foreach (var c in band.Columns.Templates.Where(t => t.Unbound).ToList()) ((IBandHost)this).Apply(c);
                foreach (var c in band.Columns.Cast<UltraGridColumn>().ToList()) ((IBandHost)this).Apply(c);
            }
            finally { applying = false; }
            Reorder();
            // Of the Override settings only these four reach the DataGridView; the others set on
            // it change nothing here, unlike in Infragistics.
            var o = DisplayLayout.Override;
            if (o.RowSelectors != DefaultableBoolean.Default) RowHeadersVisible = o.RowSelectors == DefaultableBoolean.True;
            if (o.AllowDelete != DefaultableBoolean.Default) AllowUserToDeleteRows = o.AllowDelete == DefaultableBoolean.True;
            if (o.CellClickAction == CellClickAction.RowSelect) SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (o.SelectTypeRow == SelectType.Single) MultiSelect = false;
        }

        internal void RaiseBeforeRowsDeleted(BeforeRowsDeletedEventArgs e) { BeforeRowsDeleted?.Invoke(this, e); }
        internal bool RaiseBeforePerformAction(UltraGridAction action)
        {
            var e = new BeforeUltraGridPerformActionEventArgs(action);
            BeforePerformAction?.Invoke(this, e);
            return !e.Cancel;
        }

        private UltraGridCell CellAt(int row, int column)
        {
            return row < 0 || column < 0 || base.Rows[row].IsNewRow ? null : new UltraGridCell(new UltraGridRow(this, base.Rows[row]), KeyOf(Columns[column]));
        }

        // The Infragistics events come from the DataGridView's own events (Mono raises some of
        // them without the virtual On methods, so these are handlers, not overrides).
        private void RaiseClickCell(object sender, DataGridViewCellEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null) ClickCell?.Invoke(this, new ClickCellEventArgs(cell));
        }

        private void RaiseBeforeCellActivate(object sender, DataGridViewCellEventArgs e)
        {
            var cell = binding ? null : CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null) BeforeCellActivate?.Invoke(this, new CancelableCellEventArgs(cell));
        }

        /// <summary>Leaving a cell ends its edit, then raises BeforeCellDeactivate while it is still the active cell.</summary>
        private void RaiseBeforeCellDeactivate(object sender, DataGridViewCellEventArgs e)
        {
            if (binding || CellAt(e.RowIndex, e.ColumnIndex) == null) return;
            if (IsCurrentCellInEditMode) EndEdit();
            BeforeCellDeactivate?.Invoke(this, new CancelEventArgs());
        }

        private void RaiseAfterCellActivate(object sender, EventArgs e)
        {
            if (!binding && CurrentCell != null) AfterCellActivate?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseBeforeRowsDeleted(object sender, DataGridViewRowCancelEventArgs e)
        {
            var args = new BeforeRowsDeletedEventArgs(new[] { new UltraGridRow(this, e.Row) }, true);
            RaiseBeforeRowsDeleted(args);
            e.Cancel = args.Cancel;
        }
    }

    public class UltraGrid : UltraGridBase
    {
        /// <summary>
        /// These three are kept but have no effect on the DataGridView, unlike Infragistics, where
        /// they set how a cancelled row update is handled and how the grid is drawn.
        /// </summary>
        public RowUpdateCancelAction RowUpdateCancelAction { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public bool PerformAction(UltraGridAction action) { return PerformAction(action, false, false); }

        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            if (!RaiseBeforePerformAction(action)) return false;
            var cur = CurrentCell;
            switch (action)
            {
                case UltraGridAction.EnterEditMode: return cur != null && BeginEdit(true);
                case UltraGridAction.ExitEditMode: return EndEdit();
                case UltraGridAction.ExitEditModeWithCancel: return CancelEdit();
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowRow: return MoveTo(cur == null ? 0 : cur.RowIndex + 1, cur == null ? -1 : cur.ColumnIndex);
                case UltraGridAction.PrevRow:
                case UltraGridAction.AboveRow: return MoveTo(cur == null ? 0 : cur.RowIndex - 1, cur == null ? -1 : cur.ColumnIndex);
                case UltraGridAction.FirstRowInBlock: return MoveTo(0, cur == null ? -1 : cur.ColumnIndex);
                case UltraGridAction.NextCell:
                case UltraGridAction.PrevCell: return NextCell(cur, action == UltraGridAction.NextCell ? 1 : -1);
                case UltraGridAction.AddNew: return AddRow() && MoveTo(Rows.Count - 1, cur == null ? -1 : cur.ColumnIndex);
                case UltraGridAction.DeleteRows:
                    {
                        var rows = SelectedRows.Count > 0 ? SelectedRows.Cast<DataGridViewRow>().ToList() : CurrentRow != null ? new List<DataGridViewRow> { CurrentRow } : new List<DataGridViewRow>();
                        var args = new BeforeRowsDeletedEventArgs(rows.Select(r => new UltraGridRow(this, r)).ToArray(), true);
                        RaiseBeforeRowsDeleted(args);
                        if (args.Cancel) return false;
                        // No deletion prompt is shown even though DisplayPromptMsg is passed as
                        // true, unlike Infragistics, which asks before deleting while it stays
                        // true.
                        foreach (var r in rows) if (r.DataBoundItem is DataRowView drv) drv.Delete(); else ((DataGridView)this).Rows.Remove(r);
                        return true;
                    }
            }
            // Any other action does nothing here and returns false after BeforePerformAction has
            // been raised, while Infragistics carries out the whole set of grid actions.
            return false;
        }

        private bool AddRow()
        {
            EndEdit();
            var data = ListRows.Table(DataSource);
            var table = data as DataTable ?? ((data as IListSource)?.GetList() as DataView)?.Table;
            if (table == null) return false;
            table.Rows.Add(table.NewRow());
            return true;
        }

        /// <summary>The layout's AllowAddNew: moving on from the last row, once something is typed into it, goes into a
        /// new row below it, as into the add-row of the grid this stands in for.</summary>
        private bool TakesNew(int row)
        {
            var o = DisplayLayout.Override.AllowAddNew;
            if (o == AllowAddNew.Default || o == AllowAddNew.No || row != Rows.Count || row == 0) return false;
            EndEdit();
            var last = ((DataGridView)this).Rows[row - 1].DataBoundItem as DataRowView;
            return last != null && last.Row.ItemArray.Any(v => !(v is DBNull) && v.ToString() != "") && AddRow();
        }

        /// <summary>Tab on the last cell of the last row, or Down on that row, moves on as the actions do.</summary>
        internal bool TakesNewRow(Keys key)
        {
            var cur = CurrentCell;
            if (cur == null || cur.RowIndex != Rows.Count - 1) return false;
            if (key == Keys.Down) return PerformAction(UltraGridAction.BelowRow);
            var last = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).LastOrDefault();
            return key == Keys.Tab && cur.OwningColumn == last && PerformAction(UltraGridAction.NextCell);
        }

        private bool MoveTo(int row, int column)
        {
            TakesNew(row);
            if (row < 0 || row >= Rows.Count) return false;
            if (column < 0 || !Columns[column].Visible) column = Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? -1;
            if (column < 0) return false;
            CurrentCell = ((DataGridView)this).Rows[row].Cells[column];
            return true;
        }

        private bool NextCell(DataGridViewCell cur, int step)
        {
            if (cur == null) return MoveTo(0, -1);
            var visible = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            int i = visible.IndexOf(Columns[cur.ColumnIndex]) + step, row = cur.RowIndex;
            if (i >= visible.Count) { i = 0; row++; }
            if (i < 0) { i = visible.Count - 1; row--; }
            return MoveTo(row, visible[i].Index);
        }
    }

    /// <summary>A drop-down list of rows: a ComboBox over its DataSource, whose Value is the
    /// ValueMember of the chosen row; with a CheckStateMember the chosen rows are ticked.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize, IBandHost, IRowsHost
    {
        private readonly ListRows list;
        private UltraGridLayout layout;
        private object lastValue;
        private bool settingValue;

        public UltraCombo()
        {
            BindingContext = new BindingContext();
            list = new ListRows(DisplayLayout);
        }

        public UltraGridLayout DisplayLayout { get { return layout ?? (layout = new UltraGridLayout(this)); } }
        public RowsCollection Rows { get { return ((IRowsHost)this).AllRows; } }
        RowsCollection IRowsHost.AllRows { get { var r = list.Rows; return new RowsCollection(() => r.Count, i => r[i]); } }
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
        /// <summary>
        /// These four are only kept and are not passed to the ComboBox, so they change nothing
        /// here, unlike Infragistics, where they set auto-complete, suggestion filtering, the
        /// drop-down button and letter casing.
        /// </summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public CharacterCasing CharacterCasing { get; set; }

        public event EventHandler ValueChanged;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event RowSelectedEventHandler RowSelected;

        public new object DataSource
        {
            get { return list.Source; }
            set
            {
                list.Source = ListRows.Table(value);
                Quietly(() => base.DataSource = list.Source);
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            }
        }

        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { Quietly(() => base.DisplayMember = value); }
        }

        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { Quietly(() => base.ValueMember = value); }
        }

        /// <summary>Binds without choosing a row: like the control it stands in for, the combo
        /// starts empty, where a bound ComboBox would select its first item.</summary>
        private void Quietly(Action bind)
        {
            int before = SelectedIndex;
            settingValue = true;
            try
            {
                bind();
                if (before < 0 && SelectedIndex >= 0) SelectedIndex = -1;
            }
            finally { settingValue = false; }
        }

        /// <summary>The chosen row, or the row whose display text was typed.</summary>
        public UltraGridRow SelectedRow
        {
            get
            {
                if (SelectedIndex >= 0 && SelectedIndex < list.Rows.Count) return list.Rows[SelectedIndex];
                int i = Text == "" ? -1 : list.IndexOf(DisplayMember, Text);
                return i < 0 ? null : list.Rows[i];
            }
        }

        private bool CheckMode
        {
            get { return !string.IsNullOrEmpty(CheckedListSettings.CheckStateMember) && CheckedListSettings.EditorValueSource == EditorWithComboValueSource.CheckedItems; }
        }

        public CheckedRowsCollection CheckedRows
        {
            get
            {
                var member = CheckedListSettings.CheckStateMember;
                var rows = string.IsNullOrEmpty(member) ? new List<UltraGridRow>() : list.Rows.Where(r => IsTrue(r.GetValue(member))).ToList();
                return new CheckedRowsCollection(rows);
            }
        }

        private static bool IsTrue(object v) { return v is bool b ? b : Convert.ToString(v) == "True"; }

        public object Value
        {
            get
            {
                if (CheckMode) return Text;
                var row = SelectedRow;
                return row != null && !string.IsNullOrEmpty(ValueMember) ? row.GetValue(ValueMember) : Text;
            }
            set
            {
                int i = list.IndexOf(string.IsNullOrEmpty(ValueMember) ? DisplayMember : ValueMember, value);
                settingValue = true;
                try
                {
                    if (CheckMode)
                    {
                        foreach (var r in list.Rows) r.SetValue(CheckedListSettings.CheckStateMember, r.Index == i);
                        ShowChecked();
                    }
                    else
                    {
                        SelectedIndex = i;
                        if (i < 0) Text = value == null || value is DBNull ? "" : value.ToString();
                    }
                }
                finally { settingValue = false; }
                RaiseValueChanged();
            }
        }

        private void ShowChecked()
        {
            var member = string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember;
            Text = string.Join(CheckedListSettings.ListSeparator ?? ", ", CheckedRows.Select(r => Convert.ToString(r.GetValue(member))));
        }

        private void RaiseValueChanged()
        {
            var v = Value;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (settingValue) return;
            var row = SelectedRow;
            if (CheckMode && row != null)
            {
                var member = CheckedListSettings.CheckStateMember;
                row.SetValue(member, !IsTrue(row.GetValue(member)));
                settingValue = true;
                try { SelectedIndex = -1; ShowChecked(); } finally { settingValue = false; }
            }
            if (row != null) RowSelected?.Invoke(this, new RowSelectedEventArgs(row));
            RaiseValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!settingValue) RaiseValueChanged();
        }

        /// <summary>Leave only when focus moves to another control: Mono also raises it on the active control of an
        /// MDI child that is being shown or activated, where the control keeps its place.</summary>
        protected override void OnLeave(EventArgs e)
        {
            if (FindForm()?.ActiveControl != this) base.OnLeave(e);
        }

        IList<string> IBandHost.Keys { get { return list.Keys; } }
        /// <summary>
        /// Band column settings are ignored: the ComboBox lists just its DisplayMember text, where
        /// Infragistics drops down a grid of the band's columns with their captions, widths and
        /// hidden state.
        /// </summary>
        void IBandHost.Apply(UltraGridColumn column) { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A hidden list of rows that a grid column shows as its value list; its
    /// SelectedRow is the row matching the text of the active cell of that column.</summary>
    public class UltraDropDown : Control, IValueList, ISupportInitialize, IBandHost, IRowsHost
    {
        private readonly ListRows list;
        private UltraGridLayout layout;

        public UltraDropDown() { list = new ListRows(DisplayLayout); }

        internal UltraGridColumn Column { get; set; }
        public UltraGridLayout DisplayLayout { get { return layout ?? (layout = new UltraGridLayout(this)); } }
        public object DataSource { get { return list.Source; } set { list.Source = ListRows.Table(value); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public RowsCollection Rows { get { return ((IRowsHost)this).AllRows; } }
        RowsCollection IRowsHost.AllRows { get { var r = list.Rows; return new RowsCollection(() => r.Count, i => r[i]); } }

        public UltraGridRow SelectedRow
        {
            get
            {
                var text = Column?.ActiveText();
                if (text == null) return null;
                int i = list.IndexOf(ValueMember, text);
                if (i < 0) i = list.IndexOf(DisplayMember, text);
                return i < 0 ? null : list.Rows[i];
            }
        }

        IList<string> IBandHost.Keys { get { return list.Keys; } }
        /// <summary>
        /// Nothing is drawn and the list never drops down under a cell, unlike Infragistics, and
        /// band column settings are ignored; SelectedRow is found from the column's active text
        /// instead.
        /// </summary>
        void IBandHost.Apply(UltraGridColumn column) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
