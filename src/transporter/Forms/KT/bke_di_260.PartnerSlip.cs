/*
 * Prints the partner slip for one slip number. bd3_doitac loads the slip's detail rows with
 * dbsql.Fds_LKE and turns them into a print table named BK. It then builds a one-row header table
 * named CH, picks a template name and passes both tables in one DataSet to an Excel export, an
 * Excel print or the QuameFen.BC_KT form. Which columns exist, and which get filled, depends on
 * b_nsd.ma_dvi from se.Fse_KTRA() and on b_so_cot. Each stage tests its own list of codes, and
 * columns are filled by position, so the column-creation blocks and the fill blocks must agree.
 * For some codes and dr_mau choices, the query's own table is printed after light edits instead of
 * the reshaped one.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cthuvien;

namespace transporter.Forms.KT
{
	public partial class bke_di_260 : fnhap
	{
		/// <summary>
		/// b_kieu_in picks the output: "E" is Excel export, "I" is Excel print, and anything else
		/// opens the .rpt form. The wide column sets are added only when b_so_cot is 1. b_so_bke is
		/// the only parameter of the query that is not a constant.
		/// </summary>
		private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			DataSet b_ds = new DataSet();
			DataSet b_ds_temp = new DataSet();
			DataTable b_tbl01 = new DataTable();
			DataTable b_tbl_in = new DataTable();
			string b_ten_ctu = ten_ctu.Text;
			string b_ngay_dk_den = ngay_dk_den.Text;
			// Eight positional parameters for CPN_DTAC_BK_CT; only the last one, the slip number,
			// changes from call to call.
			object[] p1 = new object[8] { "", "0", "0", "0", "", "1", "", b_so_bke };
			try
			{
				// Table 0 holds the detail rows. b_ds_temp is kept because the header step later
				// reads Tables[1] from it for codes 330 and 331. A failed query or an empty table
				// ends the method with a message, and nothing is printed.
				b_ds_temp = dbsql.Fds_LKE(p1, "CPN_DTAC_BK_CT");
				b_tbl01 = b_ds_temp.Tables[0];
				if (b_tbl01.Rows.Count == 0)
				{
					MessageBox.Show("Không có số liệu");
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: " + ex.Message);
				return;
			}
			// b_tbl02 is the reshaped print table. Its first six columns exist for every code, and
			// the blocks below append more. The loop fills them by position, so the order of the
			// Columns.Add calls fixes the indices used later.
			DataTable b_tbl02 = new DataTable();
			b_tbl02.Columns.Add("stt", typeof(string));
			b_tbl02.Columns.Add("so_hieu", typeof(string));
			b_tbl02.Columns.Add("ma_kh", typeof(string));
			b_tbl02.Columns.Add("kluong", typeof(float));
			b_tbl02.Columns.Add("tinh", typeof(string));
			b_tbl02.Columns.Add("ghi_chu", typeof(string));
			// Only with b_so_cot == 1 and a listed code do positions 6–11 (bill_dtac to loai_thu)
			// exist; otherwise the next block's columns start at 6.
			if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "800") & b_so_cot == 1)
			{
				b_tbl02.Columns.Add("bill_dtac", typeof(string));
				b_tbl02.Columns.Add("dchi", typeof(string));
				b_tbl02.Columns.Add("ten_kh", typeof(string));
				b_tbl02.Columns.Add("ten_nnhan", typeof(string));
				b_tbl02.Columns.Add("dt_nnhan", typeof(string));
				b_tbl02.Columns.Add("loai_thu", typeof(string));
			}
			// This block does not look at b_so_cot. Its five columns follow whatever is already
			// there: positions 12–16 after the block above, or 6–10 without it.
			if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "950")
			{
				b_tbl02.Columns.Add("dthoai_gui", typeof(string));
				b_tbl02.Columns.Add("tien_thu", typeof(string));
				b_tbl02.Columns.Add("tien_cod", typeof(string));
				b_tbl02.Columns.Add("ttdn", typeof(int));
				b_tbl02.Columns.Add("barcode", typeof(int));
			}
			// Each source row becomes one print row, and stt is its 1-based number. Source columns
			// 1–5 are copied by index, so whatever the query returns there ends up under so_hieu,
			// ma_kh, kluong, tinh and ghi_chu.
			int count = b_tbl01.Rows.Count;
			for (int b_i = 0; b_i < count; b_i++)
			{
				DataRow b_row01 = b_tbl02.NewRow();
				b_row01[0] = b_i + 1;
				b_row01[1] = b_tbl01.Rows[b_i][1].ToString();
				b_row01[2] = b_tbl01.Rows[b_i][2].ToString();
				b_row01[3] = b_tbl01.Rows[b_i][3].ToString();
				b_row01[4] = b_tbl01.Rows[b_i][4].ToString();
				b_row01[5] = b_tbl01.Rows[b_i][5].ToString();
				// Fills print positions 6–11. Source positions 6 and 7 are taken by index; ten_kh
				// through loai_thu are taken by name.
				if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "800")
				{
					b_row01[6] = b_tbl01.Rows[b_i][6].ToString();
					b_row01[7] = b_tbl01.Rows[b_i][7].ToString();
					b_row01[8] = b_tbl01.Rows[b_i]["ten_kh"].ToString();
					b_row01[9] = b_tbl01.Rows[b_i]["ten_nnhan"].ToString();
					b_row01[10] = b_tbl01.Rows[b_i]["dt_nnhan"].ToString();
					b_row01[11] = b_tbl01.Rows[b_i]["loai_thu"].ToString();
				}
				// Fills positions 12–15 by source column name; the last added column, barcode, is
				// not filled in this loop.
				if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "950")
				{
					b_row01[12] = b_tbl01.Rows[b_i]["dthoai_gui"].ToString();
					b_row01[13] = b_tbl01.Rows[b_i]["tien_thu"].ToString();
					b_row01[14] = b_tbl01.Rows[b_i]["tien_cod"].ToString();
					b_row01[15] = b_tbl01.Rows[b_i]["ttdn"].ToString();
				}
				b_tbl02.Rows.Add(b_row01);
				b_tbl02.AcceptChanges();
			}
			// Picks what is printed as BK. For 560 the source table itself is printed, with column
			// 0 overwritten by 1-based numbers, so BK then has the query's layout rather than
			// b_tbl02's.
			if (b_nsd.ma_dvi == "560")
			{
				for (int b_i = 0; b_i < b_tbl01.Rows.Count; b_i++)
				{
					b_tbl01.Rows[b_i][0] = (b_i + 1).ToString();
				}
				b_tbl_in = b_tbl01.Copy();
			}
			else if ((b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741") & dr_mau.SelectedIndex == 1)
			{
				// For 740/741 with the second dr_mau entry, so_hieu is framed in asterisks inside
				// the source table before it is copied, so AB123 becomes *AB123*.
				for (int b_i = 0; b_i < b_tbl01.Rows.Count; b_i++)
				{
					b_tbl01.Rows[b_i]["so_hieu"] = "*" + b_tbl01.Rows[b_i]["so_hieu"].ToString() + "*";
				}
				b_tbl_in = b_tbl01.Copy();
			}
			else if (b_nsd.ma_dvi == "300" & dr_mau.SelectedIndex == 1)
			{
				// For 300 with the second dr_mau entry, a new barcode column gets the
				// asterisk-framed so_hieu and so_hieu itself stays as it is. A failure on one row
				// leaves that row's barcode empty, and the loop carries on.
				b_tbl01.Columns.Add("barcode", typeof(string));
				for (int b_i = 0; b_i < b_tbl01.Rows.Count; b_i++)
				{
					try
					{
						b_tbl01.Rows[b_i]["barcode"] = "*" + b_tbl01.Rows[b_i]["so_hieu"].ToString() + "*";
					}
					catch
					{
					}
				}
				b_tbl_in = b_tbl01.Copy();
			}
			else
			{
				// Every other combination prints the reshaped b_tbl02.
				b_tbl_in = b_tbl02.Copy();
			}
			// b_ds ends up with two tables, BK and CH, which the Excel templates and the report
			// form receive together.
			b_tbl_in.TableName = "BK";
			b_ds.Tables.Add(b_tbl_in);
			string b_ma_dtac = ma_dtac.Text;
			DataTable b_tcha = new DataTable();
			// CH holds one row of slip-level values. Like BK, its columns are addressed by
			// position, so the optional blocks decide where so_bke and the columns after it sit.
			b_tcha.TableName = "CH";
			b_tcha.Columns.Add("tinh", typeof(string));
			b_tcha.Columns.Add("tong", typeof(string));
			b_tcha.Columns.Add("ngay_ht", typeof(string));
			b_tcha.Columns.Add("ten_dvi", typeof(string));
			b_tcha.Columns.Add("ten_bc", typeof(string));
			if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210")
			{
				// Added only for 200 and 210, these take positions 5 and 6. That shift is one
				// reason ten_bke and ngay_dk_den are set by name further down.
				b_tcha.Columns.Add("nv_phat", typeof(string));
				b_tcha.Columns.Add("dtac", typeof(string));
			}
			if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "560") & b_so_cot == 1)
			{
				b_tcha.Columns.Add("so_bke", typeof(string));
				b_tcha.Columns.Add("tong_kl", typeof(string));
				b_tcha.Columns.Add("tong_sl", typeof(string));
				b_tcha.Columns.Add("dtac", typeof(string));
				b_tcha.Columns.Add("barcode", typeof(string));
			}
			b_tcha.Columns.Add("ten_bke", typeof(string));
			b_tcha.Columns.Add("ngay_dk_den", typeof(string));
			// Positions 0–4 exist for every code. tinh receives ma_dtac.Text, tong the number of
			// detail rows, and ten_bc a fixed title.
			b_tcha.Rows.Add();
			b_tcha.Rows[0][0] = b_ma_dtac;
			b_tcha.Rows[0][1] = b_tbl01.Rows.Count;
			b_tcha.Rows[0][2] = ngay_ht.Text;
			b_tcha.Rows[0][3] = b_nsd.ten_dvi;
			b_tcha.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
			try
			{
				// For 330 and 331 the title comes from ten_nsd in the second result table. If that
				// table or row is absent, the exception is swallowed and the fixed title stays.
				if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331")
				{
					b_tcha.Rows[0][4] = b_ds_temp.Tables[1].Rows[0]["ten_nsd"].ToString();
				}
			}
			catch
			{
			}
			// Writes so_bke, tong_kl, tong_sl, dtac and barcode at positions 5–9, so it depends on
			// the column block above having added them for the same code. barcode is the slip
			// number framed in asterisks, so slip 1024 gives *1024*.
			if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "560") & b_so_cot == 1)
			{
				b_tcha.Rows[0][5] = b_so_bke;
				b_tcha.Rows[0][6] = bang.Fn_TIM_TONG(b_tbl01, "kluong");
				b_tcha.Rows[0][7] = b_tbl01.Rows.Count;
				b_tcha.Rows[0][8] = b_ma_dtac;
				b_tcha.Rows[0][9] = "*" + b_so_bke + "*";
			}
			// Set by name because their positions move: 5 and 6 with no optional block, 7 and 8
			// after the 200/210 pair, and 10 and 11 after the five-column block.
			b_tcha.Rows[0]["ten_bke"] = ten_ctu.Text;
			b_tcha.Rows[0]["ngay_dk_den"] = b_ngay_dk_den;
			b_ds.Tables.Add(b_tcha);
			// Template base name. The PBP_KIEU_BC lookup for BD3_DTAC can replace the default, and
			// a failed lookup keeps bd3_dtac.
			string b_bc = "bd3_dtac";
			try
			{
				b_bc = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC").Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			// When dr_mau is visible, a non-zero selection picks a numbered template variant;
			// index 2 turns bd3_dtac into bd3_dtac_2, while index 0 keeps the base name.
			if (dr_mau.Visible)
			{
				try
				{
					string b_ma_excel = dr_mau.SelectedIndex.ToString();
					if (b_ma_excel != "0")
					{
						b_bc = b_bc + "_" + b_ma_excel;
					}
				}
				catch
				{
				}
			}
			string excelXML_name = "";
			// Excel export. ten_db and ten_dbo are parsed into d_width_dbase and d_linespace_dbase
			// for the template call. If a parse fails, the values read so far are kept and the
			// rest stay 0.
			if (b_kieu_in == "E")
			{
				try
				{
					float d_width_dbase = 0f;
					float d_linespace_dbase = 0f;
					try
					{
						d_width_dbase = float.Parse(b_nsd.ten_db);
						d_linespace_dbase = float.Parse(b_nsd.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.InputExcel(b_ds, b_bc + ".xml", "output/", ref excelXML_name, b_nsd.ten_sv, d_width_dbase, d_linespace_dbase, 0f, 0f);
					return;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					return;
				}
			}
			// Excel print parses the same values and passes the same arguments, but calls
			// PrintExcel. Both Excel branches return, so only other b_kieu_in values reach the
			// report form.
			if (b_kieu_in == "I")
			{
				try
				{
					float d_width_dbase = 0f;
					float d_linespace_dbase = 0f;
					try
					{
						d_width_dbase = float.Parse(b_nsd.ten_db);
						d_linespace_dbase = float.Parse(b_nsd.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.PrintExcel(b_ds, b_bc + ".xml", "output/", ref excelXML_name, b_nsd.ten_sv, d_width_dbase, d_linespace_dbase, 0f, 0f);
					return;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					return;
				}
			}
			// Any other mode opens QuameFen.BC_KT with the .rpt template of the same base name.
			new QuameFen.BC_KT(b_ds, b_bc + ".rpt", "").Show();
		}
	}
}
