/*
 * Event handlers and helpers for the gr_lke grid on the bke_di_sgp form. The column checkboxes
 * each pass themselves and gr_lke to chon_cot. CT_MOI unchecks a group of these checkboxes and
 * then calls chon_cot for twelve of them, while CT_XEM calls it for eleven without changing any.
 * The cell-activation handlers decide whether tinh, cod and kluong can be edited, based on the
 * user's unit code and the row's so_id, and after a grid click they load addresses for the dchi
 * column. The Excel import feeds each so_hieu from Sheet1 through the so_hieu box and BILL_CT, and
 * changing loai_tp refilters the partner list ma_dtac from b_dt_bcuoc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Cthuvien;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Data.OleDb;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;


namespace transporter.Forms.KT
{
    public partial class bke_di_sgp : fnhap
    {
       /// <summary>
       /// Unchecked puts the dr_den value list on the tinh column. Checked sets the value list to
       /// null, so tinh cells lose that list.
       /// </summary>
       private void chk_tn_CheckedChanged(object sender, EventArgs e)
       {
           if (chk_tn.Checked == false)
           {
               gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
           }
           else
           {
               gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
           }
       }

       /// <summary>
       /// Reads the current user with se.Fse_KTRA and the row index with grid2.Fi_TIM_ROW. Only the
       /// unit codes listed here change anything. For any other unit, column activation is left as
       /// it was. CellActivation is set on the whole column, so each setting applies to every row
       /// until another activation changes it.
       /// </summary>
       private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
       {
           se.se_nsd b_nsd = se.Fse_KTRA();
           int i_row = grid2.Fi_TIM_ROW(this.gr_lke);
           if ((b_nsd.ma_dvi == "530") || (b_nsd.ma_dvi == "531") || (b_nsd.ma_dvi == "532") || (b_nsd.ma_dvi == "533") || (b_nsd.ma_dvi == "534") || (b_nsd.ma_dvi == "535") || (b_nsd.ma_dvi == "350") || (b_nsd.ma_dvi == "360") || (b_nsd.ma_dvi == "141") || (b_nsd.ma_dvi == "142") || (b_nsd.ma_dvi == "148") || (b_nsd.ma_dvi == "140") || (b_nsd.ma_dvi == "100") || (b_nsd.ma_dvi == "820") || (b_nsd.ma_dvi == "890") || (b_nsd.ma_dvi == "950") || (b_nsd.ma_dvi == "480"))
           {
               // Inside the outer block the unit part of this test matches the outer list, so only
               // so_id decides. A row whose so_id text is "0" makes tinh and cod editable.
               if ((gr_lke.Rows[i_row].Cells["so_id"].Text == "0") & ((b_nsd.ma_dvi == "530") || (b_nsd.ma_dvi == "531") || (b_nsd.ma_dvi == "532") || (b_nsd.ma_dvi == "533") || (b_nsd.ma_dvi == "534") || (b_nsd.ma_dvi == "535") || (b_nsd.ma_dvi == "350") || (b_nsd.ma_dvi == "360") || (b_nsd.ma_dvi == "141") || (b_nsd.ma_dvi == "142") || (b_nsd.ma_dvi == "148") || (b_nsd.ma_dvi == "140") || (b_nsd.ma_dvi == "100") || (b_nsd.ma_dvi == "820") || (b_nsd.ma_dvi == "890") || (b_nsd.ma_dvi == "950") || (b_nsd.ma_dvi == "480")))
               {
                   this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                   this.gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
               }
               else
               {
                   // For any other row, chon_cot is reapplied for cod. Units other than 141, 142,
                   // 148, 140 and 480 also get tinh and kluong set to NoEdit.
                   chon_cot(this.cod, this.gr_lke);
                   if (!((b_nsd.ma_dvi == "141") || (b_nsd.ma_dvi == "142") || (b_nsd.ma_dvi == "148") || (b_nsd.ma_dvi == "140") || (b_nsd.ma_dvi == "480")))
                   {
                       this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
                       this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;
                   }
               }
           }
       }
       /// <summary>
       /// A partner must be chosen in ma_dtac before any file is opened.
       /// </summary>
       private void btn_nh_excel_Click(object sender, EventArgs e)
       {
           if (ma_dtac.Value == null)
           {
               MessageBox.Show("loi:Chọn đối tác:loi");
               return;
           }
           else
           {
               se.se_nsd b_nsd = se.Fse_KTRA();
               string filename = string.Empty;
               // b_dt_excel is a shared field. Its columns are cleared as well as its rows, so the
               // layout of a previous sheet does not carry into this fill.
               b_dt_excel.Columns.Clear();
               b_dt_excel.Rows.Clear();
               OpenFileDialog dlg = new OpenFileDialog();
               dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
               dlg.Title = "Select a Excel file";
               if (dlg.ShowDialog() == DialogResult.OK)
                   filename = dlg.FileName;
               // Cancelling the dialog leaves filename empty, so the method returns before a
               // connection is created.
               if (filename == string.Empty)
               {
                   return;
               }
               OleDbConnection con = new OleDbConnection();
               try
               {
                   // Any path containing "xlsx" uses the ACE 12.0 provider with Excel 12.0
                   // properties, and any other path uses Jet 4.0 with Excel 8.0. IMEX=1 asks the
                   // driver to read mixed-type columns as text.
                   if (filename.Contains("xlsx"))
                       con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename +

                                   ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                   else
                       con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename +

                                   ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                   // Only the worksheet named Sheet1 is read. Fill opens the closed connection and
                   // closes it again afterwards.
                   OleDbDataAdapter db = new OleDbDataAdapter("select * from  [Sheet1$]", con);
                   db.Fill(b_dt_excel);

                   // If renaming so_bill to SO_HIEU throws, the exception is swallowed and the
                   // import goes on.
                   try
                   {
                       bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                   }
                   catch
                   {
                   }
                   bang.P_DON(ref b_dt_excel, "SO_HIEU");

                   // Column lookup in a DataTable ignores case when there is no exact match, so
                   // "so_hieu" finds SO_HIEU. For each row, b_loi_excel is reset to "0", the value
                   // goes into so_hieu and BILL_CT runs. A "1" left in b_loi_excel stops the loop.
                   // Otherwise so_hieu is cleared and b_so_hieu_enter is set to "1" before the
                   // next row.
                   for (int ii = 0; ii < b_dt_excel.Rows.Count; ii++)
                   {
                       b_loi_excel = "0";
                       so_hieu.Text = b_dt_excel.Rows[ii]["so_hieu"].ToString();
                       BILL_CT();
                       if (b_loi_excel == "1")
                       {
                           break;
                       }
                       else
                       {
                           so_hieu.Text = "";
                           b_so_hieu_enter = "1";
                       }
                   }
                   // After a stop, the flag is reset and ultraDataSource1 is emptied and rebound,
                   // so the grid shows no rows.
                   if (b_loi_excel == "1")
                   {
                       b_loi_excel = "0";
                       ultraDataSource1.Rows.Clear();
                       gr_lke.DataSource = ultraDataSource1;
                       return;
                   }

               }
               catch (Exception ex)
               {
                   // Any error while opening or reading is shown in a message box. The finally
                   // block disposes the connection on every path.
                   MessageBox.Show(ex.Message);
               }
               finally
               {
                   con.Dispose();
               }
           }
       }

       /// <summary>
       /// Puts the upper-cased ma of the selected row back into ma_dtac and queries
       /// CPN_BANG_CUOC_HOI with it. A first cell of "K" unchecks chk_vat and any other value
       /// checks it. The outer catch discards every error: with no selected row nothing changes,
       /// and with an empty result ma_dtac is already set but chk_vat and ten_ctu are left as they
       /// were.
       /// </summary>
       private void ma_dtac_Leave(object sender, EventArgs e)
       {
           try
           {
               ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
               DataTable dt_temp;
               dt_temp = dbsql.Fdt_LKE(new object[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() }, "CPN_BANG_CUOC_HOI");
               string temp = dt_temp.Rows[0][0].ToString();
               if (temp == "K")
               {
                   chk_vat.Checked = false;
               }
               else
               {
                   chk_vat.Checked = true;
               }
               // ten_ctu is filled from the partner text only while it is blank, so a title the
               // user typed is kept.
               if (ten_ctu.Text.Trim() == "")
               {
                   try
                   {
                       ten_ctu.Text = ma_dtac.Text;
                   }

                   catch
                   {
                   }
               }
           }
           catch (Exception)
           {
           }
       }
       private void so_hieu_TextChanged(object sender, EventArgs e)
       {

       }

       /// <summary>
       /// Moves kluong_phat so its left edge matches the kluong cell of the first row. If there is
       /// no row yet, or the cell has no UI element, the exception is swallowed and the checkbox
       /// stays where it is.
       /// </summary>
       private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
       {
           try
           {
               Rectangle b1 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
               kluong_phat.Left = b1.Left;
           }
           catch (Exception)
           {
           }
       }
       #region INCHON

       private void kluong_phat_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.kluong_phat, this.gr_lke);
       }
       #endregion
       #region INCHON

       private void tinh_CheckedChanged(object sender, EventArgs e)
       {
          chon_cot(this.tinh, this.gr_lke);
       }
       #endregion
       /// <summary>
       /// Sets b_bstt to "K" and unchecks eight checkboxes. cuoc_phat, dv_bs, cuoc_bs and ma_kh are
       /// not unchecked, so chon_cot receives them in their current state. The explicit calls still
       /// run for boxes that were already unchecked, where no CheckedChanged event would fire.
       /// </summary>
       private void CT_MOI()
       {
           b_bstt="K";
           kluong_phat.Checked = false;
           huyen.Checked = false;
           cod.Checked = false;
           ghi_chu.Checked = false;
           tinh.Checked = false;
           loai_bp_phat.Checked = false;
           bill_dtac.Checked = false;
           dchi.Checked = false;
           chon_cot(this.cod, this.gr_lke);
           chon_cot(this.tinh, this.gr_lke);
           chon_cot(this.huyen, this.gr_lke);
           chon_cot(this.kluong_phat, this.gr_lke);
           chon_cot(this.cuoc_phat, this.gr_lke);
           chon_cot(this.ghi_chu, this.gr_lke);
           chon_cot(this.dv_bs, this.gr_lke);
           chon_cot(this.cuoc_bs, this.gr_lke);
           chon_cot(this.dchi, this.gr_lke);
           chon_cot(this.loai_bp_phat, this.gr_lke);
           chon_cot(this.bill_dtac, this.gr_lke);
           chon_cot(this.ma_kh, this.gr_lke);
       }
       #region INCHON
       /// <summary>
       /// Same calls as CT_MOI except ma_kh, with no checkbox changed first.
       /// </summary>
       private void CT_XEM()
       {
           chon_cot(this.cod, this.gr_lke);
           chon_cot(this.tinh, this.gr_lke);
           chon_cot(this.huyen, this.gr_lke);
           chon_cot(this.kluong_phat, this.gr_lke);
           chon_cot(this.cuoc_phat, this.gr_lke);
           chon_cot(this.ghi_chu, this.gr_lke);
           chon_cot(this.dv_bs, this.gr_lke);
           chon_cot(this.cuoc_bs, this.gr_lke);
           chon_cot(this.loai_bp_phat, this.gr_lke);
           chon_cot(this.bill_dtac, this.gr_lke);
           chon_cot(this.dchi, this.gr_lke);
       }
       #endregion
       private void huyen_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.huyen, this.gr_lke);
       }

       private void cod_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.cod, this.gr_lke);
       }

       private void ghi_chu_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.ghi_chu, this.gr_lke);
       }

       private void cuoc_phat_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.cuoc_phat, this.gr_lke);
       }

       private void dv_bs_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.dv_bs, this.gr_lke);
       }

       private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
       {
           chon_cot(this.cuoc_bs, this.gr_lke);
       }
        private void loai_bp_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.loai_bp_phat, this.gr_lke);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.bill_dtac, this.gr_lke);

        }
private void dchi_CheckedChanged(object sender, EventArgs e)
{
    chon_cot(this.dchi, this.gr_lke);
}


private void ma_kh_CheckedChanged(object sender, EventArgs e)
{
    chon_cot(this.ma_kh, this.gr_lke);
}
/// <summary>
/// tong is handled only here; neither CT_MOI nor CT_XEM passes it to chon_cot.
/// </summary>
private void tong_CheckedChanged(object sender, EventArgs e)
{
    chon_cot(this.tong, this.gr_lke);
}

private void ultraLabel8_Click(object sender, EventArgs e)
{

}

/// <summary>
/// ma_kh is read from the active row for every column, but work is done only after gr_lke has been
/// clicked (b_enter) and the active column is dchi. In that case the row's addresses are loaded
/// from CPN_DCHI_KH_LKE into dr_dchi_ct, and a load error is shown in a message box. Nothing in
/// this code sets b_enter back to false.
/// </summary>
private void gr_lke_AfterCellActivate(object sender, EventArgs e)
{
    se.se_nsd b_nsd = se.Fse_KTRA();
    string s_key = gr_lke.ActiveCell.Column.Key;
    string s_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
    if (b_enter)
    {
        switch (s_key)
        {
            case "dchi":
                DataTable dtd;
                try
                {
                    dtd = dbsql.Fdt_LKE(s_ma_kh, "CPN_DCHI_KH_LKE");
                    dr_dchi_ct.DataSource = dtd;


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                break;
           
           
        }
    }
}

        #region MOI
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = true;
        }
        #endregion
        private void ten_huyen_Click(object sender, EventArgs e)
        {

        }

        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
              P_IN("I");
        }

        /// <summary>
        /// The partner list is rebuilt first, then P_LKE_XN runs.
        /// </summary>
        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            P_TUYEN_PHAT();
            P_LKE_XN();
        }

        /// <summary>
        /// Works on a copy of b_dt_bcuoc, so the source keeps all rows between changes of loai_tp.
        /// An index that cannot be read stays 0, and index 0 keeps every row. Index 1 passes loai
        /// "1" and "2" to bang.P_BO_HANG, index 2 passes "0" and "2", and index 3 passes "0" and
        /// "1".
        /// </summary>
        void P_TUYEN_PHAT()
        {
            int temp=0;
            try
            {
                 temp= loai_tp.SelectedIndex;
            }
            catch
            {
            }
            DataTable b_dt_temp = b_dt_bcuoc.Copy();
            if (temp == 1)
            {
                bang.P_BO_HANG(ref b_dt_temp, "loai", "1");
                bang.P_BO_HANG(ref b_dt_temp, "loai", "2");
            }
            if (temp == 2)
            {
                bang.P_BO_HANG(ref b_dt_temp, "loai", "0");
                bang.P_BO_HANG(ref b_dt_temp, "loai", "2");
            }
            if (temp == 3)
            {
                bang.P_BO_HANG(ref b_dt_temp, "loai", "0");
                bang.P_BO_HANG(ref b_dt_temp, "loai", "1");
            }
            // The loai column is dropped before binding. If it is absent, the error is ignored.
            try
            {
                b_dt_temp.Columns.Remove("loai");
            }
            catch
            {

            }
            ma_dtac.DataSource = b_dt_temp;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // components is disposed only on explicit disposal, before the base form releases its own
         // resources.
         if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
