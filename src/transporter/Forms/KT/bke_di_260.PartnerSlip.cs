using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cthuvien;

namespace transporter.Forms.KT
{
	public partial class bke_di_260 : fnhap
	{
		private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
		{
			se.se_nsd fnhap = se.Fse_KTRA();
			DataSet dataSet = new DataSet();
			DataSet dataSet2 = new DataSet();
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			string text = ((Control)ten_ctu).Text;
			string text2 = ((Control)ngay_dk_den).Text;
			object[] array = new object[8] { "", "0", "0", "0", "", "1", "", b_so_bke };
			try
			{
				dataSet2 = dbsql.Fds_LKE(array, "CPN_DTAC_BK_CT");
				dataTable = dataSet2.Tables[0];
				if (dataTable.Rows.Count == 0)
				{
					MessageBox.Show("Không có số liệu");
					return;
				}
			}
			catch (Exception expr_F9)
			{
				MessageBox.Show("Lỗi: " + expr_F9.Message);
				return;
			}
			DataTable dataTable3 = new DataTable();
			dataTable3.Columns.Add("stt", typeof(string));
			dataTable3.Columns.Add("so_hieu", typeof(string));
			dataTable3.Columns.Add("ma_kh", typeof(string));
			dataTable3.Columns.Add("kluong", typeof(float));
			dataTable3.Columns.Add("tinh", typeof(string));
			dataTable3.Columns.Add("ghi_chu", typeof(string));
			if ((fnhap.ma_dvi == "200" || fnhap.ma_dvi == "141" || fnhap.ma_dvi == "148" || fnhap.ma_dvi == "142" || fnhap.ma_dvi == "140" || fnhap.ma_dvi == "210" || fnhap.ma_dvi == "230" || fnhap.ma_dvi == "250" || fnhap.ma_dvi == "251" || fnhap.ma_dvi == "252" || fnhap.ma_dvi == "253" || fnhap.ma_dvi == "254" || fnhap.ma_dvi == "255" || fnhap.ma_dvi == "530" || fnhap.ma_dvi == "531" || fnhap.ma_dvi == "533" || fnhap.ma_dvi == "534" || fnhap.ma_dvi == "535" || fnhap.ma_dvi == "610" || fnhap.ma_dvi == "611" || fnhap.ma_dvi == "630" || fnhap.ma_dvi == "631" || fnhap.ma_dvi == "650" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "261" || fnhap.ma_dvi == "262" || fnhap.ma_dvi == "570" || fnhap.ma_dvi == "571" || fnhap.ma_dvi == "572" || fnhap.ma_dvi == "710" || fnhap.ma_dvi == "720" || fnhap.ma_dvi == "650" || fnhap.ma_dvi == "590" || fnhap.ma_dvi == "730" || fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741" || fnhap.ma_dvi == "680" || fnhap.ma_dvi == "681" || fnhap.ma_dvi == "682" || fnhap.ma_dvi == "683" || fnhap.ma_dvi == "684" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "685" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "360" || fnhap.ma_dvi == "642" || fnhap.ma_dvi == "320" || fnhap.ma_dvi == "340" || fnhap.ma_dvi == "380" || fnhap.ma_dvi == "390" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "290" || fnhap.ma_dvi == "420" || fnhap.ma_dvi == "430" || fnhap.ma_dvi == "310" || fnhap.ma_dvi == "450" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "190" || fnhap.ma_dvi == "500" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331" || fnhap.ma_dvi == "332" || fnhap.ma_dvi == "280" || fnhap.ma_dvi == "510" || fnhap.ma_dvi == "660" || fnhap.ma_dvi == "100" || fnhap.ma_dvi == "820" || fnhap.ma_dvi == "890" || fnhap.ma_dvi == "950" || fnhap.ma_dvi == "480" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "560" || fnhap.ma_dvi == "800") & b_so_cot == 1)
			{
				dataTable3.Columns.Add("bill_dtac", typeof(string));
				dataTable3.Columns.Add("dchi", typeof(string));
				dataTable3.Columns.Add("ten_kh", typeof(string));
				dataTable3.Columns.Add("ten_nnhan", typeof(string));
				dataTable3.Columns.Add("dt_nnhan", typeof(string));
				dataTable3.Columns.Add("loai_thu", typeof(string));
			}
			if (fnhap.ma_dvi == "650" || fnhap.ma_dvi == "710" || fnhap.ma_dvi == "590" || fnhap.ma_dvi == "730" || fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741" || fnhap.ma_dvi == "680" || fnhap.ma_dvi == "681" || fnhap.ma_dvi == "682" || fnhap.ma_dvi == "683" || fnhap.ma_dvi == "684" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "685" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "360" || fnhap.ma_dvi == "642" || fnhap.ma_dvi == "320" || fnhap.ma_dvi == "380" || fnhap.ma_dvi == "390" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "290" || fnhap.ma_dvi == "420" || fnhap.ma_dvi == "430" || fnhap.ma_dvi == "310" || fnhap.ma_dvi == "450" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "190" || fnhap.ma_dvi == "500" || fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331" || fnhap.ma_dvi == "332" || fnhap.ma_dvi == "280" || fnhap.ma_dvi == "340" || fnhap.ma_dvi == "510" || fnhap.ma_dvi == "140" || fnhap.ma_dvi == "950")
			{
				dataTable3.Columns.Add("dthoai_gui", typeof(string));
				dataTable3.Columns.Add("tien_thu", typeof(string));
				dataTable3.Columns.Add("tien_cod", typeof(string));
				dataTable3.Columns.Add("ttdn", typeof(int));
				dataTable3.Columns.Add("barcode", typeof(int));
			}
			int count = dataTable.Rows.Count;
			for (int num = 0; num < count; num++)
			{
				DataRow dataRow = dataTable3.NewRow();
				dataRow[0] = num + 1;
				dataRow[1] = dataTable.Rows[num][1].ToString();
				dataRow[2] = dataTable.Rows[num][2].ToString();
				dataRow[3] = dataTable.Rows[num][3].ToString();
				dataRow[4] = dataTable.Rows[num][4].ToString();
				dataRow[5] = dataTable.Rows[num][5].ToString();
				if (fnhap.ma_dvi == "200" || fnhap.ma_dvi == "210" || fnhap.ma_dvi == "230" || fnhap.ma_dvi == "141" || fnhap.ma_dvi == "148" || fnhap.ma_dvi == "142" || fnhap.ma_dvi == "140" || fnhap.ma_dvi == "250" || fnhap.ma_dvi == "251" || fnhap.ma_dvi == "252" || fnhap.ma_dvi == "253" || fnhap.ma_dvi == "254" || fnhap.ma_dvi == "255" || fnhap.ma_dvi == "531" || fnhap.ma_dvi == "530" || fnhap.ma_dvi == "535" || fnhap.ma_dvi == "533" || fnhap.ma_dvi == "534" || fnhap.ma_dvi == "610" || fnhap.ma_dvi == "611" || fnhap.ma_dvi == "630" || fnhap.ma_dvi == "631" || fnhap.ma_dvi == "650" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "261" || fnhap.ma_dvi == "262" || fnhap.ma_dvi == "570" || fnhap.ma_dvi == "571" || fnhap.ma_dvi == "572" || fnhap.ma_dvi == "710" || fnhap.ma_dvi == "720" || fnhap.ma_dvi == "650" || fnhap.ma_dvi == "590" || fnhap.ma_dvi == "730" || fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741" || fnhap.ma_dvi == "680" || fnhap.ma_dvi == "681" || fnhap.ma_dvi == "682" || fnhap.ma_dvi == "683" || fnhap.ma_dvi == "684" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "685" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "360" || fnhap.ma_dvi == "642" || fnhap.ma_dvi == "320" || fnhap.ma_dvi == "380" || fnhap.ma_dvi == "390" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "290" || fnhap.ma_dvi == "420" || fnhap.ma_dvi == "430" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "310" || fnhap.ma_dvi == "450" || fnhap.ma_dvi == "190" || fnhap.ma_dvi == "500" || fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331" || fnhap.ma_dvi == "332" || fnhap.ma_dvi == "280" || fnhap.ma_dvi == "340" || fnhap.ma_dvi == "510" || fnhap.ma_dvi == "660" || fnhap.ma_dvi == "100" || fnhap.ma_dvi == "820" || fnhap.ma_dvi == "890" || fnhap.ma_dvi == "950" || fnhap.ma_dvi == "480" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "560" || fnhap.ma_dvi == "800")
				{
					dataRow[6] = dataTable.Rows[num][6].ToString();
					dataRow[7] = dataTable.Rows[num][7].ToString();
					dataRow[8] = dataTable.Rows[num]["ten_kh"].ToString();
					dataRow[9] = dataTable.Rows[num]["ten_nnhan"].ToString();
					dataRow[10] = dataTable.Rows[num]["dt_nnhan"].ToString();
					dataRow[11] = dataTable.Rows[num]["loai_thu"].ToString();
				}
				if (fnhap.ma_dvi == "650" || fnhap.ma_dvi == "710" || fnhap.ma_dvi == "590" || fnhap.ma_dvi == "730" || fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741" || fnhap.ma_dvi == "680" || fnhap.ma_dvi == "681" || fnhap.ma_dvi == "682" || fnhap.ma_dvi == "683" || fnhap.ma_dvi == "684" || fnhap.ma_dvi == "685" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "360" || fnhap.ma_dvi == "642" || fnhap.ma_dvi == "320" || fnhap.ma_dvi == "380" || fnhap.ma_dvi == "390" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "290" || fnhap.ma_dvi == "420" || fnhap.ma_dvi == "430" || fnhap.ma_dvi == "310" || fnhap.ma_dvi == "450" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "190" || fnhap.ma_dvi == "500" || fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331" || fnhap.ma_dvi == "332" || fnhap.ma_dvi == "280" || fnhap.ma_dvi == "340" || fnhap.ma_dvi == "510" || fnhap.ma_dvi == "140" || fnhap.ma_dvi == "950")
				{
					dataRow[12] = dataTable.Rows[num]["dthoai_gui"].ToString();
					dataRow[13] = dataTable.Rows[num]["tien_thu"].ToString();
					dataRow[14] = dataTable.Rows[num]["tien_cod"].ToString();
					dataRow[15] = dataTable.Rows[num]["ttdn"].ToString();
				}
				dataTable3.Rows.Add(dataRow);
				dataTable3.AcceptChanges();
			}
			if (fnhap.ma_dvi == "560")
			{
				for (int num2 = 0; num2 < dataTable.Rows.Count; num2++)
				{
					dataTable.Rows[num2][0] = (num2 + 1).ToString();
				}
				dataTable2 = dataTable.Copy();
			}
			else if ((fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741") & dr_mau.SelectedIndex == 1)
			{
				for (int num3 = 0; num3 < dataTable.Rows.Count; num3++)
				{
					dataTable.Rows[num3]["so_hieu"] = "*" + dataTable.Rows[num3]["so_hieu"].ToString() + "*";
				}
				dataTable2 = dataTable.Copy();
			}
			else if (fnhap.ma_dvi == "300" & dr_mau.SelectedIndex == 1)
			{
				dataTable.Columns.Add("barcode", typeof(string));
				for (int num4 = 0; num4 < dataTable.Rows.Count; num4++)
				{
					try
					{
						dataTable.Rows[num4]["barcode"] = "*" + dataTable.Rows[num4]["so_hieu"].ToString() + "*";
					}
					catch
					{
					}
				}
				dataTable2 = dataTable.Copy();
			}
			else
			{
				dataTable2 = dataTable3.Copy();
			}
			dataTable2.TableName = "BK";
			dataSet.Tables.Add(dataTable2);
			string umte = ((Control)ma_dtac).Text;
			DataTable dataTable4 = new DataTable();
			dataTable4.TableName = "CH";
			dataTable4.Columns.Add("tinh", typeof(string));
			dataTable4.Columns.Add("tong", typeof(string));
			dataTable4.Columns.Add("ngay_ht", typeof(string));
			dataTable4.Columns.Add("ten_dvi", typeof(string));
			dataTable4.Columns.Add("ten_bc", typeof(string));
			if (fnhap.ma_dvi == "200" || fnhap.ma_dvi == "210")
			{
				dataTable4.Columns.Add("nv_phat", typeof(string));
				dataTable4.Columns.Add("dtac", typeof(string));
			}
			if ((fnhap.ma_dvi == "560" || fnhap.ma_dvi == "141" || fnhap.ma_dvi == "140" || fnhap.ma_dvi == "230" || fnhap.ma_dvi == "148" || fnhap.ma_dvi == "142" || fnhap.ma_dvi == "250" || fnhap.ma_dvi == "251" || fnhap.ma_dvi == "252" || fnhap.ma_dvi == "253" || fnhap.ma_dvi == "254" || fnhap.ma_dvi == "255" || fnhap.ma_dvi == "531" || fnhap.ma_dvi == "533" || fnhap.ma_dvi == "534" || fnhap.ma_dvi == "535" || fnhap.ma_dvi == "530" || fnhap.ma_dvi == "610" || fnhap.ma_dvi == "611" || fnhap.ma_dvi == "630" || fnhap.ma_dvi == "631" || fnhap.ma_dvi == "650" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "261" || fnhap.ma_dvi == "262" || fnhap.ma_dvi == "570" || fnhap.ma_dvi == "571" || fnhap.ma_dvi == "572" || fnhap.ma_dvi == "710" || fnhap.ma_dvi == "720" || fnhap.ma_dvi == "590" || fnhap.ma_dvi == "730" || fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741" || fnhap.ma_dvi == "680" || fnhap.ma_dvi == "681" || fnhap.ma_dvi == "682" || fnhap.ma_dvi == "683" || fnhap.ma_dvi == "684" || fnhap.ma_dvi == "685" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "360" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "642" || fnhap.ma_dvi == "320" || fnhap.ma_dvi == "380" || fnhap.ma_dvi == "390" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "290" || fnhap.ma_dvi == "420" || fnhap.ma_dvi == "430" || fnhap.ma_dvi == "310" || fnhap.ma_dvi == "450" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "190" || fnhap.ma_dvi == "500" || fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331" || fnhap.ma_dvi == "332" || fnhap.ma_dvi == "280" || fnhap.ma_dvi == "340" || fnhap.ma_dvi == "510" || fnhap.ma_dvi == "660" || fnhap.ma_dvi == "100" || fnhap.ma_dvi == "820" || fnhap.ma_dvi == "890" || fnhap.ma_dvi == "950" || fnhap.ma_dvi == "480" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "560") & b_so_cot == 1)
			{
				dataTable4.Columns.Add("so_bke", typeof(string));
				dataTable4.Columns.Add("tong_kl", typeof(string));
				dataTable4.Columns.Add("tong_sl", typeof(string));
				dataTable4.Columns.Add("dtac", typeof(string));
				dataTable4.Columns.Add("barcode", typeof(string));
			}
			dataTable4.Columns.Add("ten_bke", typeof(string));
			dataTable4.Columns.Add("ngay_dk_den", typeof(string));
			dataTable4.Rows.Add();
			dataTable4.Rows[0][0] = umte;
			dataTable4.Rows[0][1] = dataTable.Rows.Count;
			dataTable4.Rows[0][2] = ((Control)ngay_ht).Text;
			dataTable4.Rows[0][3] = fnhap.ten_dvi;
			dataTable4.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
			try
			{
				if (fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331")
				{
					dataTable4.Rows[0][4] = dataSet2.Tables[1].Rows[0]["ten_nsd"].ToString();
				}
			}
			catch
			{
			}
			if ((fnhap.ma_dvi == "560" || fnhap.ma_dvi == "141" || fnhap.ma_dvi == "140" || fnhap.ma_dvi == "230" || fnhap.ma_dvi == "148" || fnhap.ma_dvi == "142" || fnhap.ma_dvi == "251" || fnhap.ma_dvi == "250" || fnhap.ma_dvi == "252" || fnhap.ma_dvi == "253" || fnhap.ma_dvi == "254" || fnhap.ma_dvi == "255" || fnhap.ma_dvi == "530" || fnhap.ma_dvi == "533" || fnhap.ma_dvi == "534" || fnhap.ma_dvi == "535" || fnhap.ma_dvi == "531" || fnhap.ma_dvi == "610" || fnhap.ma_dvi == "611" || fnhap.ma_dvi == "630" || fnhap.ma_dvi == "631" || fnhap.ma_dvi == "650" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "261" || fnhap.ma_dvi == "262" || fnhap.ma_dvi == "570" || fnhap.ma_dvi == "571" || fnhap.ma_dvi == "572" || fnhap.ma_dvi == "720" || fnhap.ma_dvi == "590" || fnhap.ma_dvi == "730" || fnhap.ma_dvi == "740" || fnhap.ma_dvi == "741" || fnhap.ma_dvi == "680" || fnhap.ma_dvi == "681" || fnhap.ma_dvi == "682" || fnhap.ma_dvi == "683" || fnhap.ma_dvi == "684" || fnhap.ma_dvi == "685" || fnhap.ma_dvi == "694" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "260" || fnhap.ma_dvi == "300" || fnhap.ma_dvi == "460" || fnhap.ma_dvi == "360" || fnhap.ma_dvi == "642" || fnhap.ma_dvi == "320" || fnhap.ma_dvi == "380" || fnhap.ma_dvi == "390" || fnhap.ma_dvi == "400" || fnhap.ma_dvi == "290" || fnhap.ma_dvi == "420" || fnhap.ma_dvi == "430" || fnhap.ma_dvi == "310" || fnhap.ma_dvi == "450" || fnhap.ma_dvi == "190" || fnhap.ma_dvi == "500" || fnhap.ma_dvi == "330" || fnhap.ma_dvi == "331" || fnhap.ma_dvi == "332" || fnhap.ma_dvi == "280" || fnhap.ma_dvi == "340" || fnhap.ma_dvi == "510" || fnhap.ma_dvi == "660" || fnhap.ma_dvi == "100" || fnhap.ma_dvi == "820" || fnhap.ma_dvi == "890" || fnhap.ma_dvi == "950" || fnhap.ma_dvi == "480" || fnhap.ma_dvi == "150" || fnhap.ma_dvi == "560") & b_so_cot == 1)
			{
				dataTable4.Rows[0][5] = b_so_bke;
				dataTable4.Rows[0][6] = bang.Fn_TIM_TONG(dataTable, "kluong");
				dataTable4.Rows[0][7] = dataTable.Rows.Count;
				dataTable4.Rows[0][8] = umte;
				dataTable4.Rows[0][9] = "*" + b_so_bke + "*";
			}
			dataTable4.Rows[0]["ten_bke"] = ((Control)ten_ctu).Text;
			dataTable4.Rows[0]["ngay_dk_den"] = text2;
			dataSet.Tables.Add(dataTable4);
			string text3 = "bd3_dtac";
			try
			{
				text3 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC").Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			if (((Control)dr_mau).Visible)
			{
				try
				{
					string text4 = dr_mau.SelectedIndex.ToString();
					if (text4 != "0")
					{
						text3 = text3 + "_" + text4;
					}
				}
				catch
				{
				}
			}
			string excelXML_name = "";
			if (b_kieu_in == "E")
			{
				try
				{
					float d_width_dbase = 0f;
					float d_linespace_dbase = 0f;
					try
					{
						d_width_dbase = float.Parse(fnhap.ten_db);
						d_linespace_dbase = float.Parse(fnhap.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.InputExcel(dataSet, text3 + ".xml", "output/", ref excelXML_name, fnhap.ten_sv, d_width_dbase, d_linespace_dbase, 0f, 0f);
					return;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					return;
				}
			}
			if (b_kieu_in == "I")
			{
				try
				{
					float d_width_dbase2 = 0f;
					float d_linespace_dbase2 = 0f;
					try
					{
						d_width_dbase2 = float.Parse(fnhap.ten_db);
						d_linespace_dbase2 = float.Parse(fnhap.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.PrintExcel(dataSet, text3 + ".xml", "output/", ref excelXML_name, fnhap.ten_sv, d_width_dbase2, d_linespace_dbase2, 0f, 0f);
					return;
				}
				catch (Exception ex2)
				{
					MessageBox.Show(ex2.Message);
					return;
				}
			}
			new QuameFen.BC_KT(dataSet, text3 + ".rpt", "").Show();
		}
	}
}
