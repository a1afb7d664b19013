/*
 * Prices an air shipment on the hang_khong_welvaza form, keeps the money fields consistent as
 * inputs change, and prints or previews an A5 receipt whose report depends on the user's unit.
 * TINH_CUOC does the pricing. It asks CPN_GTRI_CUOC_CHINH_HK_1 for a charge from the converted
 * weight, lets a unit-price charge override it, and then derives vat, dthu and tien_tt. Handlers
 * for weight, dimensions, service, destination and payment mode call it, and TINH_KLUONG_QD must
 * come first wherever kluong_qd may be stale. The fields b_tong_cuoc and b_makh, and the shared
 * table se.b_dt_sk, pass values between handlers and the piece form opened with F1.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data;

namespace QuameFen.Forms.GD
{
    public partial class hang_khong_welvaza : fnhap
    {
        private void TINH_CUOC()
        {
            se.se_nsd Lse_nsd = se.Fse_KTRA();

            // The server is asked only when the converted weight is neither empty nor "0".
            // Otherwise only the Cắt lại reset can apply before the unit-price step.
            if ( this.kluong_qd.Value.ToString() != ""  & this.kluong_qd.Value.ToString()!="0")
            {
                string Lno_phat = this.ddl_noiphat.Value.ToString();
                double Lc_khoi_luong = chuyen.OBJ_N(this.kluong_qd.Value);
                // The weight is sent in thousandths, so a converted weight of 2.5 is sent as 2500.
                int Lkl = chuyen.OBJ_I(Lc_khoi_luong * 1000);
               
                int Ltoan_tuyen = 0;

                string c_ma_hang = this.dr_hang.SelectedValue.ToString();
                int b_mabc = 0;
                // The service code goes to the procedure only when FQL_KTRA returns C for
                // hang_khong; otherwise it is 0.
                if (lenh.FQL_KTRA("hang_khong") == "C") b_mabc = chuyen.OBJ_I(this.dr_dichvu.SelectedValue);
                int Ltu_ngay = chuyen.CNG_SO(this.ngay_adung.Text);
                // The order is positional and must match the procedure: customer, pickup form,
                // weight, service, destination, a fixed 0, and the numeric entry date.
                object[] pas = { this.ma_kh.Text, c_ma_hang, Lkl, b_mabc, Lno_phat, Ltoan_tuyen, Ltu_ngay };
                DataTable dt_tra = new DataTable();
                dt_tra = dbsql.Fdt_LKE(pas, "CPN_GTRI_CUOC_CHINH_HK_1");

                // Only the first cell of the first row is used, and an empty result table throws
                // here.
                string b_ung = dt_tra.Rows[0][0].ToString();
                string[] cuocs = b_ung.Split(',');
                int ung = 0;
                // For a comma-separated result, the first part plus one is taken, so "8000,5"
                // gives 8001; otherwise the whole string is parsed. A parse failure is swallowed
                // and leaves ung at 0.
                try
                {
                    if (cuocs.Length > 1)
                    {
                        ung = int.Parse(cuocs[0]);
                        ung = ung + 1;
                    }
                    else ung = int.Parse(b_ung);
                }
                catch { }
                int b_dvu_kem = 0;
                b_dvu_kem = Cthuvien.chuyen.OBJ_I(this.dvu_db.Value);
                // b_tong_cuoc keeps this unrounded total of charge plus special service, and
                // tien_tt_Leave restores dthu from it.
                int Lco_the = ung + b_dvu_kem;
                this.b_tong_cuoc = Lco_the;
                // Rounds to thousands with halves going up: 10001 + 2500 = 12501 becomes 13000.
                double nd = Math.Round(Lco_the / 1000d, MidpointRounding.AwayFromZero) * 1000;

                // A zero server price leaves the current cuoc_chinh, including a hand-typed one,
                // unchanged.
                if (ung > 0)
                {
                    cuoc_chinh.Value = ung;
                }
                // Non-T modes show the rounded total as dthu and tien_tt; mode T shows the
                // unrounded total with nothing to pay now.
                if (this.pthuc.SelectedValue.ToString() != "T")
                {
                    dthu.Value = nd;
                    tien_tt.Value = this.dthu.Value;
                    
                }
                else
                {
                    dthu.Value = this.b_tong_cuoc;
                    tien_tt.Value = 0;
                }
            }
            else
            {
                // In the Cắt lại state with no converted weight, every money field, dvu_db
                // included, is cleared.
                if(trang_thai.Text=="Cắt lại")
                {
                    this.cuoc_chinh.Value = 0;
                    dthu.Value=0;
                    giamgia.Value=0;
                    tien_tt.Value=0;
                    dvu_db.Value=0;
                }
            }

            double c_tinh = 0;

            // The unit-price charge depends on the dvi_tinh index: 0 uses kluong, 1 uses m3 and 2
            // uses sokien, each multiplied by don_gia; other indexes leave 0.
            if (dvi_tinh.SelectedIndex == 0)
            {
                c_tinh = (chuyen.OBJ_N(kluong.Value) *
                            chuyen.OBJ_N(don_gia.Value));
            }
            if (dvi_tinh.SelectedIndex == 1)
            {
                c_tinh = (chuyen.OBJ_N(m3.Value) *
                            chuyen.OBJ_N(don_gia.Value));
            }
            if (dvi_tinh.SelectedIndex == 2)
            {
                c_tinh = (chuyen.OBJ_N(sokien.Value) *
                            chuyen.OBJ_N(don_gia.Value));
            }

            // A positive unit-price charge wins over the server price; for example, 4 pieces at
            // 5000 set cuoc_chinh to 20000.
            if (c_tinh > 0)
            {
                cuoc_chinh.Value = c_tinh;

            }

            // From here on, vat, dthu and tien_tt are always rebuilt from cuoc_chinh, replacing
            // the values set above. VAT truncates: (20000 + 1500) × 8 / 100 = 1720.
            vat.Value = ((chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value)) * chuyen.OBJ_I(thue_suat.Value) / 100);
            // With the figures above, dthu = 20000 + 1500 + 1720 = 23220.
            dthu.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value) + chuyen.OBJ_I(vat.Value));
            // tien_tt is dthu minus giamgia, except in mode T, where it is 0.
            if (this.pthuc.SelectedValue.ToString() != "T")
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            else
                tien_tt.Value = 0;
        }
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            // Changing the service reprices only when kluong is not empty.
            if (this.kluong.Value.ToString() != "")
            {
                TINH_CUOC();
            }
        }
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This check uses kluong, while TINH_CUOC checks kluong_qd before it calls the server.
            if (this.kluong.Value.ToString() != "" & this.kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }
        }
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            // ma_kh_lhe loads customer details only for a non-empty code.
            if (this.ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }
        private void kluong_Leave(object sender, EventArgs e)
        {
            // TINH_KLUONG_QD runs first because TINH_CUOC reads kluong_qd. A weight of "0" clears
            // the charge fields but leaves dvu_db and vat.
            if (this.kluong.Value.ToString() != "0")
            {
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
            else
            {
                this.cuoc_chinh.Value = 0;
                this.dthu.Value = 0;
                this.giamgia.Value = 0;
                this.tien_tt.Value = 0;
            }
        }

        private void tien_tt_Leave(object sender, EventArgs e)
        {
            // Applies only in the Gốc state. A payment above dthu minus giamgia is rejected and
            // focus returns here. A payment of 0 sets dthu back to b_tong_cuoc, the last unrounded
            // server total.
            if (this.trang_thai.Text == "Gốc" & chuyen.OBJ_I(this.tien_tt.Value) > chuyen.OBJ_I(this.dthu.Value)-chuyen.OBJ_I(this.giamgia.Value))
            {
                MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                this.tien_tt.Focus();
            }
            else if(this.trang_thai.Text=="Gốc" & chuyen.OBJ_I(this.tien_tt.Value)==0)
            {
                this.dthu.Value = this.b_tong_cuoc;
            }
        }
       private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // CHUYEN_HANG runs on both key down and key up, so it runs twice for each keystroke in
            // the grid.
            CHUYEN_HANG();
        }
       private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }
       private void giamgia_Leave(object sender, EventArgs e)
       {
           // Mode T locks tien_tt at 0; other modes pay dthu minus giamgia. Errors such as a
           // missing pthuc selection are swallowed.
           try
           {
               if (this.pthuc.SelectedValue.ToString() == "T")
               {
                   this.tien_tt.ReadOnly = true;
                   tien_tt.Value = 0;
               }
               else tien_tt.Value = chuyen.OBJ_I(this.dthu.Value) - chuyen.OBJ_I(this.giamgia.Value);
           }
           catch { }
       }
       private void btnbosung_Click(object sender, EventArgs e)
       {
       }

       private void hang_khong_TextChanged(object sender, EventArgs e)
       {
          
       }

       private void ret_ma_kh_TextChanged(object sender, EventArgs e)
       {
           // Mirrors ret_ma_kh into ma_kh on every text change.
           this.ma_kh.Text = ret_ma_kh.Text;
       }

       private void ddl_noiphat_ValueChanged(object sender, EventArgs e)
       {
       }

       private void ddl_noiphat_Leave(object sender, EventArgs e)
       {
       }

       private void ma1_ValueChanged(object sender, EventArgs e)
       {
          
       }

      
       private void dai_KeyDown(object sender, KeyEventArgs e)
       {
           // Enter in a dimension field refreshes only kluong_qd; pricing follows later, for
           // example on Enter in kluong_qd.
           if (e.KeyCode == Keys.Return)
           {
               TINH_KLUONG_QD();
           }
       }

       private void rong_KeyDown(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               TINH_KLUONG_QD();
           }
       }

       private void cao_KeyDown(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               TINH_KLUONG_QD();
           }
       }

       private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
       {
           // Enter prices from the converted weight as it stands.
           if (e.KeyCode == Keys.Return)
           {
               TINH_CUOC();
           }
       }

       private void pthuc_ValueChanged(object sender, EventArgs e)
       {
           
           // Mode P pays cuoc_chinh minus giamgia here, without dvu_db or vat, and pthuc_Leave
           // later resets it from dthu.
           if ( this.pthuc.SelectedValue.ToString() == "P")
           {
               tien_tt.Value = chuyen.OBJ_I(this.cuoc_chinh.Value) - chuyen.OBJ_I(this.giamgia.Value);
               this.tien_tt.ReadOnly = true;
           }
       }

      
       private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
       {
           string b_buucuc = "";
           b_buucuc = this.pthuc.SelectedValue.ToString();
           // Mode N shows dr_kh_nhan and label45; every other mode hides them.
           if (b_buucuc == "N")
           {
               label45.Visible = true;
               this.dr_kh_nhan.Visible = true;
           }
           else
           {
                label45.Visible = false;
               this.dr_kh_nhan.Visible = false;
           }
       }

       private void tien_tt_ValueChanged(object sender, EventArgs e)
       {

       }

      
       private void dr_kh1_ValueChanged(object sender, EventArgs e)
       {

       }

       private void dr_kh1_Leave(object sender, EventArgs e)
       {
           // Copies the ma cell of the selected row. With no selected row the exception is
           // swallowed and the typed code is kept.
           try
           {
               this.ma_kh.Text = this.ma_kh.SelectedRow.Cells["ma"].Text;
           }
           catch { }
           if (this.ma_kh.Text != "")
           {
               ma_kh_lhe();
           }
       }

       
       private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               if (ma_kh.Text != "")
               {
                  
               }
           }
       }

       private void sokien_KeyDown(object sender, KeyEventArgs e)
       {
           // F1 reuses an open khoi_luong_375 form or creates one from the item id, customer code
           // and pickup form. b_makh remembers the customer code for sokien_Leave.
           if (e.KeyCode == Keys.F1)
           {
               string a = this.soid.Text;
               string b = this.ma_kh.Text.ToString();
               this.b_makh = b;
               string c_ma_hang = this.dr_hang.SelectedValue.ToString();
               Form form = Cthuvien.form2.Ff_MO("khoi_luong_375");
               khoi_luong_375 KL = (khoi_luong_375)form;
               if (KL == null )
                   KL = new khoi_luong_375(a, b, c_ma_hang);

                   KL.Owner = this;
                   KL.Show();
                   KL.Activate();

           }

           if (e.KeyCode == Keys.Return)
           {
               // On Enter, totals come from the shared table se.b_dt_sk. so_luong goes into
               // sokien, and thanh_tien fills cuoc_chinh, dthu and tien_tt only where they read
               // "0". A null table throws and is swallowed.
               try
               {
                   DataTable dt = Cthuvien.se.b_dt_sk;
                  
                   if (dt.Rows.Count > 0)
                   {
                       
                       this.sokien.Value = bang.Fn_TIM_TONG(dt, "so_luong");

                       if (this.cuoc_chinh.Value.ToString() == "0")
                       {
                           this.cuoc_chinh.Value = bang.Fn_TIM_TONG(dt, "thanh_tien");
                       }
                       if (this.dthu.Value.ToString() == "0")
                       {
                           this.dthu.Value = bang.Fn_TIM_TONG(dt, "thanh_tien");
                       }
                       if (this.tien_tt.Value.ToString() == "0")
                       {
                           this.tien_tt.Value = bang.Fn_TIM_TONG(dt, "thanh_tien");
                       }
                   }
               }
               catch
               { }
               // Weight and charge are then recomputed, and TINH_CUOC rebuilds dthu and tien_tt
               // from cuoc_chinh.
               TINH_KLUONG_QD();
               TINH_CUOC();
           }
           
       }
       private void label28_Click(object sender, EventArgs e)
       {

       }

       private void nv_gn_Leave(object sender, EventArgs e)
       {
           // CPN_NSD_KTRA checks a non-blank employee code. If the first cell is "0", an error is
           // shown and focus is kept. Blank codes and errors move focus on to nd.
           if (this.nv_gn.Text.Trim() != "")
           {
               try
               {
                   DataTable dt_nsd = Cthuvien.dbsql.Fdt_LKE(this.nv_gn.Text, "CPN_NSD_KTRA");
                   if (dt_nsd.Rows[0][0].ToString() == "0")
                   {
                       MessageBox.Show("Lỗi: cán bộ chưa khai báo");
                       this.nv_gn.Focus();
                       return;
                   }
               }
               catch { }
           }
           nd.Focus();

       }

       private void dvu_db_Leave(object sender, EventArgs e)
       {
           // The special-service amount is part of both the total and the VAT base, so leaving it
           // reprices.
           TINH_CUOC();
           Cthuvien.se.se_nsd Lse_nsd = Cthuvien.se.Fse_KTRA();
       }

       private void cu(object sender, EventArgs e)
       {

       }

       private void kluong_qd_Leave(object sender, EventArgs e)
       {
       }

       private void sokien_ValueChanged(object sender, EventArgs e)
       {

       }

       private void nv_gn_TextChanged(object sender, EventArgs e)
       {
       }

       private void sokien_Leave(object sender, EventArgs e)
       {
           // If ma_kh is empty after removing spaces, the code saved by the F1 handler is
           // restored.
           if ( ma_kh.Text.Replace(" ","").ToString() =="")
           {
               this.ma_kh.Text = b_makh;
           }
       }

       private void btn_in_a5_Click(object sender, EventArgs e)
       {
           // Prints directly; xem_a5_Click passes "xem" for a preview.
           bill_a5("");
       }

       private void xem_a5_Click(object sender, EventArgs e)
       {
           bill_a5("xem");
       }
       /// <summary>
       /// Fills a data set from a header query and a line query and hands it to BC_KT.
       /// </summary>
       private void bill_a5(string b_kieu)
       {

           DataTable b = new DataTable();
           DataSet ds_a = new DataSet();

           
           // An item id of "0" means nothing is selected, so no receipt is built.
           if (this.soid.Text == "0")
                   {
                       MessageBox.Show("Chưa chọn bưu phẩm!");
                       return;
                   }
               
           

           
           int c_ngay = 0;
           // A date with / keeps its first 10 characters for CNG_SO. Any other date is read as
           // day, month, year digits and rearranged as year, month, day; text shorter than eight
           // characters makes Substring throw.
           if (this.ngay_adung.Text.Contains("/"))
           {
               c_ngay = chuyen.CNG_SO(this.ngay_adung.Text.ToString().Substring(0, 10));
           }
           else
           {
             c_ngay=   int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));

           }
           object[] a_pas = { c_ngay.ToString(),this.soid.Text,this.ma_kh.Text };
           Cthuvien.se.se_nsd Lse_nsd = Cthuvien.se.Fse_KTRA();
           // The header is queried by date, item id and customer, and the lines by item id alone.
           b = dbsql.Fdt_LKE(a_pas, "CPN_BC_HK_375_1");

           object[] a_pasc = { this.soid.Text };
           string b_sql = "CPN_PHIEU_THU_SK_375";
           DataTable dt_kl = new DataTable();
          
         
           dt_kl = dbsql.Fdt_LKE(a_pasc, b_sql);

           // With no lines but a header row, one line is built from ten_sp, so_kien and kluong by
           // column position, which assumes at least six columns.
           if (dt_kl.Rows.Count == 0 && b.Rows.Count > 0)
           {
               DataRow row = dt_kl.NewRow();


               row[0] = "1";
               row[1] = b.Rows[0]["ten_sp"];
               row[2] = b.Rows[0]["so_kien"];
               row[3] = b.Rows[0]["kluong"];
               row[4] = "";
               row[5] = "";

               dt_kl.Rows.Add(row);
           }
           else if (dt_kl.Rows.Count == 1)
           {
               // A single line whose mo_ta is empty is numbered 1 and described with the header's
               // ten_sp.
               if(dt_kl.Rows[0]["mo_ta"].ToString()=="")
               {
                    dt_kl.Rows[0]["stt"]="1";
                    dt_kl.Rows[0]["mo_ta"]=b.Rows[0]["ten_sp"]; 
               }
           }
           // The tables are copied in under the names TSO and CH for the report.
           dt_kl.TableName = "TSO";
           ds_a.Tables.Add(dt_kl.Copy());
           
         
           b.TableName = "CH";
           ds_a.Tables.Add(b.Copy());
           

           
           // The report is phieu_thu_247 unless the session unit ma_dvi is "248", which selects
           // phieu_thu_248.
           string b_ten_bc = "phieu_thu_247";
           if (Lse_nsd.ma_dvi=="248")
           {
               b_ten_bc="phieu_thu_248";
           }

           // "xem" shows BC_KT as a preview; any other value constructs it with "1" and does not
           // show it.
           if (b_kieu == "xem")
           {
               BC_KT a_form = new BC_KT(ds_a, b_ten_bc + ".rpt", "");
               a_form.Show();
           }
           else
           {
               BC_KT a_form = new BC_KT(ds_a, b_ten_bc + ".rpt", "1");
           }
           
       }

       private void pthuc_Leave(object sender, EventArgs e)
       {
           // Repricing first makes dthu current. Mode P then pays dthu minus giamgia read-only,
           // mode T pays 0 read-only, and other modes leave tien_tt editable.
           TINH_CUOC();
           if (this.pthuc.SelectedValue.ToString() == "P")
           {
               tien_tt.Value = chuyen.OBJ_I(this.dthu.Value) - chuyen.OBJ_I(this.giamgia.Value);
               this.tien_tt.ReadOnly = true;
           }
          else if (this.pthuc.SelectedValue.ToString() == "T")
           {
               tien_tt.ReadOnly = true;
               this.tien_tt.Value = 0;
           }
           else
           {
               tien_tt.ReadOnly = false;
           }

       }

       private void dr_giaonhan_Leave(object sender, EventArgs e)
       {
           // Focus moves straight to kluong.
           this.kluong.Focus();
       }

       private void giamgia_ValueChanged(object sender, EventArgs e)
       {

       }

       private void chon_Leave(object sender, EventArgs e)
       {
           // Get_Data runs before P_MOI, the same order that Enter in ngay_adung uses.
           Get_Data();
           this.P_MOI();
      
       }

       private void gio_ValueChanged(object sender, EventArgs e)
       {

       }

       private void gio_KeyDown(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
              
           }

       }
       private void gio_SelectionChanged(object sender, EventArgs e)
       {

       }

       private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
       {
           // The destination is a pricing parameter, so selecting another one reprices.
           this.TINH_CUOC();
       }

       private void gio_Click(object sender, EventArgs e)
       {

       }

       private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               Get_Data();
               this.P_MOI();
          }
       }

       private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
                 
           }
       }

       private void cuoc_chinh_Leave(object sender, EventArgs e)
       {
           Cthuvien.se.se_nsd Lse_nsd = Cthuvien.se.Fse_KTRA();
           // A hand-typed cuoc_chinh survives this recalculation only when both the server price
           // and the unit-price charge are zero.
           TINH_CUOC();
       }

       private void don_gia_ValueChanged(object sender, EventArgs e)
       {

       }

       private void dvi_tinh_ValueChanged(object sender, EventArgs e)
       {
       }

       private void dvi_tinh_Leave(object sender, EventArgs e)
       {
           // The unit affects the unit-price override, so leaving the field reprices.
           TINH_CUOC();
       }

       private void don_gia_Leave(object sender, EventArgs e)
       {
           // A new unit price can change cuoc_chinh through the unit-price step.
           TINH_CUOC();
       }

       private void tn_qt_ValueChanged(object sender, EventArgs e)
       {
           // "QT" loads countries through Get_Nuoc; any other value loads provinces through
           // Get_Tinh.
           if (this.tn_qt.Text == "QT")
           {
               this.Get_Nuoc();
           }
           else
           {
               Get_Tinh();
              
           }
       }

       private void vat_Leave(object sender, EventArgs e)
       {
           try
           {
               // Rebuilds dthu from a hand-edited vat and sets tien_tt to dthu minus giamgia
               // without checking pthuc.
               dthu.Value = chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value) + chuyen.OBJ_I(vat.Value);
               tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
           }
           catch { }
       }

       private void thue_suat_Leave(object sender, EventArgs e)
       {
           // Recomputes vat alone, with integer division. dthu and tien_tt change only through
           // vat_Leave or TINH_CUOC.
           vat.Value = ((chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(dvu_db.Value)) * chuyen.OBJ_I(thue_suat.Value) / 100);
       }

        private void dt_nhan_Leave(object sender, EventArgs e)
        {
            String b_kh = this.ma_kh.Text;
            String b_tt = this.dt_nhan.Text;
            try
            {
                // CPN_DT_XEM is queried with the customer code and the phone number. Rows[0] is
                // read before any field is set, so a missing receiver throws, is swallowed, and
                // leaves all fields unchanged.
                object[] pas4 = { b_kh, b_tt };
                 DataTable dt = Cthuvien.dbsql.Fdt_LKE(pas4, "CPN_DT_XEM");

                 String dn = this.ddl_noiphat.Value.ToString();
                 this.ddl_noiphat.Value=  dt.Rows[0]["tinh"].ToString();
                
                this.kh_nhan.Text = dt.Rows[0]["ten"].ToString();
                this.dc_nhan.Text = dt.Rows[0]["dchi"].ToString();


            }
            catch { }
        }

        private void dt_nhan_BindingContextChanged(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container before the base form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
    }
}
