/*
 * Runs a courier bill entry screen. Leaving the tracking-number field looks up the bill and either
 * fills every control from the first returned row or resets the form to new-bill defaults. Charges
 * are recalculated from handlers on the weight, destination, district and service fields. Weight
 * changes run TINH_KLUONG_QD and then cuoc_chinh1, and service changes run Get_cuoc_dvu, which
 * writes cuoc_dvu and then calls tong_cuoc1. Paired KeyDown and KeyPress handlers move focus
 * between fields in a fixed order on Enter. The mouse handlers share the Dragging, xPos and yPos
 * fields to let the user drag the parcel photo inside panel1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.OracleClient;
using System.Windows.Forms;
using Cthuvien;
using Excel = Microsoft.Office.Interop.Excel;



namespace QuameFen
{
    public partial class frm_bill_le : fnhap
    {

        #region TINH

        /// <summary>
        /// Recalculates the service charge when the service dropdown loses focus, the same path
        /// used by the dvu Leave and Enter handlers and by dr_dichvu value changes.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            Get_cuoc_dvu();
        }
        /// <summary>
        /// Writes the extra service charge into cuoc_dvu. When the weight reads "0" nothing runs
        /// and cuoc_dvu keeps its old value. Any exception outside the inner try blocks resets
        /// cuoc_dvu to 0.
        /// </summary>
        protected void Get_cuoc_dvu()
        {
            // The guard compares the weight's text form, so only a value that renders exactly as
            // "0" skips the calculation.
            if (kluong.Value.ToString() != "0")
            {
                try
                {
                    DataTable dt_dvu = new DataTable();
                    string ma_dvu = dvu.Text;
                    // An empty or "0" service code skips the query, so dt_dvu stays empty and the
                    // branch below sets cuoc_dvu to "0".
                    if (ma_dvu.Trim() != "" && ma_dvu.Trim() != "0")
                    {

                        // Thousands separators are stripped from the displayed main charge before
                        // it is passed on, so "12,500" becomes "12500".
                        string dai_ = cuoc_chinh.Text.Replace(",", "");
                        string noi_den = ddl_noiphat.Value.ToString();
                        string ma_kh_ = ma_kh.Value.ToString();
                        double kluong_ = chuyen.OBJ_N(kluong_qd.Value);
                        // qt is 1 when the currency is USD or tn_qt shows "QT", and 0 otherwise.
                        // For example, VND with tn_qt showing "QT" still gives 1, because the
                        // second test overrides the first.
                        int qt;
                        if (ma_nt.Text == "USD")
                            qt = 1;
                        else qt = 0;
                        if (tn_qt.Text == "QT")
                            qt = 1;
                        int huyen;
                        // A district value that chuyen.OBJ_I cannot convert shows a message and
                        // returns at once, leaving cuoc_dvu unchanged and skipping tong_cuoc1.
                        try
                        {
                            huyen = chuyen.OBJ_I(drhuyenxa.Value.ToString());

                        }
                        catch
                        {
                            MessageBox.Show("Lỗi: huyện không hợp lệ");
                            return;
                        }
                        string ma_dtac_ = "";

                        try
                        {
                            ma_dtac_ = ma_dtac.Value.ToString();
                        }
                        catch { }


                        ma_dtac_ = "";

                        // kvuc comes from a freshly created se.se_nsd and is passed straight to
                        // P_CUOC_DV.
                        se.se_nsd cm = new se.se_nsd();
                        string kvuc = cm.kvuc;

                        // n_ky is derived from the ngay_adung text through chuyen.CNG_SO and is
                        // the last argument of the charge query.
                        int n_ky = chuyen.CNG_SO(ngay_adung.Text);

                        string dr_hang_ = dr_hang.SelectedValue.ToString();
                        // If P_CUOC_DV throws, only its message is shown. dt_dvu stays the empty
                        // table created above, so the code below sets cuoc_dvu to "0".
                        try
                        {
                            dt_dvu = P_CUOC_DV(2, ma_kh.Value.ToString(), ma_dtac_, ma_dvu
                                             , kluong.Value.ToString(), noi_den, huyen, qt, "0", dai_, kvuc, n_ky);

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    // The returned "cuoc" column is reduced by bang.Fn_TIM_TONG into cuoc_dvu.
                    // Both branches call tong_cuoc1, so an empty result zeroes the service
                    // charge and refreshes the total.
                    if (dt_dvu.Rows.Count > 0)
                    {
                        cuoc_dvu.Value = bang.Fn_TIM_TONG(dt_dvu, "cuoc");
                        tong_cuoc1();
                    }
                    else
                    {
                        cuoc_dvu.Value = "0";
                        tong_cuoc1();
                    }

                }
                catch (Exception)
                {
                    cuoc_dvu.Value = 0;
                }
            }
        }
        /// <summary>
        /// With a non-zero weight, TINH_KLUONG_QD runs before cuoc_chinh1. A zero weight clears the
        /// main, service and other charge fields, along with tong_cuoc, vat and dthu, without
        /// calling either method.
        /// </summary>
        private void kluong_Leave(object sender, EventArgs e)
        {


            if (kluong.Value.ToString() != "0")
            {
                TINH_KLUONG_QD();
                cuoc_chinh1();

            }
            else
            {
                cuoc_chinh.Value = 0;
                cuoc_dvu.Value = 0; ;
                ppnl.Value = 0;
                tong_cuoc.Value = 0;
                vat.Value = 0;
                dthu.Value = 0;


            }
        }


        #endregion
        /// <summary>
        /// Enter on the piece count reruns TINH_KLUONG_QD before moving on to cod. Unlike leaving
        /// the weight field, this path does not call cuoc_chinh1.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                cod.Focus();
            }
        }


        /// <summary>
        /// Each time this handler fires with a non-zero cod, "Thu :" and the cod amount are put in
        /// front of the existing note text, replacing an earlier such prefix. For example, cod 500
        /// and note "abc" give "Thu :500; abc".
        /// </summary>
        private void dvu_db_ValueChanged(object sender, EventArgs e)
        {
            if (cod.Value.ToString() != "0")
            {
                string nd_ = nd.Text;
                if (nd_.StartsWith("Thu :") && nd_.Contains("; "))
                    nd_ = nd_.Substring(nd_.IndexOf("; ") + 2);
                nd.Text = "Thu :" + cod.Value + "; " + nd_;
            }
        }

        /// <summary>
        /// Enter on the destination moves to the district field, matching ddl_noiphat_KeyPress.
        /// </summary>
        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                drhuyenxa.Focus();
            }
        }

        /// <summary>
        /// Enter on the district recalculates the converted weight and the main charge when a
        /// weight is set, then moves to the receiver address.
        /// </summary>
        private void drhuyenxa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (kluong.Value.ToString() != "0")
                {
                    TINH_KLUONG_QD();
                    cuoc_chinh1();
                }
                dc_nhan.Focus();
            }
        }

        /// <summary>
        /// A district change recalculates only the main charge through cuoc_chinh1. TINH_KLUONG_QD
        /// is not rerun on this path.
        /// </summary>
        private void drhuyenxa_ValueChanged(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "0")
            {
                cuoc_chinh1();
            }
        }

        /// <summary>
        /// A destination change behaves like a district change: cuoc_chinh1 runs only when the
        /// weight is non-zero.
        /// </summary>
        private void ddl_noiphat_ValueChanged(object sender, EventArgs e)
        {
            if (kluong.Value.ToString() != "0")
            {
                cuoc_chinh1();
            }
        }

        /// <summary>
        /// Enter only moves focus to ma_kh. The bill lookup itself runs in so_hieu_Leave, which
        /// fires as focus leaves this field.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ma_kh.Focus();
            }
        }

        /// <summary>
        /// The KeyDown handlers below only move focus on Enter. Their KeyPress counterparts repeat
        /// the move and mark the carriage return as handled.
        /// </summary>
        private void dr_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dvu.Focus();
            }
        }

        private void dr_dichvu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gio_nhan.Focus();
            }
        }

        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                sokien.Focus();
            }
        }

        private void dvu_db_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dai.Focus();
            }
        }

        private void nd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cod.Focus();
            }
        }

        private void gio_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                kluong.Focus();
            }
        }

        /// <summary>
        /// Enter on the declared value jumps to the receive time, the same target used from the
        /// service dropdown.
        /// </summary>
        private void cuoc_khai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gio_nhan.Focus();
            }
        }
        /// <summary>
        /// Leaving the date field runs get_dtac before Get_Data, the same order used by the Enter
        /// handlers for ngay_adung and dr_trangthai.
        /// </summary>
        private void ngay_adung_Leave(object sender, EventArgs e)
        {
            get_dtac();
            Get_Data();
        }

        private void dr_phongban_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                kh_gui.Focus();
            }
        }

        private void dc_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dthoai_gui.Focus();
            }
        }

        private void dthoai_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dt_nhan.Focus();
            }
        }

        private void kh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dc_gui.Focus();
            }
        }

        private void kh_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ddl_noiphat.Focus();
            }
        }

        private void dc_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dr_hang.Focus();
            }
        }

        /// <summary>
        /// The customer lookup runs only when a receiver phone was typed. Focus then moves to the
        /// receiver name whether or not the lookup ran.
        /// </summary>
        private void dt_nhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (dt_nhan.Text != "")
                {
                    Get_thongtin_kh();
                }
                kh_nhan.Focus();
            }
        }

        private void nv_gn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dai.Focus();
            }
        }

        private void pthuc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_luu.Focus();
            }
        }

        /// <summary>
        /// Setting Handled stops the control from processing the carriage return character itself,
        /// so Enter only moves focus.
        /// </summary>
        private void dr_phongban_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kh_gui.Focus();
            }
        }

        private void kh_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dc_gui.Focus();
            }
        }

        private void dc_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dthoai_gui.Focus();
            }
        }

        private void dthoai_gui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dt_nhan.Focus();
            }
        }

        private void ddl_noiphat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                drhuyenxa.Focus();
            }
        }

        private void drhuyenxa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dc_nhan.Focus();
            }
        }

        private void kh_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                ddl_noiphat.Focus();
            }
        }

        private void dc_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dr_hang.Focus();
            }
        }

        private void dt_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kh_nhan.Focus();
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                ma_kh.Focus();
            }
        }
        /// <summary>
        /// Loads one bill by tracking number through the CPN_BP_HK_XEM_1 procedure. Only the first
        /// row is used. If rows come back, the form is filled inside a try whose failures are
        /// swallowed, which can leave fields partly filled. If no rows come back, the form is reset
        /// to new-bill defaults.
        /// </summary>
        private void Get_Data_by_sohieu()
        {
            string sohieu = so_hieu.Text;
            object[] list_parameter = new object[] {
                sohieu
            };
            DataSet ds = dbsql.Fds_LKE(list_parameter, "CPN_BP_HK_XEM_1");
            // Reading Tables[0] and copying it happen outside the try, so a result with no table
            // throws out of this method to the calling event handler.
            DataTable data = ds.Tables[0].Copy();
            if (data.Rows.Count > 0)
            {
                try
                {
                    string imagelink = data.Rows[0]["imageurl"].ToString();
                    // An empty link and any link shorter than 50 characters both end up showing
                    // the fixed placeholder image. For example, a 30-character link is replaced by
                    // the placeholder.
                    if (imagelink != "")
                    {
                        if (imagelink.Length < 50)
                        {
                            imagelink = System.Configuration.ConfigurationManager.AppSettings["anh_trong"];
                        }
                        se.se_nsd nsd = new se.se_nsd();
                        // For units "141" and "148", the link gets a fixed substring replacement
                        // anywhere it occurs in the string before it is loaded.
                        if (nsd.ma_dvi == "141" || nsd.ma_dvi == "148")
                        {
                            ptbimage.ImageLocation = imagelink.Replace("2019", "2018");
                        }
                        else
                        {
                            ptbimage.ImageLocation = imagelink;
                        }

                        // The picture is sized to the panel minus 10 pixels only when the row had
                        // a link. The empty-link placeholder keeps whatever size the picture had
                        // before.
                        ptbimage.Width = panel1.Width - 10;
                        ptbimage.Height = panel1.Height - 10;
                    }
                    else
                    {
                        ptbimage.ImageLocation = System.Configuration.ConfigurationManager.AppSettings["anh_trong"];
                    }
                    ptbimage.Visible = true;

                    ma_kh.Value = data.Rows[0]["ma_kh"].ToString();
                    so_hieu.Text = data.Rows[0]["so_hieu"].ToString();
                    kh_gui.Text = data.Rows[0]["kh_gui"].ToString();
                    dthoai_gui.Text = data.Rows[0]["dt_gui"].ToString();
                    bill_dtac.Text = data.Rows[0]["bill_dtac"].ToString();
                    ddl_noiphat.Value = data.Rows[0]["tinh"].ToString();
                    kh_nhan.Text = data.Rows[0]["nnhan_nhan"].ToString();
                    dt_nhan.Text = data.Rows[0]["dthoai_nhan"].ToString();
                    string loai_bp = data.Rows[0]["loai_bp"].ToString();
                    // An empty goods type selects "0" in dr_hang instead of leaving the previous
                    // bill's selection.
                    if (loai_bp != "")
                    {
                        dr_hang.SelectedValue = loai_bp;
                    }
                    else
                    {
                        dr_hang.SelectedValue = "0";
                    }
                    sokien.Value = data.Rows[0]["so_kien"].ToString();
                    kluong.Value = data.Rows[0]["kluong"].ToString();
                    dc_gui.Text = data.Rows[0]["dchi_gui"].ToString();
                    dc_nhan.Text = data.Rows[0]["dchi_nhan"].ToString();
                    dvu.Text = data.Rows[0]["dvu"].ToString();
                    soid.Text = data.Rows[0]["so_id"].ToString();
                    dr_phongban.Value = data.Rows[0]["phong"].ToString();
                    drhuyenxa.Value = data.Rows[0]["huyen"].ToString();
                    cuoc_dvu.Value = data.Rows[0]["cuoc_bs"].ToString();
                    ppnl.Value = data.Rows[0]["p_phi"].ToString();
                    vat.Value = data.Rows[0]["vat"].ToString();
                    gio_nhan.Text = data.Rows[0]["gio"].ToString();
                    // Integer fields go through chuyen.OBJ_I, while dimensions, converted weight
                    // and charges go through chuyen.CH_CSO with 1.
                    dthu.Value = chuyen.OBJ_I(data.Rows[0]["dthu"].ToString());
                    dai.Value = chuyen.CH_CSO(data.Rows[0]["dai"].ToString(), 1);
                    rong.Value = chuyen.CH_CSO(data.Rows[0]["rong"].ToString(), 1);
                    cao.Value = chuyen.CH_CSO(data.Rows[0]["cao"].ToString(), 1);
                    kluong_qd.Value = chuyen.CH_CSO(data.Rows[0]["kluong_qd"].ToString(), 1);
                    nd.Text = data.Rows[0]["nd"].ToString();
                    nv_gn.Text = data.Rows[0]["nv_gn"].ToString();
                    cod.Value = chuyen.OBJ_I(data.Rows[0]["dvu_db"].ToString());
                    tong_cuoc.Value = chuyen.CH_CSO(data.Rows[0]["tien_tt"].ToString(), 1);
                    cuoc_chinh.Value = chuyen.CH_CSO(data.Rows[0]["cuoc_chinh"].ToString(), 1);
                    ngay_adung.Text = data.Rows[0]["ngay_adung"].ToString();

                    // A ma_tke of "3" shows the status "Treo". Every other value, including empty,
                    // shows "Hoàn thành".
                    if (data.Rows[0]["ma_tke"].ToString() == "3")
                        trang_thai.Text = "Treo";
                    else
                        trang_thai.Text = "Hoàn thành";


                    // Payment code T, P or C selects index 0, 1 or 2. Any other code leaves the
                    // previous bill's payment method selected.
                    if (data.Rows[0]["p_t"].ToString() == "T")
                        pthuc.SelectedIndex = 0;
                    else if (data.Rows[0]["p_t"].ToString() == "P")
                        pthuc.SelectedIndex = 1;
                    else if (data.Rows[0]["p_t"].ToString() == "C")
                        pthuc.SelectedIndex = 2;
                    // The destination list is rebound to match the currency. VND loads provinces
                    // keyed by ma_tinh and reselects the "tinh" column. Any other currency loads
                    // countries keyed by "ma" and selects "noi_den". The value is assigned again
                    // after each rebinding because the assignment made earlier in this method was
                    // against the old list.
                    ma_nt.Value = data.Rows[0]["ma_nt"].ToString();
                    string mant = ma_nt.Text;
                    if (mant == "VND")
                    {
                        DataTable dt = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                        ddl_noiphat.DataSource = dt;
                        ddl_noiphat.DisplayMember = "ten";
                        ddl_noiphat.ValueMember = "ma_tinh";
                        ddl_noiphat.Value = data.Rows[0]["tinh"].ToString();

                    }
                    else
                    {
                        DataTable dt = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                        ddl_noiphat.DataSource = dt;
                        ddl_noiphat.DisplayMember = "ten";
                        ddl_noiphat.ValueMember = "ma";
                        ddl_noiphat.Value = data.Rows[0]["noi_den"].ToString();
                    }
                }
                catch
                { }
            }
            else
            {
                // No bill was found, so the form is reset for a new entry: id "0", one piece, zero
                // weight, dimensions and charges, empty parties and note, and an editable dthu.
                soid.Text = "0";
                kh_gui.Text = "";
                dthoai_gui.Text = "";
                kh_nhan.Text = "";
                dt_nhan.Text = "";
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
                trang_thai.Text = "Hoàn thành";
                // The staff field defaults to the nsd of the session returned by se.Fse_KTRA.
                se.se_nsd nsd = se.Fse_KTRA();
                nv_gn.Text = nsd.nsd;
                tong_cuoc.Value = "0";
                ppnl.Value = "0";
                cod.Value = "0";
                label17.Text = "Dịch vụ";
                dr_dichvu.Visible = true;

                // The receive time defaults to the current clock time as hours and minutes.
                string gio = string.Format("{0:HH:mm}", DateTime.Now);
                gio_nhan.Text = gio;

                // Get_LoaiHang and Get_Dichvu run before the default selections, so the service
                // value "0" and goods type "1" are set on the freshly loaded lists.
                Get_LoaiHang();
                Get_Dichvu();
                dr_dichvu.Value = "0";
                dr_hang.SelectedValue = "1";
                txtfileupload.Text = "";
                ma_nt.Value = "VND";


            }
        }


        private void dr_hang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dvu.Focus();
            }
        }

        private void dr_dichvu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                gio_nhan.Focus();
            }
        }

        private void gio_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kluong.Focus();
            }
        }

        private void kluong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                sokien.Focus();
            }
        }

        private void sokien_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                cod.Focus();
            }
        }

        private void nv_gn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dai.Focus();
            }
        }

        private void dai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                rong.Focus();
            }
        }

        private void rong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                cao.Focus();
            }
        }

        private void cao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kluong_qd.Focus();
            }
        }

        private void kluong_qd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                nd.Focus();
            }
        }

        private void dvu_db_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dai.Focus();
            }
        }

        private void nd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                pthuc.Focus();
            }
        }

        private void pthuc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btn_luu.Focus();
            }
        }

        /// <summary>
        /// Loads the chosen file straight into the picture box as a Bitmap and keeps its path in
        /// txtfileupload. A cancelled dialog changes nothing.
        /// </summary>
        private void btnchonanh_Click(object sender, EventArgs e)
        {
            OpenFileDialog image = new OpenFileDialog();
            image.Filter = "Image Files (*.jpg;*.jpeg;.*.gif;)|*.jpg;*.jpeg;.*.gif";
            if (image.ShowDialog() == DialogResult.OK)
            {
                Image old = this.ptbimage.Image;
                using (Bitmap bmp = new Bitmap(image.FileName))
                {
                    this.ptbimage.Image = new Bitmap(bmp);
                }
                if (old != null && old != this.ptbimage.ErrorImage && old != this.ptbimage.InitialImage)
                    old.Dispose();
                txtfileupload.Text = image.FileName;
            }
        }
        /// <summary>
        /// The lookup runs every time the field loses focus, even if the number is unchanged, and
        /// it overwrites any edits made to the form.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            Get_Data_by_sohieu();
        }

        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                get_dtac();
                Get_Data();
                ma_dtac.Focus();
            }
        }

        private void ma_dtac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                Get_Data();
                ma_kh.Focus();
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            Get_Data();
        }

        /// <summary>
        /// Takes the grid's bound table and the index of its active row, then passes that row's
        /// so_id to CHUYEN_HANG. Any failure, such as no active row or a missing so_id column, is
        /// ignored silently.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                string so_id = "";
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                int rowid = grid2.Fi_TIM_ROW(gr_lke);
                so_id = dt.Rows[rowid]["so_id"].ToString();
                CHUYEN_HANG(so_id);
            }
            catch {
            }

        }

        /// <summary>
        /// Get_Data runs on every character typed into ma_dtac, and again through ValueChanged when
        /// the value changes.
        /// </summary>
        private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
        {
            Get_Data();
        }

        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            Get_Data();
        }

        /// <summary>
        /// Any change of the service dropdown value recalculates the service charge, in addition to
        /// the Leave handler.
        /// </summary>
        private void dr_dichvu_ValueChanged(object sender, EventArgs e)
        {
            Get_cuoc_dvu();
        }

        private void label38_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void dthoai_gui_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dvu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_cuoc_dvu();
                kluong.Focus();
            }
        }

        /// <summary>
        /// The customer lookup runs only for a non-empty phone. Any exception, including a null
        /// Value, is swallowed so that leaving the field never fails.
        /// </summary>
        private void dt_nhan_Leave(object sender, EventArgs e)
        {
            try
            {
                if (dt_nhan.Value.ToString() != "")
                {
                    Get_thongtin_kh();
                }
            }
            catch { }
        }
        private void dvu_Leave(object sender, EventArgs e)
        {
            Get_cuoc_dvu();
        }

        private void dvu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kluong.Focus();
            }
        }

        /// <summary>
        /// A left-button press starts a drag and records the press point in the picture's own
        /// coordinates. MouseMove uses that point as its offset.
        /// </summary>
        private void ptbimage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    Dragging = true;
                    xPos = e.X;
                    yPos = e.Y;
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
            }
        }

        private void ptbimage_MouseHover(object sender, EventArgs e)
        {
            ptbimage.Focus();
        }

        private void ptbimage_Click(object sender, EventArgs e)
        {
            ptbimage.Focus();
        }

        /// <summary>
        /// Moves the picture by the mouse travel since the press and clamps it so its edges never
        /// come inside the panel. For example, with a 400-pixel panel and a 600-pixel image, right
        /// is -200, so left stays between -200 and 0.
        /// </summary>
        private void ptbimage_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;

            if (Dragging && control != null)
            {
                int right = ((ptbimage.Size.Width * -1) + panel1.Size.Width);
                int bottom = ((ptbimage.Size.Height * -1) + panel1.Size.Height);

                // e.X minus xPos is the horizontal travel since the press. Adding it to the
                // current Left gives the new position, and the same applies vertically.
                int left = e.X + control.Left - xPos;
                int top = e.Y + control.Top - yPos;

                // The positive clamps run first and the lower-bound clamps last. When the image is
                // narrower than the panel, right is positive, so left ends at right rather than 0.
                if (top > 0)
                {
                    top = 0;
                }
                if (left > 0)
                {
                    left = 0;
                }

                if (left < right)
                {
                    left = right;
                }
                if (top < bottom)
                {
                    top = bottom;
                }

                control.Top = top;
                control.Left = left;
            }
        }

        /// <summary>
        /// Releasing any mouse button ends the drag, so later moves no longer shift the picture.
        /// </summary>
        private void ptbimage_MouseUp(object sender, MouseEventArgs e)
        {
            Dragging = false;
        }

        /// <summary>
        /// Enter on the status reloads the list with get_dtac then Get_Data, then moves focus to
        /// the date field.
        /// </summary>
        private void dr_trangthai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                get_dtac();
                Get_Data();
                ngay_adung.Focus();
            }
        }
    }
}
