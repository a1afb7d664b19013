// Stand-in for Infragistics.Win.UltraWinDataSource: a list source over a DataTable whose
// columns and rows the designer (or Cthuvien's bang_ultra) gives; see README.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        private readonly DataTable table = new DataTable("Band 0");

        public UltraDataSource() { Band = new UltraDataBand(table); Rows = new UltraDataRowsCollection(table); }
        public UltraDataSource(IContainer container) : this() { container?.Add(this); }

        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }

        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return table.DefaultView; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraDataBand
    {
        internal UltraDataBand(DataTable table) { Columns = new UltraDataColumnsCollection(table); }
        public UltraDataColumnsCollection Columns { get; }
    }

    public class UltraDataColumn : KeyedSubObjectBase
    {
        internal readonly DataColumn Column;
        public UltraDataColumn(string key) { Column = new DataColumn(key, typeof(string)); }
        public override string Key { get { return Column.ColumnName; } set { Column.ColumnName = value; } }
        public Type DataType { get { return Column.DataType; } set { Column.DataType = value; } }
    }

    public class UltraDataColumnsCollection : IEnumerable
    {
        private readonly DataTable table;
        internal UltraDataColumnsCollection(DataTable table) { this.table = table; }
        public int Count { get { return table.Columns.Count; } }
        public UltraDataColumn Add(string key, Type dataType)
        {
            var c = new UltraDataColumn(key) { DataType = dataType };
            table.Columns.Add(c.Column);
            return c;
        }
        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn c in columns) table.Columns.Add(c.Column);
        }
        public void Clear() { table.Rows.Clear(); table.Columns.Clear(); }
        public IEnumerator GetEnumerator() { return table.Columns.GetEnumerator(); }
    }

    public class UltraDataRow
    {
        private readonly object[] values;
        internal DataRow Row;
        public UltraDataRow(object[] values) { this.values = values; }
        internal UltraDataRow(DataRow row) { Row = row; }
        internal object[] Values { get { return values; } }
        public object this[string key] { get { return Row[key]; } set { Row[key] = value ?? DBNull.Value; } }
        public object this[int index] { get { return Row[index]; } set { Row[index] = value ?? DBNull.Value; } }
    }

    public class UltraDataRowsCollection : IEnumerable
    {
        private readonly DataTable table;
        internal UltraDataRowsCollection(DataTable table) { this.table = table; }
        public int Count { get { return table.Rows.Count; } }
        /// <summary>
        /// Each read wraps the DataRow in a new UltraDataRow, so two reads of one index give
        /// different objects, unlike Infragistics, where the collection keeps one row object for
        /// each row.
        /// </summary>
        public UltraDataRow this[int index] { get { return new UltraDataRow(table.Rows[index]); } }
        public void Clear() { table.Rows.Clear(); }
        public UltraDataRow Add() { return Add(new object[0]); }
        public UltraDataRow Add(object[] values)
        {
            var row = table.NewRow();
            for (int i = 0; i < values.Length && i < table.Columns.Count; i++) row[i] = values[i] ?? DBNull.Value;
            table.Rows.Add(row);
            return new UltraDataRow(row);
        }
        public void AddRange(object[] rows)
        {
            foreach (UltraDataRow r in rows) r.Row = Add(r.Values).Row;
        }
        public IEnumerator GetEnumerator() { foreach (DataRow r in table.Rows) yield return new UltraDataRow(r); }
    }
}
