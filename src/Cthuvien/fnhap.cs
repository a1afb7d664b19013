using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Cthuvien
{
    /// <summary>The base of the data-entry forms; with esc set, the Esc key closes the form.</summary>
    public class fnhap : Form
    {
        [DefaultValue(false)]
        public bool esc { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (esc && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class textTB : TextBox { }

    public class soTB : TextBox { }

    /// <summary>A list box bound to a table (ValueMember "ma", DisplayMember "ten").</summary>
    public class DR_nhap : ComboBox
    {
        public string ten { get; set; } = "";
        public string kieu { get; set; }
    }

    /// <summary>A code box; the characters of kt_loc cannot be typed into it.</summary>
    public class ma : UltraTextEditor
    {
        public string ten { get; set; } = "";
        public string gchu { get; set; } = "";
        public string lke { get; set; } = "";
        public string ktra { get; set; } = "";
        public string kt_loc { get; set; } = "";
        public string f_tkhao { get; set; } = "";
        public string f_sht_tkhao { get; set; } = "";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!string.IsNullOrEmpty(kt_loc) && kt_loc.IndexOf(e.KeyChar) >= 0) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>A free-text box.</summary>
    public class nd : UltraTextEditor
    {
        public string ktc { get; set; } = "";
        public string f_tkhao { get; set; } = "";
        public string f_sht_tkhao { get; set; } = "";
    }

    /// <summary>A switch whose text is one of the values of lke ("K;C;D"): typing a value's first letter chooses it.</summary>
    public class kieu : UltraTextEditor
    {
        public string lke { get; set; } = "";
        public string ten { get; set; } = "";

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!ReadOnly && !char.IsControl(e.KeyChar))
            {
                foreach (string b_gt in lke.Split(';'))
                    if (b_gt.Trim() != "" && char.ToUpper(b_gt.Trim()[0]) == char.ToUpper(e.KeyChar))
                    {
                        Text = b_gt.Trim();
                        break;
                    }
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    /// <summary>A group switch like kieu, with its legend in cthich ("T-Toàn bộ; N-NSD").</summary>
    public class nhom : kieu
    {
        public string cthich { get; set; } = "";
        public string gchu { get; set; } = "";
    }

    /// <summary>A number box: so_nguyen integer and so_tp decimal digits.</summary>
    public class so : UltraNumericEditor
    {
        public string gchu { get; set; } = "";
        public int so_nguyen { get; set; }
        public int so_tp { get; set; }
    }

    /// <summary>A date box; its text is dd/MM/yyyy.</summary>
    public class ngay : UltraMaskedEdit
    {
        public string ten { get; set; } = "";
        public bool ktra { get; set; }
        public bool kieu_date { get; set; }
        public string f_tkhao { get; set; } = "";
        public string f_sht_tkhao { get; set; } = "";
    }

    /// <summary>A look-up drop-down of several columns.</summary>
    public class DR_nhapW : UltraCombo
    {
        public string ten { get; set; } = "";
        public string kieu { get; set; }
    }

    /// <summary>The list grid of the report forms.</summary>
    public class GR_lke : UltraGrid { }

    /// <summary>A value-list drop-down.</summary>
    public class DR_nhapE : UltraComboEditor
    {
        public string ten { get; set; } = "";
        public string kieu { get; set; }
    }
}
