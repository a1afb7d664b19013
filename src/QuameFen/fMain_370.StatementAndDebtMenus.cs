/*
 * Menu click handlers for the main MDI window. Each one opens a data-entry form or a report
 * viewer. Most handlers first call P_KTRA_QU with a pair of codes and continue only when the first
 * cell of the returned table is empty; otherwise they show that cell's text and stop. Some
 * handlers read the session from Cthuvien.se.Fse_KTRA and use ma_dvi to pick a unit-specific form,
 * and several refuse user "HCM" of unit "370". Data-entry forms are fetched by name through
 * Cthuvien.form2.Ff_MO and created only when that returns null. Report viewers are always new
 * instances, configured through their label, visibility and ten_bao_cao properties before Show.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

using System.Resources;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Drawing.Printing;
using Microsoft.Office.Interop.Excel;

namespace QuameFen
{
    public partial class fMain_370 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the dinhvi form with no permission check. The object Ff_MO returns for "dinhvi" is
        /// cast directly, so a non-null result of another type would throw InvalidCastException. A
        /// null result leads to a new instance.
        /// </summary>
        private void DINH_VI_Click(object sender, System.EventArgs e)
        {
            QuameFen.Forms.dinhvi fdinhvi = (QuameFen.Forms.dinhvi)Cthuvien.form2.Ff_MO("dinhvi");
            if (fdinhvi == null)
                fdinhvi = new QuameFen.Forms.dinhvi();
            // MdiParent is assigned before Show so the form opens inside this window's MDI client
            // area. Activate then brings it to the front, including when Ff_MO handed back an
            // existing instance.
            fdinhvi.MdiParent = this;
            fdinhvi.Show();
            fdinhvi.Activate();
        }
        /// <summary>
        /// Chooses the search form by unit code. Only an exact "530" gets Timkiem_530. Every other
        /// value, including a null ma_dvi (string == returns false), falls through to the general
        /// Timkiem form.
        /// </summary>
        private void TIM_KIEM_Click(object sender, System.EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "530")
            {
                Timkiem_530 frm_tim = (Timkiem_530)Cthuvien.form2.Ff_MO("Timkiem_530");
                if (frm_tim == null)
                    frm_tim = new Timkiem_530();
                frm_tim.MdiParent = this;
                frm_tim.Show();
                frm_tim.Activate();
            }
            else
            {
                Timkiem frm_tim = (Timkiem)Cthuvien.form2.Ff_MO("Timkiem");
                if (frm_tim == null)
                    frm_tim = new Timkiem();
                frm_tim.MdiParent = this;
                frm_tim.Show();
                frm_tim.Activate();
            }
            
        }
             
        /// <summary>
        /// Opens the "bd3_tinh" statement viewer with the date label preset to today. This is the
        /// template most other handlers in this file follow.
        /// </summary>
        private void BK_TINH_Click(object sender, System.EventArgs e)
        {
            // Permission gate: every call in this file passes "X" as the third argument. Only the
            // first cell of the first row is read.
            System.Data.DataTable dtt_kt = P_KTRA_QU("BKE", "BKE", "X");
            // An empty first cell means access is allowed. A DBNull cell also converts to ""
            // through ToString, so it passes too.
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                // A viewer is constructed on every click rather than looked up through Ff_MO, so
                // repeated clicks open separate copies.
                QuameFen.Forms.xem_bao_bke _xembk = new QuameFen.Forms.xem_bao_bke();
                _xembk.lable2 = "Ngày CT";
                _xembk.visible5 = false;
                _xembk.visible6 = false;
                _xembk.visible7 = false;
                _xembk.visible9 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // For unit "370" this overrides the defaults set just above: visible7 is turned
                // back on and visible8 is set, and visible2 is hidden. The line must stay after
                // the defaults or they would undo it.
                if (nsd.ma_dvi == "370")
                { _xembk.visible7 = true; _xembk.visible5 = false; _xembk.visible8 = true; _xembk.visible2 = false; }
                _xembk.lable5 = "Túi số";
                _xembk.MdiParent = this;
                // "/" in a .NET custom date format is the current culture's date separator, so the
                // text can contain another separator under a non-slash culture.
                _xembk.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                _xembk.lable1 = "Bản kê đi tỉnh";
                // ten_bao_cao selects which report the viewer produces. The labels and flags only
                // shape the viewer's input fields.
                _xembk.ten_bao_cao = "bd3_tinh";
                _xembk.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            }            
        }

        /// <summary>
        /// Same gate as BK_TINH, followed by a refusal, with a message, for user "HCM" of unit
        /// "370". No start date is preset here, so the viewer keeps its own default.
        /// </summary>
        private void BK_KH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BKE", "BKE", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // Both conditions must hold for the refusal. User "HCM" in any other unit, or
                // another user in "370", carries on.
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_bke _xembk = new QuameFen.Forms.xem_bao_bke();
                _xembk.lable2 = "Ngày gửi";
                _xembk.visible2 = false;
                _xembk.visible5 = true;
                _xembk.visible6 = false;
                _xembk.MdiParent = this;
                _xembk.lable5 = "Túi số";
                _xembk.lable4 = "Mã KH";
                _xembk.lable1 = "Bản kê khách hàng";
                _xembk.ten_bao_cao = "bd3_kh";
                _xembk.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
            
        }

        /// <summary>
        /// Gated by the code pair ("BKE","DTC") rather than ("BKE","BKE"). This report can
        /// therefore be allowed or refused independently of the other statement menus.
        /// </summary>
        private void BK_DTAC_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BKE", "DTC", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_bke _xembk = new QuameFen.Forms.xem_bao_bke();
                _xembk.lable2 = "Từ ngày";
                _xembk.lable3 = "Đến ngày";
                _xembk.visible2 = true;
                _xembk.visible5 = true;
                _xembk.visible6 = false;
                _xembk.visible4 = false;
                _xembk.visible9 = true;
                _xembk.visible12 = true;
                _xembk.visible13 = true;
                _xembk.MdiParent = this;
                _xembk.visible18 = true;
                _xembk.lable5 = "Chuyến thư";
                // Both ends of the range are set to today, so the report opens on a single-day
                // range until the user edits it.
                _xembk.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                _xembk.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                _xembk.lable1 = "Bản kê đối tác";
                _xembk.ten_bao_cao = "bd3_doitac";
                _xembk.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
           
        }

        /// <summary>
        /// Unlike BK_KH, this refuses user "HCM" of unit "370" silently: the method returns with no
        /// message and nothing opens.
        /// </summary>
        private void BK_GCHU_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BKE", "BKE", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                        return;
                }
                QuameFen.Forms.xem_bao_bke _xembk = new QuameFen.Forms.xem_bao_bke();
                _xembk.lable2 = "Từ ngày";
                _xembk.visible2 = true;
                _xembk.MdiParent = this;
                // The start date is the literal "01/" followed by the current "MM/yyyy", i.e. the
                // first day of the current month. A click on day 20 gives a range from day 01 to
                // day 20 of the same month. Only the formatted part follows the culture separator;
                // the "01/" prefix is always a slash.
                _xembk.ngay_dau = "01/"+DateTime.Now.ToString("MM/yyyy");
                _xembk.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                _xembk.lable4 = "";
                _xembk.lable1 = "Bản kê có ghi chú";
                _xembk.ten_bao_cao = "bd3_gchu";
                _xembk.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
            
        }

        /// <summary>
        /// Opens the HT_ma_dvi form through the usual Ff_MO lookup, with no permission check.
        /// </summary>
        private void MA_DVI_Click(object sender, System.EventArgs e)
        {
            HT_ma_dvi ft = (HT_ma_dvi)Cthuvien.form2.Ff_MO("HT_ma_dvi");
            if (ft == null)
                ft = new HT_ma_dvi();
            ft.MdiParent = this;
            ft.Show();
            ft.Activate();
        }

        private void VUNG_CUOC_Click(object sender, System.EventArgs e)
        {

        }
        #region ma_hang

        /// <summary>
        /// The form is looked up under the name "cod" and cast to transporter.Forms.GD.cod. There
        /// is no permission check.
        /// </summary>
        private void MC_COD_Click(object sender, System.EventArgs e)
        {
            transporter.Forms.GD.cod cpn_ma_vung = (transporter.Forms.GD.cod)Cthuvien.form2.Ff_MO("cod");
            if (cpn_ma_vung == null)
                cpn_ma_vung = new transporter.Forms.GD.cod();
            cpn_ma_vung.MdiParent = this;
            cpn_ma_vung.Show();
            cpn_ma_vung.Activate();
        }
        
        private void VUNG_DV_Click(object sender, System.EventArgs e)
        {
            // Gated by ("HT","HHT") before opening the cpn_ma_vung_dv form.
            System.Data.DataTable dtt_kt = P_KTRA_QU("HT", "HHT", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                transporter.Forms.Ma.cpn_ma_vung_dv cpn_ma_vung = (transporter.Forms.Ma.cpn_ma_vung_dv)Cthuvien.form2.Ff_MO("cpn_ma_vung_dv");
                if (cpn_ma_vung == null)
                    cpn_ma_vung = new transporter.Forms.Ma.cpn_ma_vung_dv();
                cpn_ma_vung.MdiParent = this;
                cpn_ma_vung.Show();
                cpn_ma_vung.Activate();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            }            
        }

        private void CUOC_DV_Click(object sender, System.EventArgs e)
        {
            // Gated by ("CPN","NTN"), the same pair CN_TH_BILL uses, so both menus are allowed or
            // refused together.
            System.Data.DataTable dtt_kt = P_KTRA_QU("CPN", "NTN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                transporter.Forms.KH.kh_cuoc_dv kh_cuoc = (transporter.Forms.KH.kh_cuoc_dv)Cthuvien.form2.Ff_MO("kh_cuoc_dv");
                if (kh_cuoc == null)
                    kh_cuoc = new transporter.Forms.KH.kh_cuoc_dv();

                kh_cuoc.MdiParent = this;
                kh_cuoc.Show();
                kh_cuoc.Activate();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
            
        }
        /// <summary>
        /// Opens kieu_ql with no permission check.
        /// </summary>
        private void KIEU_QL_Click(object sender, System.EventArgs e)
        {
            transporter.Forms.Ma.kieu_ql kieu_ql = (transporter.Forms.Ma.kieu_ql)Cthuvien.form2.Ff_MO("kieu_ql");
            if (kieu_ql == null)
                kieu_ql = new transporter.Forms.Ma.kieu_ql();
            kieu_ql.MdiParent = this;
            kieu_ql.Show();
            kieu_ql.Activate();
        }

        #endregion ma_hang

        private void THANH_TOAN_Click(object sender, System.EventArgs e)
        {

        }
        #region HT_NSD

        /// <summary>
        /// Gated by ("HT","HND") before the ht_ma_nsd form is fetched or created.
        /// </summary>
        private void HT_NSD_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("HT", "HND", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                ht_ma_nsd ma_nsd = (ht_ma_nsd)Cthuvien.form2.Ff_MO("ht_ma_nsd");
                if (ma_nsd == null)
                    ma_nsd = new ht_ma_nsd();
                ma_nsd.MdiParent = this;
                ma_nsd.Show();
                ma_nsd.Activate();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 


        }

        #endregion HT_NSD

        /// <summary>
        /// Opens one of four bke_di variants chosen by unit code. The session is read before the
        /// gate but used only after it passes.
        /// </summary>
        private void SL_DEN_Click(object sender, System.EventArgs e)
        {
            //tao moi
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            System.Data.DataTable dtt_kt = P_KTRA_QU("CPN", "KTC", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                // Exact string matches on ten codes "680" to "689": for example, "685" gets
                // bke_di_sgp, while "690" falls to the final bke_di branch. The code sets in the
                // branches don't overlap, so their order doesn't change the outcome.
                if (nsd.ma_dvi=="680" || nsd.ma_dvi=="681" || nsd.ma_dvi=="682" || nsd.ma_dvi=="683" || nsd.ma_dvi=="684" || nsd.ma_dvi=="685" || nsd.ma_dvi=="686" || nsd.ma_dvi=="687" || nsd.ma_dvi=="688" || nsd.ma_dvi=="689")
                {
                    transporter.Forms.KT.bke_di_sgp bke_ct = (transporter.Forms.KT.bke_di_sgp)Cthuvien.form2.Ff_MO("bke_di_sgp");
                    if (bke_ct == null)
                        bke_ct = new transporter.Forms.KT.bke_di_sgp();
                    bke_ct.MdiParent = this;
                    bke_ct.Show();
                    bke_ct.Activate();
                }
                else if (nsd.ma_dvi == "260" || nsd.ma_dvi == "261")
                {
                    transporter.Forms.KT.bke_di_260 bke_ct = (transporter.Forms.KT.bke_di_260)Cthuvien.form2.Ff_MO("bke_di_260");
                    if (bke_ct == null)
                        bke_ct = new transporter.Forms.KT.bke_di_260();
                    bke_ct.MdiParent = this;
                    bke_ct.Show();
                    bke_ct.Activate();
                }
                else if(nsd.ma_dvi == "100" || nsd.ma_dvi =="101" || nsd.ma_dvi == "102")
                {
                    transporter.Forms.KT.bke_di_100 bke_ct = (transporter.Forms.KT.bke_di_100)Cthuvien.form2.Ff_MO("bke_di_100");
                    if (bke_ct == null)
                        bke_ct = new transporter.Forms.KT.bke_di_100();
                    bke_ct.MdiParent = this;
                    bke_ct.Show();
                    bke_ct.Activate();
                }
                else
                {
                    transporter.Forms.KT.bke_di bke_ct = (transporter.Forms.KT.bke_di)Cthuvien.form2.Ff_MO("bke_di");
                    if (bke_ct == null)
                        bke_ct = new transporter.Forms.KT.bke_di();
                    bke_ct.MdiParent = this;
                    bke_ct.Show();
                    bke_ct.Activate();
                }
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            }  
        }

        
        /// <summary>
        /// Gated by ("BC","BDT") and silently refused for user "HCM" of unit "370". MdiParent is
        /// never set on this xem_bao_cao, so it opens as a separate top-level window rather than an
        /// MDI child.
        /// </summary>
        private void DT_NV_KD_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BDT", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                        return;
                }
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.lable4 = "Mã KH";
                xem.visible16 = true;
                xem.lable1 = "Doanh thu theo nvkd ";
                xem.lable5 = "Số tháng";
                xem.visible5 = true;
                xem.ten_bao_cao = "dt_nvkd";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }

        /// <summary>
        /// Unit "370" gets the xem_bao_cao_queen viewer and all other units get xem_bao_cao. Both
        /// branches assign identical labels, flags and report name "cn_kh_th", so a change to one
        /// should be mirrored in the other to keep the two viewers consistent.
        /// </summary>
        private void CN_KH_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BCN", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "370")
                {
                    QuameFen.Forms.xem_bao_cao_queen xem = new QuameFen.Forms.xem_bao_cao_queen();
                    xem.lable2 = "Từ ngày";
                    xem.lable3 = "Đến ngày";                   
                    xem.lable1 = "Công nợ tổng hợp theo đối tượng ";
                    xem.visible5 = false;
                    xem.visible4 = false;
                    xem.check1 = "Khách hàng công nợ";
                    xem.visible3 = true;
                    xem.visible9 = false;
                    xem.visible10 = true;
                    xem.ten_bao_cao = "cn_kh_th";
                    xem.Show();
                }
                else
                {
                    QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                    xem.lable2 = "Từ ngày";
                    xem.lable3 = "Đến ngày";
                    xem.lable1 = "Công nợ tổng hợp theo đối tượng ";
                    xem.visible5 = false;
                    xem.visible4 = false;
                    xem.check1 = "Khách hàng công nợ";
                    xem.visible3 = true;
                    xem.visible9 = false;
                    xem.visible10 = true;
                    xem.ten_bao_cao = "cn_kh_th";
                    xem.Show();
                }
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }

        /// <summary>
        /// Gated by ("BC","BCN") with no unit check. Unlike the xem_bao_cao viewers here, this
        /// xem_bao_cao_cn is made an MDI child of this window.
        /// </summary>
        private void CN_KH_CT_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BCN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cn xem = new QuameFen.Forms.xem_bao_cao_cn();
                xem.lable1 = "Công nợ chi tiết theo đối tượng ";
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.visible5 = false;
                xem.visible4 = false;
                xem.visible9 = false;
                xem.MdiParent = this;
                xem.visible10 = true;
                xem.ten_bao_cao = "cn_kh_ct";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }
        /// <summary>
        /// Shares the ("BC","BCN") gate with CN_KH_TH, CN_KH_CT, CN_PTTT and TT_CT_NGAY, then
        /// refuses user "HCM" of unit "370" with a message.
        /// </summary>
        private void CN_NB_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BCN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.lable4 = "Mã";
                xem.lable1 = "Công nợ nội bộ tổng hợp";
                xem.visible5 = false;
                xem.ten_bao_cao = "cn_nb_th";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }
        #region GD
        /// <summary>
        /// Gated by ("CPN","NCN"), the same pair THANHTOAN uses, before the cn_noibo form is
        /// fetched or created.
        /// </summary>
        private void CN_NB_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("CPN", "NCN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                transporter.Forms.KH.cn_noibo f = (transporter.Forms.KH.cn_noibo)Cthuvien.form2.Ff_MO("cn_noibo");
                if (f == null)
                    f = new transporter.Forms.KH.cn_noibo();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
            
        }
        #endregion GD

        /// <summary>
        /// After the ("CPN","NCN") gate and the "370"/"HCM" refusal, the cpn_tt form is fetched
        /// through Ff_MO or created.
        /// </summary>
        private void THANHTOAN_Click(object sender, System.EventArgs e)
        {
            
            System.Data.DataTable dtt_kt = P_KTRA_QU("CPN", "NCN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.GD.cpn_tt f = (QuameFen.Forms.GD.cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
                if (f == null)
                    f = new QuameFen.Forms.GD.cpn_tt();
                f.MdiParent = this;
                f.Show();
                f.Activate();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }

        /// <summary>
        /// Shares the ("BC","BDT") gate with DT_NV_KD and TH_CD. Only the title, the two date
        /// labels and the report name are set; every other viewer setting keeps its default.
        /// </summary>
        private void DT_NV_TH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BDT", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable1 = "Doanh thu tổng hợp theo nghiệp vụ";
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.ten_bao_cao = "dt_nv_th";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }

        #region hang_khong
        /// <summary>
        /// Chooses a form by unit code with no permission check: "290" gets duong_sat, "375"–"377"
        /// get hang_khong_vsa, "247"–"249" get hang_khong_welvaza, and any other code gets
        /// hang_khong.
        /// </summary>
        private void HANG_KHONG_Click(object sender, System.EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "290")
            {
                QuameFen.Forms.GD.duong_sat hang_kt = (QuameFen.Forms.GD.duong_sat)Cthuvien.form2.Ff_MO("duong_sat");
                if (hang_kt == null)
                    hang_kt = new QuameFen.Forms.GD.duong_sat();
                hang_kt.MdiParent = this;
                hang_kt.Show();
                hang_kt.Activate();
            }
            else if (nsd.ma_dvi == "375" || nsd.ma_dvi == "376" || nsd.ma_dvi == "377")
            {
                QuameFen.Forms.GD.hang_khong_vsa hang_kt = (QuameFen.Forms.GD.hang_khong_vsa)Cthuvien.form2.Ff_MO("hang_khong_vsa");
                if (hang_kt == null)
                    hang_kt = new QuameFen.Forms.GD.hang_khong_vsa();
                hang_kt.MdiParent = this;
                hang_kt.Show();
                hang_kt.Activate();
            }
            else if (nsd.ma_dvi=="247" || nsd.ma_dvi=="248" || nsd.ma_dvi=="249")
            {
                QuameFen.Forms.GD.hang_khong_welvaza hang_kt = (QuameFen.Forms.GD.hang_khong_welvaza)Cthuvien.form2.Ff_MO("hang_khong_welvaza");
                if (hang_kt == null)
                    hang_kt = new QuameFen.Forms.GD.hang_khong_welvaza();
                hang_kt.MdiParent = this;
                hang_kt.Show();
                hang_kt.Activate();
            }
            else
            {
                QuameFen.Forms.GD.hang_khong hang_kt = (QuameFen.Forms.GD.hang_khong)Cthuvien.form2.Ff_MO("hang_khong");
                if (hang_kt == null)
                    hang_kt = new QuameFen.Forms.GD.hang_khong();
                hang_kt.MdiParent = this;
                hang_kt.Show();
                hang_kt.Activate();
            }
            
        } 
        #endregion hang_khong
        
        /// <summary>
        /// Opens dchinh_tgia with no permission check.
        /// </summary>
        private void DC_TGIA_Click(object sender, System.EventArgs e)
        {
            transporter.Forms.KH.dchinh_tgia tg = (transporter.Forms.KH.dchinh_tgia)Cthuvien.form2.Ff_MO("dchinh_tgia");
            if (tg == null)
                tg = new transporter.Forms.KH.dchinh_tgia();
            tg.MdiParent = this;
            tg.Show();
            tg.Activate();
        }        
       

        /// <summary>
        /// The viewer is built and configured before the unit check. For unit "370", user "HCM" is
        /// refused before Show, so that viewer is never displayed. Other users of "370" also get
        /// visible8.
        /// </summary>
        private void TH_CD_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BDT", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable1 = "Doanh thu tổng hợp";
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.visible5 = true;
                xem.visible7 = false;
                xem.lable5 = "Đơn vị";
                xem.lable4 = "Nơi đến";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    xem.visible8 = true;
                }
                xem.ten_bao_cao = "doanh_thu_th_cd";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }
        
        /// <summary>
        /// Gated by ("CPN","NBP"). Only unit "375" gets lo_trinh_375; "376" and "377", which share
        /// a form in HANG_KHONG, get the plain lo_trinh here.
        /// </summary>
        private void LO_TRINH_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("CPN", "NBP", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "375")
                {
                    QuameFen.Forms.lo_trinh_375 xem = (QuameFen.Forms.lo_trinh_375)Cthuvien.form2.Ff_MO("lo_trinh_375");
                    if (xem == null)
                        xem = new QuameFen.Forms.lo_trinh_375();
                    xem.MdiParent = this;
                    xem.Show();
                    xem.Activate();
                }
                else
                {
                    QuameFen.Forms.lo_trinh xem = (QuameFen.Forms.lo_trinh)Cthuvien.form2.Ff_MO("lo_trinh");
                    if (xem == null)
                        xem = new QuameFen.Forms.lo_trinh();
                    xem.MdiParent = this;
                    xem.Show();
                    xem.Activate();
                }
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }
        
        /// <summary>
        /// The lookup name is "nhom_cp" while the type created is chi_phi. The direct cast requires
        /// whatever Ff_MO returns under that name to be a chi_phi.
        /// </summary>
        private void CP_NHOM_Click(object sender, System.EventArgs e)
        {
            QuameFen.Forms.chi_phi cp = (QuameFen.Forms.chi_phi)Cthuvien.form2.Ff_MO("nhom_cp");
            if (cp == null)
                cp = new QuameFen.Forms.chi_phi();
            cp.MdiParent = this;
            cp.Show();
            cp.Activate();
        }

        /// <summary>
        /// visible8 is set for unit "370" before the "HCM" refusal. This order has no effect on the
        /// result because the refusal returns before Show.
        /// </summary>
        private void CN_PTTT_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BCN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.lable4 = "Mã CN";
                xem.lable1 = "Tổng hợp doanh thu thanh toán";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    xem.visible8 = true;
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                xem.visible5 = false;
                xem.visible3 = true;
                xem.ten_bao_cao = "tt_th_ngay";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }

        /// <summary>
        /// Uses the same gate and labels as CN_PTTT but has its own title and report "tt_ct_ngay".
        /// Here visible8 is set only after the "HCM" refusal has been passed.
        /// </summary>
        private void TT_CT_NGAY_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("BC", "BCN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.lable4 = "Mã CN";
                xem.lable1 = "Chi tiết doanh thu thanh toán";
                xem.visible5 = false;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    xem.visible8 = true;
                }
                xem.visible3 = true;
                xem.ten_bao_cao = "tt_ct_ngay";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            } 
        }

        /// <summary>
        /// Has no permission gate. The viewer is created before the unit check, so the refusal for
        /// user "HCM" of unit "370" disposes it explicitly and returns silently.
        /// </summary>
        private void BK_CL_Click(object sender, System.EventArgs e)
        {
            QuameFen.Forms.xem_bao_bke _xembk = new QuameFen.Forms.xem_bao_bke();
            _xembk.lable2 = "Từ ngày";
            _xembk.lable3 = "Đến ngày";
            _xembk.lable4 = "Mã CN";
            _xembk.lable1 = "BẢNG KÊ CẮT LẠI";
            _xembk.visible5 = false;
            _xembk.MdiParent = this;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "370")
            {
                _xembk.visible8 = true; if (nsd.nsd == "HCM")
                { _xembk.Dispose(); return; }
            }
            _xembk.visible3 = true;
            _xembk.ten_bao_cao = "bk_cl_ngay";
            _xembk.Show();
        }

        /// <summary>
        /// Gated by ("CPN","NTN") like CUOC_DV. It then refuses user "HCM" of unit "370" with a
        /// message before building the "cn_th_bill" viewer.
        /// </summary>
        private void CN_TH_BILL_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtt_kt = P_KTRA_QU("CPN", "NTN", "X");
            if (dtt_kt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao xem = new QuameFen.Forms.xem_bao_cao();
                xem.lable2 = "Từ ngày";
                xem.lable3 = "Đến ngày";
                xem.lable4 = "Mã CN";
                xem.lable1 = "Công nợ tổng hợp theo ngày nhập bill ";
                xem.visible5 = false;
                xem.check1 = "Khách hàng công nợ";
                xem.visible3 = true;
                xem.ten_bao_cao = "cn_th_bill";
                xem.Show();
            }
            else
            {
                MessageBox.Show(dtt_kt.Rows[0][0].ToString());
                return;
            }
        }

        #region dieu_chinh
        /// <summary>
        /// Opens dchinh_phi with no permission check, using the usual Ff_MO lookup.
        /// </summary>
        private void DC_PHI_Click(object sender, System.EventArgs e)
        {
            transporter.Forms.KH.dchinh_phi dc = (transporter.Forms.KH.dchinh_phi)Cthuvien.form2.Ff_MO("dchinh_phi");
            if (dc == null)
                dc = new transporter.Forms.KH.dchinh_phi();
            dc.MdiParent = this;
            dc.Show();
            dc.Activate();
        }
        #endregion dieu_chinh
    }
}
