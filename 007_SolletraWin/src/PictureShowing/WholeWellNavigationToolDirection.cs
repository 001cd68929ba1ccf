/*
 * Enumerates eight compass moves numbered clockwise from North at 0 to North_West at 7, followed
 * by Advance, Move_Back and Home at 8 to 10.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra;





namespace Solletra.Win.PictureShowing
{
    public enum WholeWellNavigationToolDirection
    {
        North      = 0,
        North_East = 1,
        East       = 2,
        South_East = 3,
        South      = 4,
        South_West = 5,
        West       = 6,
        North_West = 7,

        Advance    = 8,
        Move_Back  = 9,
        Home       = 10,
    }
}
