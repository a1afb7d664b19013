///=========  ĐĂNG KÝ BƯU GỬI THEO ĐIỂM LẺ =================

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.Windows.Forms;           
using CrystalDecisions.CrystalReports.Engine;   
using CrystalDecisions.Shared;                 

using Cthuvien;
using System.Web;
using System.Web.Services;

using System.ComponentModel;




namespace QuameFen
{
    public partial class frm_bill_le : Cthuvien.fnhap
    {
        private Cthuvien.ma bill_dtac;
        private Cthuvien.nut btn_huy;
        private Cthuvien.nut btn_in_a5;
        private Cthuvien.nut btn_luu;
        private Cthuvien.nut btn_moi;
        private Cthuvien.nut btnbosung;
        private Cthuvien.nut btnchonanh;
        private Cthuvien.so cao;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Cthuvien.nhom chon;
        private Cthuvien.so cod;
        private System.ComponentModel.IContainer components = null;
        private Cthuvien.so cuoc_chinh;
        private Cthuvien.so cuoc_dvu;
        private Cthuvien.so cuoc_hx;
        private Cthuvien.so cuoc_phat;
        private Cthuvien.so dai;
        private System.Windows.Forms.TextBox dc_gui;
        private System.Windows.Forms.TextBox dc_nhan;
        private Cthuvien.DR_nhapE ddl_noiphat;
        private Cthuvien.DR_nhapW dr_dichvu;
        private Cthuvien.DR_nhap dr_hang;
        private Cthuvien.DR_nhapE dr_phongban;
        private Cthuvien.DR_nhapW dr_trangthai;
        private Cthuvien.DR_nhapE drhuyenxa;
        private Cthuvien.ma dt_nhan;
        private Cthuvien.ma dthoai_gui;
        private Cthuvien.so dthu;
        private System.Windows.Forms.TextBox dvu;
        private System.Windows.Forms.MaskedTextBox gio_nhan;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.TextBox kh_gui;
        private System.Windows.Forms.TextBox kh_nhan;
        private Cthuvien.so kluong;
        private Cthuvien.so kluong_qd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private System.Windows.Forms.Label lbltong;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.kieu ma_nt;
        private System.Windows.Forms.TextBox nd;
        private Cthuvien.ngay ngay_adung;
        private Cthuvien.nut nut1;
        private Cthuvien.nut nut2;
        private Cthuvien.ma nv_gn;
        private System.Windows.Forms.Panel panel1;
        private Cthuvien.so ppnl;
        private System.Windows.Forms.Label pt_tt;
        private System.Windows.Forms.PictureBox ptbimage;
        private Cthuvien.DR_nhap pthuc;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private Cthuvien.so rong;
        private Cthuvien.ma so_hieu;
        private Cthuvien.ma soid;
        private Cthuvien.so sokien;
        private System.Windows.Forms.ToolTip tip_tt;
        private Cthuvien.kieu tn_qt;
        private Cthuvien.so tong_cuoc;
        private Cthuvien.kieu trang_thai;
        private System.Windows.Forms.TextBox txtfileupload;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Cthuvien.so vat;
        private Cthuvien.nut xem_a5;

        // The photo drag of panel1, and the surcharge % and VAT kinds that cuoc_chinh1 and tong_cuoc1 work with.
        private bool Dragging;
        private int xPos, yPos;
        private double b_phu_phi = 0, b_vat = 0, b_vat_dv = 0;
        public frm_bill_le()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Puts the form back into a blank new-bill state. It is called by the New button, after a
        /// successful save and after a cancel, so every default set here is what the next bill
        /// starts from.
        /// </summary>
        private void P_MOI()
        {
            so_hieu.Text = "";
            // A soid of "0" means no saved bill is loaded: bill_a5 refuses to print while it is
            // "0", and btn_luu sends it as the bill id.
            soid.Text = "0";
            kh_gui.Text = "";
            dthoai_gui.Text = "";
            kh_nhan.Text = "";
            dt_nhan.Text = "";
            // One piece is the default count; TINH_KLUONG_QD multiplies by it and btn_luu sends it
            // as nhom_dvu.
            sokien.Value = "1";
            kluong.Value = "0";
           dthu.Value = 0;
            dc_gui.Text = "";
            dc_nhan.Text = "";
            cuoc_chinh.Value = "0";
            vat.Value = "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";

            dthu.ReadOnly = false;
           
            // With status "Hoàn thành", btn_luu requires a weight; "Treo" is the other status it
            // checks and sends as t_th "3".
            trang_thai.Text = "Hoàn thành";

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            
            // The courier field starts with the user name from the current session, so the pthuc
            // "P" check in btn_luu passes without manual entry.
            nv_gn.Text = b_nsd.nsd;
           
            tong_cuoc.Value = "0";
            ppnl.Value = "0";
            cod.Value = "0";
            // Get_Data passes this value as its third filter argument and falls back to "1" if it
            // cannot be read.
            dr_trangthai.Value = 1;
            so_hieu.Focus();

            label17.Text = "Dịch vụ";
            bill_dtac.Text = "";
            dr_dichvu.Visible = true;
            // The receive time is the current clock time on a 24-hour clock, e.g. "14:05".
            string _n = string.Format("{0:HH:mm}", DateTime.Now);
            gio_nhan.Text = _n;
         txtfileupload.Text ="";
            this.ptbimage.ImageLocation="";
            dvu.Text = "";
            // VND selects the whole-number rounding branch in tong_cuoc1; any other currency uses
            // the decimal branch.
            ma_nt.Value = "VND";
            Get_Tinh();
        }

        /// <summary>
        /// Builds the words from right to left. Each loop pass takes up to three digits (units,
        /// tens, hundreds) from the end of the digit string and puts their words, plus the group
        /// name, in front of bc.
        /// </summary>
        public string ChuyenDoi(double number) //Cách dùng : label1.Text = [tên object] ChuyenDoi(1794399164675);
        {
            string temp;	                //Result	= label1.Text = "một nghìn bảy trăm chín mươi bốn tỷ ba trăm chín mươi chín triệu một trăm sáu mươi tư nghìn sáu trăm bảy mươi lăm đồng"
            string[] ch = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] gr = { "", "nghìn", "triệu", "tỷ" };
            int len, n, sby, sbt, sbn;
            string str;
            string bc = " ";
            bool subzezo = false;
            double num = 0;
            // The "#" format gives the whole-number digits with no separators. For zero it gives
            // an empty string, so the Convert below throws, the catch leaves num at 0, and the len
            // == 0 branch yields "không".
            temp = number.ToString("#");

            // Phan tu check xem co so am khong
            try
            {
                num = Convert.ToDouble(temp.ToString());
            }
            catch { }
            // For a negative input the "#" string keeps its minus sign. temp is rebuilt from the
            // absolute value so that only digits reach the Substring parsing below.
            if (num < 0)
            {
                num = -num;
                temp = num.ToString();
                subzezo = true;
            }

            len = temp.Length;
            if (len == 0)
                bc = ch[0] + bc;
            else
            {
                n = 0;
                // A position past the start of the string is marked -1, which tells the later
                // steps that the tens or hundreds digit does not exist (as in a leading group such
                // as the "1" of 1005).
                while (len > 0)
                {
                    sby = Convert.ToInt32(temp.Substring(len - 1, 1));
                    len--;
                    if (len > 0)
                        sbt = Convert.ToInt32(temp.Substring(len - 1, 1));
                    else
                        sbt = -1;
                    len--;
                    if (len > 0)
                        sbn = Convert.ToInt32(temp.Substring(len - 1, 1));
                    else
                        sbn = -1;
                    len--;

                    // The group name is added only for a non-zero group, except at n == 3: "tỷ" is
                    // always written at that position, even when its three digits are all zero.
                    if ((sby > 0) || (sbt > 0) || (sbn > 0) || (n == 3))
                        bc = gr[n] + bc;

                    // n runs 0,1,2,3,1,2,3…, so groups above billions reuse "nghìn", "triệu" and
                    // "tỷ" in turn.
                    n++;
                    if (n > 3)
                        n = 1;

                    // After a tens digit, a units 5 is read as "lăm" (15 gives "mười lăm");
                    // otherwise the plain digit word from ch is used.
                    if ((sby == 1) && (sbt > 1))
                        bc = "mốt " + bc;
                    else
                        if ((sby == 5) && (sbt > 0))
                        bc = "lăm " + bc;
                    else
                                    if (sby > 0)
                        bc = ch[sby] + " " + bc;

                    // No tens digit means this was the leftmost, one-digit group, so the loop ends
                    // with no tens or hundreds words.
                    if (sbt < 0)
                        break;
                    else
                                    {
                        // "lẻ" fills a zero tens place before a non-zero unit. Trace of 1005: the
                        // first group "005" gives "không trăm lẻ năm", then the group "1" adds
                        // "nghìn" and "một".
                        if ((sbt == 0) && (sby > 0))
                            bc = "lẻ " + bc;
                        if (sbt == 1)
                            bc = "mười " + bc;
                        if (sbt > 1)
                            bc = ch[sbt] + " mươi " + bc;
                    }
                    if (sbn < 0) break;
                    else
                    {
                        // Hundreds are spoken even when their digit is zero, as long as the group
                        // has any non-zero digit; this is how the "không trăm" in the 1005 trace
                        // arises.
                        if ((sbn > 0) || (sbt > 0) || (sby > 0))
                            bc = ch[sbn] + " trăm " + bc;
                    }
                    bc = " " + bc;
                }
            }
            if (subzezo == true)
                bc = "Âm " + bc;
            return bc + "việt nam đồng"; ;
        }
       




        /// <summary>
        /// Loads the bills for the date in ngay_adung, partner ma_dtac and status dr_trangthai into
        /// gr_lke, then paints rows whose ma_tke is "3" cyan. Any failure, including in the
        /// colouring loop, ends in a message box.
        /// </summary>
        private void Get_Data()
        {
            int n = 0;
            // Dates with slashes go through CNG_SO. Otherwise the text is taken as eight digits,
            // day-month-year, and characters 4–7, 2–3 and 0–1 are joined into a yyyyMMdd number.
            if (ngay_adung.Text.Contains("/"))
            {
                n = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                if (ngay_adung.Text.Length < 8) return;
                n = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
            string mdtac = (ma_dtac.Value).ToString();
            string dv_1t = "1";
            try
            {
                dv_1t = (dr_trangthai.Value).ToString();
            }
            catch { }
            object[] arrr = {n.ToString(), mdtac, dv_1t };
            try
            {            
            DataTable dt_res = Cthuvien.dbsql.Fdt_LKE(arrr, "CPN_BP_HK_XEM_2_1");               
                // The result is copied into ultraDataSource1 before binding, so the grid always
                // shows the latest query.
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_res);
                gr_lke.DataSource = ultraDataSource1;
               
            
                // Rows are coloured by index after binding. A null ma_tke cell throws on ToString,
                // which stops the loop and shows the exception message.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }

            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
        }

        //==============TINH CUOC=====================
       
        private void TINH_KLUONG_QD()
        {
            try
            {
                // Volumetric weight is the product of the three sizes, divided by 6000, rounded to
                // one decimal, then multiplied by the piece count. Example: 30×40×50/6000 = 10.0,
                // and for 2 pieces that gives 20.
                double b_tam = Math.Round(Cthuvien.chuyen.OBJ_N(dai.Value) * Cthuvien.chuyen.OBJ_N(rong.Value) * Cthuvien.chuyen.OBJ_N(cao.Value) / 6000, 1) * Cthuvien.chuyen.OBJ_N(sokien.Value);
                // The chargeable weight is the larger of actual and volumetric. An actual weight
                // of 15 against 20 gives 20; on a tie the volumetric value is stored, which is the
                // same number. A conversion error leaves kluong_qd unchanged.
                if (Cthuvien.chuyen.OBJ_N(kluong.Value) > b_tam)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = b_tam;
                }
            }
            catch
            {

            }      
        }

        /// <summary>
        /// Looks up the main charge, delivery charge, hx charge and surcharge rate with
        /// CPN_GTRI_CUOC_CHINH_1, then fills in the service charge and the totals. It reads
        /// kluong_qd, so TINH_KLUONG_QD must have run first; pressing Enter in the size fields does
        /// this.
        /// </summary>
        private void cuoc_chinh1()
        {
            if ((kluong.Value).ToString() != "" & (kluong.Value).ToString() != "0")
            {
                try
                {
                    string ma_dvi1 = (ddl_noiphat.Value).ToString();
                    string ma_kh1 = (ma_kh.Value).ToString();
                    // The chargeable (volumetric-adjusted) weight is sent to the lookup, not the
                    // actual weight; the actual weight only decides whether the lookup runs.
                    double kluong1 = Cthuvien.chuyen.OBJ_N(kluong_qd.Value);
                    string ma_hang1 = dr_hang.SelectedValue.ToString();
                    Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                    
                    int quoctich;
                    // The international flag is 1 when the currency is USD or tn_qt reads "QT",
                    // and 0 otherwise.
                    if (ma_nt.Text == "USD") quoctich = 1; else quoctich = 0;
                    if (tn_qt.Text == "QT") quoctich = 1;
                    int huyen = 0;
                    try
                    {
                        // An unreadable drhuyenxa value stops the whole calculation before any
                        // field is changed.
                        huyen = Cthuvien.chuyen.OBJ_I((drhuyenxa.Value).ToString());
                    }
                    catch
                    {
                        MessageBox.Show("Lỗi: huyện không hợp lệ");
                        return;
                    }
                    string mdtac = "";
                    try
                    {
                        mdtac = (ma_dtac.Value).ToString();
                    }
                    catch
                    {
                        mdtac = "0";
                    }
                    
                    try
                    {
                        // When the "khai_thac" setting is "C", the partner is cleared, so the
                        // lookup ignores whatever partner is selected.
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            mdtac = "";
                        }
                    }
                    catch { }
                    // Cleared before the lookup. Any return below leaves the main charge at 0, so
                    // stale figures from an earlier calculation do not survive a failed one.
                    cuoc_chinh.Value = 0;
                    string kvuc = b_nsd.kvuc;
                    // Here ngay_adung goes straight to CNG_SO, without the digits-only branch that
                    // Get_Data uses.
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_adung.Text);
                    try
                    {
                        DataTable dt_res = P_CUOC_CHINH(1, ma_kh1, mdtac, ma_hang1, kluong1.ToString(), ma_dvi1, huyen, quoctich, kvuc, b_ngay_ht);
                        // For the listed unit codes (and for unit 250 with the listed customers),
                        // a zero main charge is accepted. Every other unit gets the "chưa khai
                        // cước" message and stops before any field is filled.
                        if ((b_nsd.ma_dvi == "250" & (ma_kh1 == "TTHY" || ma_kh1 == "TTCM" || ma_kh1 == "TTHCM" || ma_kh1 == "TTBG" || ma_kh1 == "TTBN")))
                        {
                        }
                        else if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470")
                        {
                        }
                        else if (dt_res.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                        // Result columns used: 0 main charge, 1 cuoc_phat, 4 cuoc_hx, and 2 the
                        // surcharge percentage. That percentage is kept in the field b_phu_phi,
                        // which tong_cuoc1 reads. If P_CUOC_CHINH returned an empty table, Rows[0]
                        // throws and the general catch shows the message.
                        cuoc_chinh.Value = (dt_res.Rows[0][0]).ToString();
                        cuoc_phat.Value = dt_res.Rows[0][1].ToString();
                        cuoc_hx.Value = dt_res.Rows[0][4].ToString();
                        b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_res.Rows[0][2].ToString());

                    }
                    catch (SqlException loi)
                    {
                        MessageBox.Show("loi: " + loi.Message);
                        return;
                    }
                    catch (Exception loi)
                    {
                        MessageBox.Show("loi: " + loi.Message);
                        return;
                    }

                    // The services step comes before the totals because tong_cuoc1 reads cuoc_dvu.
                    Get_cuoc_dvu();
                    tong_cuoc1();
                }
                catch
                { }
            }
        }
      
        /// <summary>
        /// Returns 0 for any text Double.Parse rejects, including empty or null, so a blank charge
        /// field adds nothing to the totals. Parsing follows the current culture.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double d_bien;
            try
            {
                d_bien = Double.Parse(b_bien);
            }
            catch
            { d_bien = 0; }

            return d_bien;
        }
       
        /// <summary>
        /// Works out the fuel surcharge, the VAT and the collected total from the charge fields and
        /// from b_phu_phi, b_vat and b_vat_dv. It then writes tong_cuoc, ppnl, vat, dthu and
        /// cuoc_dvu; any exception instead clears dthu.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
               
                double cuoc_chinh1 = chuyen_double((cuoc_chinh.Value).ToString());
                double cuoc_hx1 = chuyen_double((cuoc_hx.Value).ToString());

                // Main charge minus the hx charge. It is used only as the surcharge base when the
                // district value is "1" and neither ppnl_dv nor ppnl_hx is set.
                double b_tien_hhong = cuoc_chinh1 - cuoc_hx1;

                double cuoc_phat1 = chuyen_double((cuoc_phat.Value).ToString());                
                double cuoc_dv1 = chuyen_double((cuoc_dvu.Value).ToString());

                string so_hieu1 = so_hieu.Text;
                
                string b_huyen_xa = "0";
                try
                {
                    b_huyen_xa = (drhuyenxa.Value).ToString();
                }
                catch
                {
                    MessageBox.Show("Lỗi: huyện không hợp lệ");
                    return;
                }
                double cod1 = chuyen_double((cod.Value).ToString());
                // Main plus service charge: the base for VND surcharge under ppnl_dv, for VAT, and
                // for the totals.
                double tienthucthu1 = cuoc_chinh1 + cuoc_dv1;
                double tong_cuoc1 = cuoc_phat1;
                double b_ppnl = 0, Vat = 0;
                // Settings choose the surcharge base. With ppnl_dv the base is main plus service,
                // and COD is subtracted unless ppnl_cod is set. Example: 50000 + 10000 at a 20%
                // rate gives 12000.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round((tienthucthu1 * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_ppnl = Math.Round((tienthucthu1 - cod1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // These three use Math.Round's default to-even rounding, unlike the
                        // away-from-zero rounding elsewhere, so an exact .5 such as 12.5 becomes
                        // 12.
                        b_ppnl = Math.Round(cuoc_chinh1 * b_phu_phi / 100);
                    }
                    else
                    {
                        if (b_huyen_xa == "1")
                        {
                            b_ppnl = Math.Round(b_tien_hhong * b_phu_phi / 100);
                        }
                        else
                            b_ppnl = Math.Round(cuoc_chinh1 * b_phu_phi / 100);
                    }

                }


                // When b_vat > 0, 10% VAT is added on top. If b_vat_dv is 0, the service charge
                // already includes VAT and its share is taken out with /11. Example:
                // (50000+12000)/10 + 11000/11 = 6200 + 1000 = 7200.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            Vat = Math.Round((cuoc_chinh1 + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_dv1 / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            Vat = Math.Round((tienthucthu1 + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // When b_vat is 0, prices already include VAT, and the VAT share is one
                        // eleventh. Example: (60000+6000)/11 = 6000.
                        Vat = Math.Round((tienthucthu1 + b_ppnl) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                { 
                    
                    // For non-VND currencies, the surcharge is always recomputed on main plus
                    // service, whatever the settings above. It is rounded to 2 decimals; added VAT
                    // is rounded to 4 decimals and extracted VAT to 2.
                    b_ppnl = Math.Round(tienthucthu1 * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        Vat = Math.Round((tienthucthu1 + b_ppnl) / 10, 4, MidpointRounding.AwayFromZero);
                       
                    }
                    else
                    {
                        Vat = Math.Round((tienthucthu1 + b_ppnl) / 11, 2, MidpointRounding.AwayFromZero);
                     
                    }
                }


                // The collected total starts as the gross amount before any added VAT. When b_vat
                // is 0 it stays at this VAT-inclusive sum.
                double tong_chay_ms = tienthucthu1 + b_ppnl;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        tong_chay_ms += Vat;
                    else
                        tong_chay_ms = cuoc_chinh1 + Math.Round((cuoc_dv1 / 11) * 10, 0, MidpointRounding.AwayFromZero) + b_ppnl + Vat;
                }


                // With the VAT box unchecked, VAT becomes 0. If prices were VAT-inclusive (b_vat
                // 0), main, service and surcharge are each divided by 1.1, so 55000 becomes 50000.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        cuoc_chinh1 = Math.Round(cuoc_chinh1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_dv1 = Math.Round(cuoc_dv1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        tienthucthu1 = (cuoc_chinh1 + cuoc_dv1);
                        b_ppnl = Math.Round(b_ppnl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    Vat = 0;
                    tong_chay_ms = tienthucthu1 + b_ppnl;
                }
              

                // tong_cuoc holds the amount before VAT. cuoc_dvu is written back with the value
                // used here, so the next call starts from that figure.
                tong_cuoc.Value = tienthucthu1 + b_ppnl;
                ppnl.Value = b_ppnl;
                vat.Value = Vat;
               dthu.Value = tong_chay_ms;
                cuoc_dvu.Value = cuoc_dv1;
                  
            }
            catch
            {
                dthu.Value = "";
            }
        }

        /// <summary>
        /// Wraps CPN_GTRI_CUOC_CHINH_1 with the arguments in the procedure's positional order. On
        /// error it shows the message and returns an empty table with no rows.
        /// </summary>
        DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] arrr = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt_res = new DataTable();
            try
            {
                //==========tinh cuoc A chinh====================
                dt_res = Cthuvien.dbsql.Fdt_LKE(arrr, "CPN_GTRI_CUOC_CHINH_1");
            }
          
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
            return dt_res;
        }
       

        //==============TINH CUOC=====================

        private void btn_luu_Click(object sender, EventArgs e)
        {
            // Checks the required fields, packs every bill field into the positional array for
            // CPN_BP_KL_NH_2, refreshes the day's list and clears the form. On any save error it
            // returns early, so the entered data stays for correction.
            Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
            #region Check condition before update

            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                so_hieu.Focus();
                return;
            }
            // Weight is required only for completed bills; bills with other statuses may be saved
            // without it.
            if (trang_thai.Text == "Hoàn thành")
            {
                if(b_nsd.ma_dvi !="130") // Phu Nhuan ko can check du lieu
                if ((kluong.Value).ToString() == "" || (kluong.Value).ToString() == "0")
                {
                    MessageBox.Show("loi:Nhập khối lượng:loi");
                    kluong.Focus();
                    return;
                }
            }
            // Delivery method "P" needs a courier. Because P_MOI puts the user name in nv_gn, this
            // check fails only if someone clears the field.
            if (pthuc.SelectedValue.ToString() == "P" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }            
            #endregion
            //============================
            string noi_phat = (ddl_noiphat.Value).ToString();
            string ma_dvi = b_nsd.ma_dvi;
            string kluong1 = (kluong.Value).ToString();
            string ma_hang = dr_hang.SelectedValue.ToString();
            // These parses sit outside the try below, so the fields must hold numeric text; P_MOI
            // and tong_cuoc1 seed them with numbers.
            double cuoc_chinh1 = Double.Parse((cuoc_chinh.Value).ToString());
            double vat1 = Double.Parse((vat.Value).ToString());
            double dthu1 = Double.Parse((dthu.Value).ToString());
            double tong_cuoc1 = Double.Parse((tong_cuoc.Value).ToString());
            double cuoc_dv1 = Double.Parse((cuoc_dvu.Value).ToString());
            double ppnl1 = Double.Parse((ppnl.Value).ToString());
            int nhom_dvu = 0;
            // An empty piece count is saved as 1.
            if ((sokien.Value).ToString() != "")
            {
                nhom_dvu = Int32.Parse((sokien.Value).ToString());
            }
            else
            {
                nhom_dvu = 1;
            }

            string ma_pb = "";
            try
            {
                ma_pb = (dr_phongban.Value).ToString();
            }
            catch { }
            
            string hx = (drhuyenxa.Value).ToString();
            string gionhan = gio_nhan.Text;
            
            try
            {
                string t_th = "0";
                // The status text is turned into a code: "Treo" is sent as "3", anything else as
                // "0".
                if (trang_thai.Text == "Treo")
                {
                    t_th = "3";
                }
                string dat_coc = dvu.Text;
                // The order must match the procedure's parameters. The leading "N" and soid come
                // first, and soid is "0" for a new bill. Commas and dots are removed from weight
                // and COD before conversion, so the text "1,250" is sent as 1250.
                object[] arr = {"N",soid.Text, so_hieu.Text, ma_hang, Cthuvien.chuyen.CNG_SO(ngay_adung.Text), ma_kh.Value,  dc_gui.Text,
                                kh_nhan.Text, dc_nhan.Text, dt_nhan.Text, nhom_dvu,
                               Cthuvien.chuyen.OBJ_N(kluong.Value.ToString().Replace(",", "").Replace(".", "")), ddl_noiphat.Value, dat_coc,hx, pthuc.SelectedValue.ToString(),
                               ma_nt.Text,dai.Value,rong.Value,cao.Value, Cthuvien.chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",", "").Replace(".", "")), nd.Text, ma_pb, nv_gn.Text, 
                               Cthuvien.chuyen.OBJ_N(cod.Value.ToString().Replace(",", "").Replace(".", "")),
                               cuoc_chinh1, cuoc_dv1, ppnl1, tong_cuoc1,vat1, dthu1, gionhan, t_th,ma_dtac.Value.ToString(), bill_dtac.Text};

                Cthuvien.dbsql.P_GOIHAM(arr, "CPN_BP_KL_NH_2");          
                
                
                MessageBox.Show("Lưu số liệu thành công!");

                // The list is refreshed before P_MOI, so the saved bill shows at once.
                Get_Data();
                        
                    
                   

            }
            catch (Exception loi)
            {               
                MessageBox.Show(loi.Message);
                return;
            }           
            
            
            // Runs only after a successful save, because the catch returns first.
            P_MOI(); 
            so_hieu.Focus();
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            // Clears the form for a new bill without saving anything.
            P_MOI();
            so_hieu.Focus();
        }

        /// <summary>
        /// Builds the receipt data for the bill in soid and opens the matching Crystal report in
        /// BC_KT. "xem" shows a preview; any other value builds the form with "1" and does not show
        /// it.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_tto = new DataTable();
            DataTable dt_qdinh = new DataTable();
            DataSet ds_xin = new DataSet();
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            string id = soid.Text;
            object[] arr = {id };
            string bc_ham = "CPN_PHIEU_THU";
            // Unit 300 reads its receipt data from its own procedure.
            if (b_nsd.ma_dvi == "300")
                bc_ham = "CPN_PHIEU_THU_300";
           
            dt = Cthuvien.dbsql.Fdt_LKE(arr, bc_ham);          
            if (b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "850")
            {
                // For these units, tien_chu is rewritten as words by Fs_SO_CHU before the report
                // sees it.
                dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            // The name is set before Copy, so the table added to ds_xin is named "TSO".
            dt.TableName = "TSO";
            ds_xin.Tables.Add(dt.Copy()); // thong tin tong so

            string ma_vach = "ABC123456";
            ma_vach = Cthuvien.chuyen.EncodeToCode128(ma_vach, 'C');
            string bc_name = "phieu_thu";
            try
            {
                // The report name comes from the PBP_KIEU_BC lookup. If the lookup fails or has no
                // rows, "phieu_thu" stays the default.
                DataTable dt_dluc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                bc_name = dt_dluc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // The unit overrides run after the lookup and in order, so they win over it; the
            // 700/701 preview name is checked last.
            if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" )
            {
                bc_name = "phieu_thu_250_1";
            }
            if (b_nsd.ma_dvi == "300")
            {
                bc_name = "phieu_thu_300_2";  
             
            }

            if (b_kieu == "xem" & (b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "701"))
            {
                bc_name = "phieu_thu_700_xem";
            }
            if (b_kieu == "xem")
            {
                BC_KT f = new BC_KT(ds_xin, bc_name + ".rpt", "");
                f.Show();
            }
            else // in ra may
            {
                BC_KT f = new BC_KT(ds_xin, bc_name + ".rpt","1");
            }
        }

        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }

        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        /// <summary>
        /// Deletes the current bill with CPN_BILL_XOA only after the user answers Yes. It then
        /// reloads the list before clearing the form, because P_MOI resets soid.
        /// </summary>
        private void btn_huy_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    object[] arr = { soid.Text };
                    Cthuvien.dbsql.P_GOIHAM(arr, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            { }
        }

        /// <summary>
        /// Loads the departments for a non-empty customer code. Any error is swallowed, so typing a
        /// partial code does not interrupt entry.
        /// </summary>
        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            try
            { 
                string ma_khach = "";
                if ((ma_kh.Value).ToString() != "")
                {
                    ma_khach = (ma_kh.Value).ToString();
                    Get_Phongban(ma_khach);
                }
             }
            catch { }
        }

        /// <summary>
        /// Enter in each size field recalculates the chargeable weight and moves focus along dai,
        /// rong, cao and then kluong_qd.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                rong.Focus();
            }
        }

        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                cao.Focus();
            }
        }

        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                kluong_qd.Focus();

            }
        }

        /// <summary>
        /// Enter on the chargeable weight runs the charge lookup unless the actual weight is "0",
        /// then moves to nd. An empty weight passes this check but is rejected inside cuoc_chinh1.
        /// </summary>
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((kluong.Value).ToString() != "0")
                {
                    cuoc_chinh1();
                }

                nd.Focus();
            }
        }





       

        /// <summary>
        /// Fills the sender name, address and phone from the cached customer table
        /// Cthuvien.se.b_dt_ma_kh, matched on column "ma". With no match (-1), the fields and focus
        /// stay as they are.
        /// </summary>
        private void ma_kh_lhe()
        {
           

            int n = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh.Value);
            if (n > -1)
            {
                kh_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[n]["ten_tat"].ToString();
                dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[n]["dchi"].ToString();
                dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[n]["so_dt"].ToString();
                dr_phongban.Focus();
            }

        }
       

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                
                // Sets the value to the chosen row's code. With no row chosen, SelectedRow fails,
                // the catch ignores it and the typed value is kept.
                ma_kh.Value =  ma_kh.SelectedRow.Cells["ma"].Text;
                
            }
            catch { }
            
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {


            // F1 reuses an open BP_MA_CN_KH form if Ff_MO finds one, or creates a new one, owned
            // by this form.
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (f == null) f = new BP_MA_CN_KH();
                f.Owner = this; f.Show(); f.Activate();
            }
            // Enter fills the sender details when a code is present and moves to the department
            // field either way.
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                    ma_kh_lhe();
                }
                dr_phongban.Focus();

            }
        }

        /// <summary>
        /// Changing the goods type reprices the bill once a non-zero weight is entered.
        /// </summary>
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((kluong.Value).ToString() != "0")
            {
                cuoc_chinh1();
            }
      
        }

        /// <summary>
        /// Changing the service reprices the bill unless the service value is "0".
        /// </summary>
        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((dr_dichvu.Value).ToString() != "0")
            {
                cuoc_chinh1();
            }

        }

       /// <summary>
       /// Looks up the service charge with CPN_GTRI_CUOC_DV_1. A blank service code returns an
       /// empty table without calling the database.
       /// </summary>
       DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht )
        {
            object[] arr = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                //================cuoc CK dv-PN========
                if (b_dv.Trim() != "")
                {
                    object[] arrr = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte,b_kgia,b_cchinh, b_noi_gui, b_ngay_ht };
                    dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_GTRI_CUOC_DV_1");                   
                }
            }
           
            catch (Exception loi)
            {
                // On error the returned table has a single "loi" column holding the message, so
                // callers get a table either way and must check which form it has.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = loi.Message;
            }
            return dt;
        }
         

        private void frm_bill_le_Load(object sender, EventArgs e)
        {
            ngay_adung.Text = string.Format("{0:dd/MM/yyyy}", DateTime.Now);
            ma_kh.DataSource = Cthuvien.se.b_dt_ma_kh;
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            // Payment codes as Get_Data_by_sohieu selects them: T, P and C at indexes 0, 1 and 2.
            DataTable b_pt = new DataTable();
            b_pt.Columns.Add("ma", typeof(string));
            b_pt.Columns.Add("ten", typeof(string));
            b_pt.Rows.Add("T", "Công nợ");
            b_pt.Rows.Add("P", "NN thanh toán");
            b_pt.Rows.Add("C", "Tiền mặt");
            pthuc.DataSource = b_pt;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            // The district kind that cuoc_chinh1 and tong_cuoc1 read as a number: 1 is a district outside the centre.
            DataTable b_hx = new DataTable();
            b_hx.Columns.Add("ma", typeof(string));
            b_hx.Columns.Add("ten", typeof(string));
            b_hx.Rows.Add("0", "Nội thành");
            b_hx.Rows.Add("1", "Huyện, xã");
            drhuyenxa.DataSource = b_hx;
            drhuyenxa.DisplayMember = "ten";
            drhuyenxa.ValueMember = "ma";
            drhuyenxa.Value = "0";
            DataTable b_tt = new DataTable();
            b_tt.Columns.Add("ma", typeof(string));
            b_tt.Columns.Add("ten", typeof(string));
            b_tt.Rows.Add("1", "Tất cả");
            dr_trangthai.DataSource = b_tt;
            dr_trangthai.DisplayMember = "ten";
            dr_trangthai.ValueMember = "ma";
            Get_LoaiHang();
            Get_Dichvu();
            get_dtac();
            P_MOI();
            Get_Data();
        }

        /// <summary>
        /// Destinations follow the currency: provinces for VND, countries otherwise, as Get_Data_by_sohieu binds them.
        /// </summary>
        private void Get_Tinh()
        {
            if (ma_nt.Text == "VND")
            {
                ddl_noiphat.DataSource = Cthuvien.dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                ddl_noiphat.DisplayMember = "ten";
                ddl_noiphat.ValueMember = "ma_tinh";
            }
            else
            {
                ddl_noiphat.DataSource = Cthuvien.dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                ddl_noiphat.DisplayMember = "ten";
                ddl_noiphat.ValueMember = "ma";
            }
        }

        private void Get_LoaiHang()
        {
            dr_hang.DataSource = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }

        private void Get_Dichvu()
        {
            dr_dichvu.DataSource = Cthuvien.se.b_dt_dv;
            dr_dichvu.DisplayMember = "ten";
            dr_dichvu.ValueMember = "ma";
        }

        private void get_dtac()
        {
            ma_dtac.DataSource = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }

        /// <summary>
        /// The departments of the customer, from the session's table of customer departments.
        /// </summary>
        private void Get_Phongban(string b_ma_kh)
        {
            dr_phongban.DataSource = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            dr_phongban.DisplayMember = "ten";
            dr_phongban.ValueMember = "ma";
        }

        /// <summary>
        /// The receiver the customer last sent to at the typed phone number, as the air screens look it up.
        /// </summary>
        private void Get_thongtin_kh()
        {
            object[] b_tso = { ma_kh.Text, dt_nhan.Text };
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b_tso, "CPN_DT_XEM");
            if (b_dt.Rows.Count > 0)
            {
                kh_nhan.Text = b_dt.Rows[0]["ten"].ToString();
                dc_nhan.Text = b_dt.Rows[0]["dchi"].ToString();
                ddl_noiphat.Value = b_dt.Rows[0]["tinh"].ToString();
            }
        }

        /// <summary>
        /// Opens the listed bill chosen in the grid: its number goes into so_hieu and the bill is found as so_hieu_Leave finds it.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id)
        {
            DataTable b_dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            int b_row = Cthuvien.bang.Fi_TIM_ROW(b_dt, "so_id", b_so_id);
            if (b_row < 0) return;
            so_hieu.Text = b_dt.Rows[b_row]["so_hieu"].ToString();
            Get_Data_by_sohieu();
        }

        //===========TINH CUOC=====================

    }
}
