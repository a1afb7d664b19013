/*
 * Copies values between DataTable rows and the WinForms controls whose Name equals a column name,
 * recursing through nested container controls. P_TEXT_ROW builds a new row from the controls and
 * appends it. P_ROW_TEXT fills the controls from an existing row. P_MOI clears text boxes and
 * resets combo boxes to their first item. P_KTRA_CONTROL reports whether a control's name matches
 * one of the table's columns.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Classes
{
    class form1
    {
        /// <summary>
        /// Bán_xá giá_trị tại_các textbox_vào datarow
        /// </summary>
        public static void P_TEXT_ROW(ref DataTable b_dt, Control b_ct)
        {
            // The row is added only after every column has been filled, so a half-built row is
            // never placed in the table.
            DataRow dr = b_dt.NewRow();
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                // Each column triggers one full recursive walk of the control tree, and controls
                // whose names match no column are never read.
                P_DQ(b_ct, ref dr, b_dt.Columns[i].ColumnName);
            }
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                // A double column whose value converts to an empty string through chuyen.OBJ_S,
                // for example one with no matching control, is set to 0.
                if (chuyen.OBJ_S(dr[b_dt.Columns[i].ColumnName]) == "")
                    if (b_dt.Columns[i].DataType == typeof(double))
                        dr[b_dt.Columns[i].ColumnName] = 0;
            }
            b_dt.Rows.Add(dr);
        }
        private static void P_DQ(Control b_form, ref DataRow b_dr, string b_ten_cot)
        {
            for (int i = 0; i < b_form.Controls.Count; i++)
            {
                Control ctrl = b_form.Controls[i];
                // Children are searched before the control itself is tested, so inputs nested in
                // panels or group boxes are reached.
                if (ctrl.Controls.Count > 0)
                {
                    P_DQ(ctrl, ref b_dr, b_ten_cot);
                }
                if (b_ten_cot == ctrl.Name)
                {
                    // These checks use is, so subclasses of these control types also match.
                    if (ctrl is TextBox)
                    {
                        if (ctrl.Text == "" && b_dr.Table.Columns[b_ten_cot].DataType == typeof(double))
                            b_dr[b_ten_cot] = 0; else
                            b_dr[b_ten_cot] = ctrl.Text;
                    }
                    if (ctrl is ComboBox)
                    {
                        ComboBox cb = (ComboBox)ctrl;
                        // A combo box with no selected value writes DBNull.
                        b_dr[b_ten_cot] = cb.SelectedValue ?? DBNull.Value;
                    }
                    if (ctrl is CheckBox)
                    {
                        CheckBox cb = (CheckBox)ctrl;
                        // The checkbox state is stored as the strings "1" and "0", and P_ROW_TEXT
                        // reads back the same pair.
                        if (cb.Checked)
                            b_dr[b_ten_cot] = "1"; else
                            b_dr[b_ten_cot] = "0";
                    }
                    if (ctrl is MaskedTextBox)
                    {
                        b_dr[b_ten_cot] = ctrl.Text;
                    }
                }
            }
        }
        public static void P_ROW_TEXT(DataRow b_dr, Control b_ct)
        {
            DataTable b_dt = b_dr.Table;
            for (int i = 0; i < b_ct.Controls.Count; i++)
            {
                Control ctr = b_ct.Controls[i];
                if (ctr.Controls.Count > 0)
                    P_ROW_TEXT(b_dr, ctr);
                // Unlike P_DQ, these tests compare exact types, so a subclass is skipped unless it
                // is listed by name. Nested controls are filled before the container itself.
                if (ctr.GetType() == typeof(textTB))
                    if (P_KTRA_CONTROL(ctr, b_dt) == true)
                        ctr.Text = chuyen.OBJ_S(b_dr[ctr.Name]);
                if (ctr.GetType() == typeof(soTB))
                    if (P_KTRA_CONTROL(ctr, b_dt) == true)
                        ctr.Text = chuyen.OBJ_S(b_dr[ctr.Name]);
                if (ctr.GetType() == typeof(TextBox))
                    if (P_KTRA_CONTROL(ctr, b_dt) == true)
                        ctr.Text = chuyen.OBJ_S(b_dr[ctr.Name]);
                if (ctr.GetType() == typeof(MaskedTextBox))
                    if (P_KTRA_CONTROL(ctr, b_dt) == true)
                        ctr.Text = chuyen.OBJ_S(b_dr[ctr.Name]);
                if (ctr.GetType() == typeof(ComboBox))
                    if (P_KTRA_CONTROL(ctr, b_dt) == true)
                        ((ComboBox)ctr).SelectedValue = chuyen.OBJ_S(b_dr[ctr.Name]);
                if (ctr.GetType() == typeof(CheckBox))
                    if (P_KTRA_CONTROL(ctr, b_dt) == true)
                    {
                        // Any value other than "1" or "0" leaves the checkbox unchanged.
                        if (chuyen.OBJ_S(b_dr[ctr.Name]) == "1") ((CheckBox)ctr).Checked = true;
                        if (chuyen.OBJ_S(b_dr[ctr.Name]) == "0") ((CheckBox)ctr).Checked = false;
                    }

            }
        }
        public static void P_MOI(Control b_ctr)
        {
            for (int i = 0; i < b_ctr.Controls.Count; i++)
            {
                Control ctr = b_ctr.Controls[i];
                if (ctr.Controls.Count > 0)
                    P_MOI(ctr);
                // Only controls of exact type TextBox are cleared, so masked text boxes and
                // checkboxes keep their values.
                if (ctr.GetType() == typeof(TextBox))
                {
                    ctr.Text = "";
                }
                // Empty combo boxes are skipped, because Items[0] would otherwise throw.
                if (ctr.GetType() == typeof(ComboBox) && ((ComboBox)ctr).Items.Count > 0)
                {
                    ((ComboBox)ctr).SelectedItem = ((ComboBox)ctr).Items[0];
                }

            }
        }
        public static bool P_KTRA_CONTROL(Control b_ctr, DataTable b_dt)
        {
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                // Each column name passes through kytu.C_NVL before a case-sensitive comparison
                // with the control's Name, and the first match returns true.
                if (kytu.C_NVL(b_dt.Columns[i].ColumnName) == b_ctr.Name)
                    return true;
            }
            return false;
        }
    }
}
