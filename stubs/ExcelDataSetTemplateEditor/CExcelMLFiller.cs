// Replacement for the ExcelDataSetTemplateEditor library (CExcelMLFiller), which no registry serves.
// It fills an Excel XML (SpreadsheetML) template from the tables of a DataSet, by their names:
//   {TABLE.column}  the value of that column; a Row holding it is repeated once per record of TABLE
//                   (other tables named in the same Row give their first record);
//   {TABLE.*}       a cell standing alone with it becomes one cell per column of TABLE, with the values;
//   {TABLE:*}       a cell standing alone with it becomes one cell per column of TABLE, with the names.
// A template or a name that does not fit sets OperationFailed and adds the reason to ErrorList.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace ExcelDataSetTemplateEditor
{
    public class CExcelMLFiller
    {
        private const string SS = "urn:schemas-microsoft-com:office:spreadsheet";
        private static readonly Regex Field = new Regex(@"\{(\w+)([.:])(\*|\w+)\}");
        private readonly DataSet data;
        private readonly List<string> errors = new List<string>();
        private XmlNamespaceManager ns;

        public CExcelMLFiller(DataSet ds, string templateXml)
        {
            data = ds;
            ExcelMLDocument = new XmlDocument { PreserveWhitespace = true };
            try
            {
                ExcelMLDocument.LoadXml(templateXml);
                if (ExcelMLDocument.DocumentElement.LocalName != "Workbook" || ExcelMLDocument.DocumentElement.NamespaceURI != SS)
                    errors.Add("The template is not an Excel XML workbook.");
            }
            catch (XmlException ex)
            {
                errors.Add("The template cannot be read: " + ex.Message);
            }
            ns = new XmlNamespaceManager(ExcelMLDocument.NameTable);
            ns.AddNamespace("ss", SS);
        }

        public XmlDocument ExcelMLDocument { get; private set; }

        public List<string> ErrorList { get { return errors; } }

        public bool OperationFailed { get { return errors.Count > 0; } }

        public void Transform()
        {
            foreach (XmlElement table in ExcelMLDocument.SelectNodes("//ss:Table", ns))
            {
                table.RemoveAttribute("ExpandedRowCount", SS);
                table.RemoveAttribute("ExpandedColumnCount", SS);
                int added = 0;
                foreach (XmlElement row in table.SelectNodes("ss:Row", ns).Cast<XmlElement>().ToList())
                {
                    Shift(row, added);
                    DataTable source = RowTable(row);
                    if (OperationFailed) return;
                    int count = source == null ? 1 : source.Rows.Count;
                    XmlNode after = row;
                    for (int i = 0; i < count; i++)
                    {
                        XmlElement copy = (XmlElement)row.CloneNode(true);
                        if (i > 0) copy.RemoveAttribute("Index", SS);
                        FillRow(copy, source, i);
                        table.InsertAfter(copy, after);
                        after = copy;
                    }
                    table.RemoveChild(row);
                    added += count - 1;
                }
            }
        }

        private static void Shift(XmlElement node, int by)
        {
            string index = node.GetAttribute("Index", SS);
            if (by != 0 && index != "")
                node.SetAttribute("Index", SS, (int.Parse(index) + by).ToString(CultureInfo.InvariantCulture));
        }

        // The table whose records the row repeats: the first one named with a '.' field.
        private DataTable RowTable(XmlElement row)
        {
            foreach (XmlElement d in row.SelectNodes("ss:Cell/ss:Data", ns))
                foreach (Match m in Field.Matches(d.InnerText))
                {
                    DataTable t = Table(m.Groups[1].Value);
                    if (t != null && m.Groups[2].Value == ".") return t;
                }
            return null;
        }

        private DataTable Table(string name)
        {
            if (data != null && data.Tables.Contains(name)) return data.Tables[name];
            errors.Add("The DataSet has no table " + name + ".");
            return null;
        }

        private void FillRow(XmlElement row, DataTable source, int record)
        {
            int added = 0;
            foreach (XmlElement cell in row.SelectNodes("ss:Cell", ns).Cast<XmlElement>().ToList())
            {
                Shift(cell, added);
                XmlElement d = (XmlElement)cell.SelectSingleNode("ss:Data", ns);
                if (d == null) continue;
                Match whole = Field.Match(d.InnerText);
                if (whole.Success && whole.Value == d.InnerText.Trim())
                {
                    DataTable t = Table(whole.Groups[1].Value);
                    if (t == null) return;
                    int r = t == source ? record : 0;
                    if (whole.Groups[3].Value != "*")
                    {
                        SetValue(d, Value(t, r, whole.Groups[3].Value));
                        continue;
                    }
                    XmlNode after = cell;
                    for (int c = 1; c < t.Columns.Count; c++)
                    {
                        XmlElement copy = (XmlElement)cell.CloneNode(true);
                        copy.RemoveAttribute("Index", SS);
                        SetValue((XmlElement)copy.SelectSingleNode("ss:Data", ns), whole.Groups[2].Value == ":" ? t.Columns[c].ColumnName : Value(t, r, t.Columns[c].ColumnName));
                        row.InsertAfter(copy, after);
                        after = copy;
                    }
                    if (t.Columns.Count == 0) SetValue(d, "");
                    else SetValue(d, whole.Groups[2].Value == ":" ? t.Columns[0].ColumnName : Value(t, r, t.Columns[0].ColumnName));
                    added += Math.Max(t.Columns.Count, 1) - 1;
                    continue;
                }
                string text = Field.Replace(d.InnerText, m =>
                {
                    DataTable t = Table(m.Groups[1].Value);
                    return t == null ? "" : Convert.ToString(Value(t, t == source ? record : 0, m.Groups[3].Value), CultureInfo.CurrentCulture);
                });
                if (OperationFailed) return;
                SetValue(d, text);
            }
        }

        private object Value(DataTable t, int record, string column)
        {
            if (!t.Columns.Contains(column))
            {
                errors.Add("The table " + t.TableName + " has no column " + column + ".");
                return "";
            }
            return record < t.Rows.Count ? t.Rows[record][column] : null;
        }

        private static void SetValue(XmlElement d, object v)
        {
            string type = "String", text;
            if (v is DateTime)
            {
                type = "DateTime";
                text = ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            else if (v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal)
            {
                type = "Number";
                text = Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            else text = v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
            d.SetAttribute("Type", SS, type);
            d.InnerText = text;
        }
    }
}
