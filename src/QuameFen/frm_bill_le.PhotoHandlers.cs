/*
 * Event handlers for the bill form: leaving the status field reloads partner data and then the
 * list, two buttons rotate the shown picture in place, a panel gets a dotted border, and a
 * currency change calls Get_Tinh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Media;
using Microsoft.Office.Interop.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Data.OleDb;

namespace QuameFen
{
    public partial class frm_bill_le : Cthuvien.fnhap
    {
        private void dr_trangthai_Leave(object sender, EventArgs e)
        {
            // Both reloads run, in this order, every time focus leaves the field, even when the
            // status did not change.
            get_dtac();
            Get_Data();
        }

        private void nut1_Click(object sender, EventArgs e) //rotate 270
        {
            Image img = ptbimage.Image;
            // RotateFlip changes the Image object itself, so each click turns it a further
            // quarter, and one click here undoes one click of nut2.
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            ptbimage.Image = img;
        }

        private void nut2_Click(object sender, EventArgs e) //rotate 90
        {
            Image img = ptbimage.Image;
            img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            ptbimage.Image = img;
        }    
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel pp = (Panel)sender;
            float sl = 4.0F;
            System.Drawing.Pen myPen = new System.Drawing.Pen(SystemColors.ControlDark, sl);
            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // The 4-pixel pen is centred on each line, so about half its width falls outside the
            // panel and is clipped.
            e.Graphics.DrawLine(myPen, 0, 0, 0, pp.Height);
            e.Graphics.DrawLine(myPen, 0, 0, pp.Width, 0);
            e.Graphics.DrawLine(myPen, pp.Width - 1, pp.Height - 1, 0, pp.Height - 1);
            e.Graphics.DrawLine(myPen, pp.Width - 1, pp.Height - 1, pp.Width - 1, 0);
            myPen.Dispose();
        }

        private void ma_nt_ValueChanged(object sender, EventArgs e)
        {
            Get_Tinh();
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not on the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
