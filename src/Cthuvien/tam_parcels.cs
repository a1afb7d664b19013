// TEMPORARY scratch (untracked) until the lead lands grid2 and bang_ultra.
using System.Data;
using System.Reflection;
namespace Cthuvien
{
    public static partial class bang
    {
        public static void bang_ultra(ref Infragistics.Win.UltraWinDataSource.UltraDataSource b_ds, DataTable b_dt)
        {
            DataTable t = (DataTable)typeof(Infragistics.Win.UltraWinDataSource.UltraDataSource).GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b_ds);
            t.Clear(); t.Columns.Clear(); t.Merge(b_dt);
        }
    }
    public static class grid2
    {
        public static int Fi_TIM_ROW(Infragistics.Win.UltraWinGrid.UltraGrid g) { return g.ActiveRow == null ? -1 : g.ActiveRow.Index; }
        public static DataTable Fdt_GRID_BANG(Infragistics.Win.UltraWinGrid.UltraGrid g)
        {
            object s = g.DataSource; if (s is System.ComponentModel.IListSource) s = ((System.ComponentModel.IListSource)s).GetList();
            return s is DataView ? ((DataView)s).Table : (DataTable)s;
        }
    }
}
