using System.Data; using Infragistics.Win.UltraWinGrid; using Infragistics.Win.UltraWinDataSource;
namespace Cthuvien {
 public class nut : Infragistics.Win.Misc.UltraButton { }
 public class alert : Infragistics.Win.Misc.UltraDesktopAlert { }
 public static partial class bang { public static void bang_ultra(ref UltraDataSource u, DataTable dt) { var t=(DataTable)((System.ComponentModel.IListSource)u).GetList().GetType().GetProperty("Table").GetValue(((System.ComponentModel.IListSource)u).GetList()); t.Rows.Clear(); foreach(DataColumn c in dt.Columns) if(!t.Columns.Contains(c.ColumnName)) t.Columns.Add(c.ColumnName); foreach(DataRow r in dt.Rows){var n=t.NewRow(); foreach(DataColumn c in dt.Columns) n[c.ColumnName]=r[c]; t.Rows.Add(n);} } }
 public static class grid2 {
  static DataTable T(UltraGridBase g){ object s=g.DataSource; if(s is System.ComponentModel.IListSource ls) return ((DataView)ls.GetList()).Table; return s as DataTable; }
  public static DataTable Fdt_GRID_BANG(UltraGridBase g){ var t=T(g).Copy(); t.AcceptChanges(); return t;}
  public static DataTable Fdt_CTRUC_BANG(UltraGridBase g){ return T(g).Clone();}
  public static void P_THEM_CHON(ref DataTable dt, UltraGridBase g){ foreach(DataRow r in T(g).Rows) if(r.RowState!=DataRowState.Deleted && r.Table.Columns.Contains("chon") && r["chon"] is bool b && b) dt.ImportRow(r);}
  public static int Fi_TIM_ROW(UltraGridBase g){ return g.ActiveRow==null?-1:g.ActiveRow.Index;}
  public static int Fi_TIM_ROW(UltraGridBase g, string c, object v){ for(int i=0;i<g.Rows.Count;i++) if(g.Rows[i].Cells[c].Text==System.Convert.ToString(v)) return i; return -1;}
  public static void P_DAT_STT(UltraGridBase g){ for(int i=0;i<g.Rows.Count;i++) g.Rows[i].Cells["stt"].Value=i+1;}
  public static void P_ENTER_TAB(UltraGridBase g){}
 }
}
