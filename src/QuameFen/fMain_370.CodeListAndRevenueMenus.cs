/*
 * Menu click handlers on the main MDI form that either open maintenance forms for code lists or
 * set up and open report viewers. Forms that should be reused are requested from form2.Ff_MO by
 * name, created only when that call returns null, then made MDI children, shown and activated.
 * Report items instead build a new xem_bao_cao (or xem_bao_cao_queen), fill its caption,
 * visibility and report-name fields, and show it. Most items first call P_KTRA_QU with a module,
 * function and right code: when the first cell of the first row is an empty string the form opens,
 * and any other text is shown in a message box instead. Some report items also read the session
 * through Cthuvien.se.Fse_KTRA and change the viewer's setup or refuse to open according to ma_dvi
 * and nsd.
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Forms;
using QuameFen.Forms.Ma;
namespace QuameFen
{
	public partial class fMain_370 : System.Windows.Forms.Form 
	{
        /// <summary>
        /// Opens the "BC37" report viewer with no rights check and without setting MdiParent, so it
        /// appears as a separate top-level window rather than inside this form.
        /// </summary>
        private void bC37ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // A new viewer is built on every click, so clicking twice gives two independent
            // windows instead of reusing one.
            xem_bao_cao f = new xem_bao_cao();

            f.lable2 = "Ngày CT";
            // lable5 is set to an empty string here, while lable3 is left at whatever value
            // xem_bao_cao starts with.
            f.lable5 = "";
            f.lable4 = "Đơn vị";

            f.lable1 = "Phiếu giao túi gói";
            f.ten_bao_cao = "BC37";

            f.Show();

        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Uses the same report name as BPHAT_TINH_TH_Click but skips the rights check, labels the
        /// fourth field "Đơn vị" instead of "Mã tỉnh", and does not make the viewer an MDI child.
        /// </summary>
        private void tổngHợpTheoTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao f = new xem_bao_cao();

            f.lable2 = "Ngày";
            f.lable5 = "";
            f.lable4 = "Đơn vị";

            f.lable1 = "Tổng hợp tiến độ phát theo tỉnh";
            f.ten_bao_cao = "tien_do_tong_hop_tinh";
            f.Show();
        }

        /// <summary>
        /// Same report and captions as BPHAT_TINH_CT_Click, but opened without calling P_KTRA_QU
        /// first.
        /// </summary>
        private void chiTiếtTheoTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao f = new xem_bao_cao();

            f.lable2 = "Ngày kiểm tra";
            f.lable5 = "Trạng thái";
            f.lable4 = "";
            f.lable1 = "Tiến độ nhập báo phát";
            f.ten_bao_cao = "tien_do_bao_phat";
            f.Show();
        }

        /// <summary>
        /// Same report and captions as BPHAT_KH_TH_Click, without the rights check and without
        /// setting MdiParent.
        /// </summary>
        private void tổngHợpTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao f = new xem_bao_cao();

            f.lable2 = "Ngày";
            f.lable5 = "";
            f.lable4 = "Đơn vị";

            f.lable1 = "Tổng hợp tiến độ báo phát theo khách hàng";
            f.ten_bao_cao = "tien_do_tong_hop_kh";
            f.Show();
        }

        /// <summary>
        /// Opens "tien_do_bao_phat_khct" without a rights check; unlike BPHAT_KH_CT_Click it shows
        /// lable5 as "Trạng thái" and changes no visibility flags.
        /// </summary>
        private void chiTiếtTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao f = new xem_bao_cao();

            f.lable2 = "Ngày ";
            f.lable5 = "Trạng thái";
            f.lable4 = "";
            f.lable1 = "Tiến độ nhập báo phát";
            f.ten_bao_cao = "tien_do_bao_phat_khct";
            f.Show();
        }

        private void báoCáoDoanhThuTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cast is explicit, so if Ff_MO returns a form that is not a kh_bangcuoc, an
            // InvalidCastException is thrown before the null test is reached.
            Forms.KH.kh_bangcuoc f = (Forms.KH.kh_bangcuoc)form2.Ff_MO("kh_bangcuoc");
            // A null result means no instance came back, so a fresh one is created. Otherwise the
            // returned instance is shown and activated again instead of a duplicate being opened.
            if (f == null) f = new Forms.KH.kh_bangcuoc();
            // MdiParent must be set before Show so the form opens inside this window; the same
            // three-step order is used by every reuse-or-create handler below.
            f.MdiParent = this;
            f.Show();
            f.Activate();


        }

        /// <summary>
        /// Opens the general-parameters form without a rights check; MA_DV_Click opens the same
        /// form but requires the HT/HHT right first.
        /// </summary>
        private void thamSốChungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            BP_THAM_SO_CHUNG f = (BP_THAM_SO_CHUNG)form2.Ff_MO("BP_THAM_SO_CHUNG");
            if (f == null) f = new BP_THAM_SO_CHUNG();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        
        }


        /// <summary>
        /// Opens the same tariff-type form as MA_BCUOC_Click, without the HT/HHT rights check.
        /// </summary>
        private void loạiBảngCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_LOAI_BCUOC f = (BP_MA_LOAI_BCUOC)form2.Ff_MO("BP_MA_LOAI_BCUOC");
            if (f == null) f = new BP_MA_LOAI_BCUOC();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// Same reuse-or-create pattern, keyed on "kh_congno".
        /// </summary>
        private void côngNợToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Forms.KH.kh_congno f = (Forms.KH.kh_congno)form2.Ff_MO("kh_congno");
            if (f == null) f = new Forms.KH.kh_congno();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// Same as MA_TG_Click: opens the exchange-rate form without a rights check.
        /// </summary>
        private void tỷGiáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_TYGIA f = (BP_TYGIA)form2.Ff_MO("BP_TYGIA");
            if (f == null) f = new BP_TYGIA();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// Opens the "bd3_doitac" viewer with the start date prefilled and visible2 turned off. The
        /// viewer is not made an MDI child.
        /// </summary>
        private void bảnKêĐốiTácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao f = new xem_bao_cao();
            f.lable2 = "Ngày CT";
            f.visible2 = false;
            // In a custom .NET date format, "/" is replaced by the current culture's date
            // separator, so the string is only slash-separated when the culture uses "/". Day and
            // month are zero-padded, so the 5th of March gives "05/03/" followed by the four-digit
            // year.
            f.ngay_dau = System.DateTime.Now.ToString("dd/MM/yyyy");
            f.lable4 = "Mã đối tác";
            f.lable1 = "Bản kê đối tác";
            f.ten_bao_cao = "bd3_doitac";
            f.Show();
        }

        /// <summary>
        /// Opens the customer-department form without a rights check; MA_PBKH_Click opens the same
        /// form behind the HT/HHT check.
        /// </summary>
        private void phòngBanKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.KH.kh_ma_pb f = (Forms.KH.kh_ma_pb)form2.Ff_MO("kh_ma_pb");
            if (f == null) f = new Forms.KH.kh_ma_pb();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// Opens the same country-code form as the MA_NUOC handler, keyed on "BP_MA_NUOC".
        /// </summary>
        private void mãNướcToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            BP_MA_NUOC f = (BP_MA_NUOC)form2.Ff_MO("BP_MA_NUOC");
            if (f == null) f = new BP_MA_NUOC();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// Opens the delivery-confirmation entry form only when the CPN/NBP/X rights check returns
        /// an empty first cell.
        /// </summary>
        private void GD_P_Click(object sender, EventArgs e)
        {


            // dt.Rows[0] assumes at least one row; if the table is empty, the indexer throws and,
            // with no try/catch here, the exception leaves the handler.
            System.Data.DataTable dt = P_KTRA_QU("CPN", "NBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {

                QuameFen.Forms.GD.frmNhapBaoPhat f = (QuameFen.Forms.GD.frmNhapBaoPhat)form2.Ff_MO("frmNhapBaoPhat");
                if (f == null) f = new QuameFen.Forms.GD.frmNhapBaoPhat();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else
            {
                // Any non-empty text in the first cell is shown unchanged as the message.
                MessageBox.Show(dt.Rows[0][0].ToString());
            }


        }
        /// <summary>
        /// The lookup key "cpn_ma_kvuc" differs from the type name cpn_ma_kv. Whatever Ff_MO
        /// returns for that key must still cast to cpn_ma_kv.
        /// </summary>
        private void KVUC_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.Ma.cpn_ma_kv f = (QuameFen.Forms.Ma.cpn_ma_kv)form2.Ff_MO("cpn_ma_kvuc");
            if (f == null) f = new QuameFen.Forms.Ma.cpn_ma_kv();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }
        /// <summary>
        /// Opens the district-code form without a rights check.
        /// </summary>
        private void MC_HUYEN_Click(object sender, EventArgs e)
        {
            VTAI_MA_HUYEN f = (VTAI_MA_HUYEN)form2.Ff_MO("VTAI_MA_HUYEN");
            if (f == null) f = new VTAI_MA_HUYEN();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

       

        /// <summary>
        /// Opens the partner-cost report "cong_no_dtac" with no rights check and no date defaults.
        /// CP_DTAC_CT_Click opens the same report with defaults and the BC/BCP check.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            xem_bao_cao f = new xem_bao_cao();
            f.lable2 = "Từ ngày";
            f.lable3 = "Đến ngày";
            f.lable4 = "Đối tác";
            f.lable1 = "Chi phí đối tác ";
            f.ten_bao_cao = "cong_no_dtac";
            f.Show();
        }

        /// <summary>
        /// Opens the province-code form without a rights check.
        /// </summary>
        private void MA_TINH_Click(object sender, EventArgs e)
        {
            BP_ma_tinh f = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
            if (f == null) f=new BP_ma_tinh();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        private void MA_VUNG_Click(object sender, EventArgs e)
        {
            // This and the other handlers that pass "HT", "HHT", "X" all require the same right
            // before opening their maintenance forms.
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
            cpn_ma_vung f = (cpn_ma_vung)form2.Ff_MO("cpn_ma_vung");
            if (f == null) f = new cpn_ma_vung();
            f.MdiParent = this;
            f.Show();
            f.Activate();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Same target as mãNướcToolStripMenuItem_Click_1; both use the key "BP_MA_NUOC", so either
        /// menu item brings up the same instance when Ff_MO returns one.
        /// </summary>
        private void MA_NUOC(object sender, EventArgs e)
        {
            BP_MA_NUOC f = (BP_MA_NUOC)form2.Ff_MO("BP_MA_NUOC");
            if (f == null) f=new BP_MA_NUOC();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// Opens the main product-type form behind the HT/HHT rights check.
        /// </summary>
        private void MA_SP_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {


            BP_MA_LOAI_SP_CHINH f = (BP_MA_LOAI_SP_CHINH)form2.Ff_MO("BP_MA_LOAI_SP_CHINH");
            if (f == null) f = new BP_MA_LOAI_SP_CHINH();
            f.MdiParent = this;
            f.Show();
            f.Activate();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the same tariff-type form as loạiBảngCướcToolStripMenuItem_Click, but only after
        /// the HT/HHT check passes.
        /// </summary>
        private void MA_BCUOC_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
            QuameFen.Forms.Ma.BP_MA_LOAI_BCUOC f = (QuameFen.Forms.Ma.BP_MA_LOAI_BCUOC)form2.Ff_MO("BP_MA_LOAI_BCUOC");
            if (f == null) f = new QuameFen.Forms.Ma.BP_MA_LOAI_BCUOC();
            f.MdiParent = this;
            f.Show();
            f.Activate();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The check here uses CPN/NTN, and the form chosen depends on the session's unit code.
        /// </summary>
        private void MA_CUOC_CT_Click(object sender, EventArgs e)
        {

            DataTable dt = P_KTRA_QU("CPN", "NTN", "X");
            // The session is read before the rights result is tested, so it is fetched even when
            // access is then refused.
            Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "")
            {

                // Unit "290" gets the kh_bangcuoc_ds form; every other unit gets kh_bangcuoc,
                // which is the form the revenue-by-customer menu item opens.
                if (r_nsd.ma_dvi == "290")
                {
                    Forms.KH.kh_bangcuoc_ds f = (Forms.KH.kh_bangcuoc_ds)form2.Ff_MO("kh_bangcuoc_ds");
                    if (f == null) f = new Forms.KH.kh_bangcuoc_ds();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate();
                }
                else
                {
                    Forms.KH.kh_bangcuoc f = (Forms.KH.kh_bangcuoc)form2.Ff_MO("kh_bangcuoc");
                    if (f == null) f = new Forms.KH.kh_bangcuoc();
                    f.MdiParent = this;
                    f.Show();
                    f.Activate(); 
                }


            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the general-parameters form, but only after the HT/HHT check passes.
        /// </summary>
        private void MA_DV_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
            QuameFen.Forms.Ma.BP_THAM_SO_CHUNG f = (QuameFen.Forms.Ma.BP_THAM_SO_CHUNG)form2.Ff_MO("BP_THAM_SO_CHUNG");
            if (f == null) f = new QuameFen.Forms.Ma.BP_THAM_SO_CHUNG();
            f.MdiParent = this;
            f.Show();
            f.Activate();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the exchange-rate form without a rights check.
        /// </summary>
        private void MA_TG_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.Ma.BP_TYGIA f = (QuameFen.Forms.Ma.BP_TYGIA)form2.Ff_MO("BP_TYGIA");
            if (f == null) f = new QuameFen.Forms.Ma.BP_TYGIA();
            f.MdiParent = this;
            f.Show();
            f.Activate();
        }

        /// <summary>
        /// Opens the room-code form behind the HT/HHT check.
        /// </summary>
        private void MA_PHONG_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
            ht_ma_phong f = (ht_ma_phong)form2.Ff_MO("ht_ma_phong");
            if (f == null) f = new ht_ma_phong();
            f.MdiParent = this;
            f.Show();
            f.Activate();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the user-code form behind the HT/HHT check.
        /// </summary>
        private void MA_CB_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
            ht_ma_nsd f = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
            if (f == null) f = new ht_ma_nsd();
            f.MdiParent = this;
            f.Show();
            f.Activate();

            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the customer-department form behind the HT/HHT check.
        /// </summary>
        private void MA_PBKH_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
            Forms.KH.kh_ma_pb f = (Forms.KH.kh_ma_pb)form2.Ff_MO("kh_ma_pb");
            if (f == null) f = new Forms.KH.kh_ma_pb();
            f.MdiParent = this;
            f.Show();
            f.Activate();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The only handler here whose rights check and form opening sit inside a try/catch. A
        /// failed query, an empty result table or a failed cast shows the exception's message
        /// instead of propagating.
        /// </summary>
        private void MA_KH_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = P_KTRA_QU("HT", "HHT", "X");
                if (dt.Rows[0][0].ToString() == "")
                {
                BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (f == null) f = new BP_MA_CN_KH();
                f.MdiParent = this;
                f.Show();
                f.Activate();
                }
                else
                {
                    MessageBox.Show(dt.Rows[0][0].ToString());
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

      
        /// <summary>
        /// Packs its three codes into an object array in the order b_md, b_nv, b_qu and returns
        /// whatever Cthuvien.dbsql.Fdt_LKE yields for "CPN_MA_NSD_HOI_Q". Every caller reads only
        /// Rows[0][0] from the result, so swapping arguments at a call site changes which right is
        /// checked.
        /// </summary>
        private System.Data.DataTable P_KTRA_QU(string b_md,string b_nv,string b_qu)
        {
            object[] cMang = new object[] { b_md,b_nv,b_qu };

            return Cthuvien.dbsql.Fdt_LKE(cMang, "CPN_MA_NSD_HOI_Q");
        }

        /// <summary>
        /// Daily detailed revenue, gated by BC/BDT. Unit "720" gets a plain setup; other units are
        /// configured per ma_dvi, and unit "370" with user "HCM" is refused.
        /// </summary>
        private void DT_CT_NGAY_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "")
            {
                // The "720" case is handled in the else branch further down, which never sets
                // MdiParent, so for that unit the viewer opens as a top-level window.
                if (r_nsd.ma_dvi != "720")
                {

                    xem_bao_cao f = new xem_bao_cao();
                    f.lable1 = "Doanh thu chi tiết theo ngày ";
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    // Only unit "250" gets visible17. It is set before the per-unit branch, so the
                    // "250" setting survives into the else branch below.
                    if (r_nsd.ma_dvi == "250")
                    {
                        f.visible17 = true;
                    }
                    
                    f.ten_bao_cao = "doanh_thu";
                    if (r_nsd.ma_dvi == "370")
                    {
                        // The refusal returns after the viewer has been constructed but before
                        // Show, so the viewer is simply never displayed.
                        if (r_nsd.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }


                        // For unit "370", visible8 and visible4 are turned on, visible5 is turned
                        // off, and lable5 becomes "Giao hàng"; lable4 keeps its starting value.
                        f.visible8 = true;
                        f.visible4 = true;
                        f.visible5 = false;
                        f.lable5 = "Giao hàng";
                    }
                    else
                    {
                        f.visible5 = true;
                        f.visible13 = true;
                        

                        // For example, ma_dvi "570" takes this else path and ends with visible5,
                        // visible13 and visible18 all true, with lable5 "NSD" and lable4 "Nơi
                        // đến".
                        if (r_nsd.ma_dvi == "682" || r_nsd.ma_dvi == "570")
                        {
                            f.visible18 = true;
                        }

                        f.lable5 = "NSD";
                        f.lable4 = "Nơi đến";

                    }


                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    // For unit "720", the fields match the generic else path above apart from
                    // visible18, which is never set here.
                    xem_bao_cao f = new xem_bao_cao();
                    f.lable1 = "Doanh thu chi tiết theo ngày ";
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.ten_bao_cao = "doanh_thu";

                    f.visible5 = true;
                    f.visible13 = true;
                    f.lable5 = "NSD";
                    f.lable4 = "Nơi đến";

                    f.Show();

                }

            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Customer detailed revenue, gated by BC/BDT. Unit "370" uses the xem_bao_cao_queen
        /// viewer, and other units use xem_bao_cao with identical field values.
        /// </summary>
        private void DT_CT_KH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();

                if (r_nsd.ma_dvi == "370")
                {
                    // User "HCM" in unit "370" only sees the message; no viewer is created in that
                    // case.
                    if (r_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                    }
                    else
                    {

                        // MdiParent is set before the captions and before Show, so this viewer
                        // opens as a child of the main window.
                        xem_bao_cao_queen f = new xem_bao_cao_queen();
                        f.visible3 = true;
                        f.visible6 = true;
                        f.visible7 = false;
                        f.MdiParent = this;
                        // This test runs inside the ma_dvi == "370" branch, so with the same r_nsd
                        // none of the listed units can match here.
                        if (r_nsd.ma_dvi == "250" || r_nsd.ma_dvi == "251" || r_nsd.ma_dvi == "252" || r_nsd.ma_dvi == "253" || r_nsd.ma_dvi == "254" || r_nsd.ma_dvi == "255")
                        {
                            f.visible17 = true;
                        }
                        f.lable2 = "Từ ngày";
                        f.lable3 = "Đến ngày";
                        f.lable4 = "Mã KH";
                        f.lable5 = "Nơi phát";
                        f.check1 = "Bill chưa thanh toán";
                        f.lable1 = "Doanh thu khách hàng chi tiết ";
                        f.ten_bao_cao = "cong_no";

                        f.Show();
                    }

                }
                else
                {

                    xem_bao_cao f = new xem_bao_cao();
                    f.visible3 = true;
                    f.visible6 = true;
                    f.visible7 = false;
                    f.MdiParent = this;
                    // Units "250" through "255" turn on visible17; every other unit leaves it at
                    // the viewer's starting value.
                    if (r_nsd.ma_dvi == "250" || r_nsd.ma_dvi == "251" || r_nsd.ma_dvi == "252" || r_nsd.ma_dvi == "253" || r_nsd.ma_dvi == "254" || r_nsd.ma_dvi == "255")
                    {
                        f.visible17 = true;
                    }
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.lable4 = "Mã KH";
                    f.lable5 = "Nơi phát";
                    f.check1 = "Bill chưa thanh toán";
                    f.lable1 = "Doanh thu khách hàng chi tiết ";
                    f.ten_bao_cao = "cong_no";

                    f.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Partner cost detail, gated by BC/BCP, with the date range defaulting to the current
        /// month up to today.
        /// </summary>
        private void CP_DTAC_CT_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {

                xem_bao_cao f = new xem_bao_cao();
                // Gives the first day of the current month. The leading "01/" is a literal slash,
                // while the slash inside the formatted part follows the culture's date separator.
                f.ngay_dau = "01/"+DateTime.Now.ToString("MM/yyyy");
                f.ngay_cuoi = System.DateTime.Now.ToString("dd/MM/yyyy");
                // Fields four to six are hidden and field nine is shown; with visible4 hidden, the
                // "Đối tác" caption set below belongs to a hidden field.
                f.visible4 = false;
                f.visible5 = false;
                f.visible6 = false;
                f.visible9 = true;

                f.MdiParent = this;

                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.lable4 = "Đối tác";
                f.lable1 = "Chi phí đối tác chi tiết ";
                f.ten_bao_cao = "cong_no_dtac";

                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }


        }

        /// <summary>
        /// Daily summary revenue, gated by BC/BDT. Here the "HCM" refusal for unit "370" happens
        /// before any viewer is created.
        /// </summary>
        private void DT_NGAY_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
                if (r_nsd.ma_dvi == "370")
                {
                    if (r_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }

                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Doanh thu tổng hợp theo ngày";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible5 = true;
                f.lable5 = "NSD";
                // visible5 and visible7 are set for every unit, and visible17 is added only for
                // unit "250".
                f.visible7 = false;
                if (r_nsd.ma_dvi == "250")
                {
                    f.visible17 = true;
                }


                // Unit "370" shows field eight and hides field four, so lable4 is left unset.
                // Every other unit keeps field four and labels it "Nơi đến".
                if (r_nsd.ma_dvi == "370")
                {
                    f.visible8 = true;
                    f.visible4 = false;

                }
                else
                {
                    f.lable4 = "Nơi đến";
                }

                // visible15 and visible16 are set for every unit; the viewer is shown without
                // MdiParent.
                f.visible15 = true;
                f.visible16 = true;
                f.ten_bao_cao = "doanh_thu_th";

                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Customer summary revenue "cong_no_th", gated by BC/BDT, with the same early "HCM"
        /// refusal for unit "370". Apart from that, it does not vary by unit.
        /// </summary>
        private void DT_KH_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
                if (r_nsd.ma_dvi == "370")
                {
                    if (r_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }

                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Doanh thu tổng hợp theo khách hàng";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.lable4 = "Mã KH";

                f.visible4 = true;
                f.visible6 = true;
                f.ten_bao_cao = "cong_no_th";

                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Cost summary "BKE_CP_TH" is gated by the BC/BDT right, not the BC/BCP right used for the
        /// detailed cost report.
        /// </summary>
        private void CP_DTAC_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao f = new xem_bao_cao();
                f.lable1 = "Bảng kê chi phí tổng hợp";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                // The session is read only after the viewer is built, so a refused "HCM" user in
                // unit "370" leaves that viewer unshown.
                Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
                if (r_nsd.ma_dvi == "370")
                {
                    if (r_nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }


                    // Only unit "370" (users other than "HCM") gets visible8.
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_TH";

                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Province delivery summary gated by BC/BBP. It sets MdiParent and labels the fourth field
        /// "Mã tỉnh", unlike the ungated menu item for the same report.
        /// </summary>
        private void BPHAT_TINH_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {

                xem_bao_cao f = new xem_bao_cao();
                f.lable2 = "Ngày";
                f.lable5 = "";
                f.lable4 = "Mã tỉnh";
                f.MdiParent = this;

                f.lable1 = "Tổng hợp tiến độ phát theo tỉnh";
                f.ten_bao_cao = "tien_do_tong_hop_tinh";
                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }




        }

        /// <summary>
        /// Customer delivery summary gated by BC/BBP; it is the same setup as the ungated item,
        /// plus MdiParent.
        /// </summary>
        private void BPHAT_KH_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {

                xem_bao_cao f = new xem_bao_cao();
                f.lable2 = "Ngày";
                f.lable5 = "";
                f.lable4 = "Đơn vị";
                f.MdiParent = this;

                f.lable1 = "Tổng hợp tiến độ báo phát theo khách hàng";
                f.ten_bao_cao = "tien_do_tong_hop_kh";
                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }

        /// <summary>
        /// Delivery-entry progress by province gated by BC/BBP; this one does not set MdiParent.
        /// </summary>
        private void BPHAT_TINH_CT_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {

                xem_bao_cao f = new xem_bao_cao();
                f.lable2 = "Ngày kiểm tra";
                f.lable5 = "Trạng thái";
                f.lable4 = "";
                f.lable1 = "Tiến độ nhập báo phát";
                f.ten_bao_cao = "tien_do_bao_phat";
                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }




        }

        /// <summary>
        /// Customer delivery detail gated by BC/BBP. It hides fields eight and five, shows field
        /// fourteen, and labels field four "Mã KH".
        /// </summary>
        private void BPHAT_KH_CT_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {

                xem_bao_cao f = new xem_bao_cao();
                f.lable2 = "Ngày ";
                f.lable5 = "";
                f.visible8 = false;
                f.visible5 = false;
                f.visible14 = true;
                f.lable4 = "Mã KH";

                Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
                // Only unit "682" adds visible18 here, whereas DT_CT_NGAY_Click also adds it for
                // unit "570".
                if (r_nsd.ma_dvi == "682")
                {
                    f.visible18 = true;
                }

                f.lable1 = "Tiến độ nhập báo phát";
                f.ten_bao_cao = "tien_do_bao_phat_khct";
                f.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }


        }
    }
}
