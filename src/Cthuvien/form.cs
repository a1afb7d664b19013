using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    /// <summary>Form work: fit to the screen, a row's values into the controls, an error message.</summary>
    public static class form
    {
        /// <summary>Scales a form designed for b_rong x b_cao to the working area of the screen.</summary>
        public static void P_KTHUOC(Form b_form, float b_rong, float b_cao)
        {
            Rectangle b_mh = Screen.PrimaryScreen.WorkingArea;
            b_form.Scale(new SizeF(b_mh.Width / b_rong, b_mh.Height / b_cao));
        }
        /// <summary>Puts b_dr[col] into the control named col for each listed column (comma-separated), looking through the containers.</summary>
        public static void P_ROW_TEXT(Control b_form, DataRow b_dr, string b_ds_cot)
        {
            foreach (string b_cot in b_ds_cot.Split(',').Select(c => c.Trim()).Where(c => c != ""))
            {
                if (!b_dr.Table.Columns.Contains(b_cot)) continue;
                foreach (Control b_ct in b_form.Controls.Find(b_cot, true))
                {
                    string b_gt = chuyen.OBJ_S(b_dr[b_cot]);
                    if (b_ct is UltraCombo) ((UltraCombo)b_ct).Value = b_gt;
                    else if (b_ct is TextEditorControlBase) ((TextEditorControlBase)b_ct).Value = b_gt;
                    else if (b_ct is UltraNumericEditor) ((UltraNumericEditor)b_ct).Value = b_dr[b_cot];
                    else if (b_ct is ComboBox && ((ComboBox)b_ct).DataSource != null) ((ComboBox)b_ct).SelectedValue = b_gt;
                    else b_ct.Text = b_gt;
                }
            }
        }
        public static void P_LOI(Form b_form, string b_loi)
        {
            MessageBox.Show(b_form, b_loi, b_form == null ? "" : b_form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>The open forms.</summary>
    public static class form2
    {
        /// <summary>The open form named b_ten, or null.</summary>
        public static Form Ff_MO(string b_ten)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == b_ten && !f.IsDisposed);
        }
    }
}
