/*
 * Restyles the Result column of a grid view. Each Result cell is drawn with white text, on green
 * when its value is "Pass" and on red otherwise. After every paint of the grid control, the
 * focused row's Result cell is overlaid with a half-transparent blue fill and a 2-pixel blue
 * border. The constructor attaches both handlers, and both depend on a column named Result.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Solletra;
using DevExpress.XtraGrid.Views.Base;

namespace Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests
{

    public class CalTestGridCustomStyleHelper

    {

        private GridView _gv;

        

        public CalTestGridCustomStyleHelper(GridView gv)

            

        {

            _gv = gv;

            _gv.GridControl.Paint += Control_Paint;

            _gv.CustomDrawCell += Gv_CustomDrawCell;

        }



        


        private void Control_Paint(object sender, PaintEventArgs e)

        {

            GridViewInfo g = _gv.GetViewInfo() as GridViewInfo;

            GridRowInfo rowInfo = g.GetGridRowInfo(_gv.FocusedRowHandle);

            GridColumn column = _gv.Columns["Result"];

            GridCellInfo cell = g.GetGridCellInfo(_gv.FocusedRowHandle, column);



            // Without cell info for the focused row there is nothing to highlight, so the overlay
            // is skipped.
            if (cell == null) return;



            Rectangle cellBounds = cell.Bounds;

            // Shrinking by one pixel per side keeps the overlay inside the cell's edges; for
            // example, a 100x20 cell becomes 98x18.
            cellBounds.Inflate(-1, -1);



            using (SolidBrush b = new SolidBrush(Color.FromArgb(125, SolletraConstants.S3GuiBlue)))

            {

                e.Graphics.FillRectangle(b, cellBounds);

            }



            using (Pen p = new Pen(SolletraConstants.S3GuiBlue, 2))

            {

                e.Graphics.DrawRectangle(p, cellBounds);

            }

        }



        private void Gv_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)

        {

            if (e.Column.FieldName == "Result")

            {

                string text = (string)_gv.GetRowCellValue(e.RowHandle, e.Column);

                e.Appearance.ForeColor = Color.White;



                // Any other value, including null, is painted red.
                if (text == "Pass")

                    e.Appearance.BackColor = Color.Green;

                else

                    e.Appearance.BackColor = Color.Red;



                



                // Drawing now with the changed colours and then marking the event handled stops
                // the grid from painting the cell a second time.
                e.DefaultDraw();

                e.Handled = true;

            }

        }

    }

}
