/*
 * Builds the form by calling InitializeComponent, which creates its input controls, buttons, grid
 * and event wiring.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {

        public xem_bao_cao_chung()
        {
            // Every control field stays null until this call returns, so it must run first.
            InitializeComponent();
        }
    }
}
