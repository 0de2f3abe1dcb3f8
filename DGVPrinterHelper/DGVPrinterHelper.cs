/*
 * Declares the handler signature for cell owner-draw events, which receive a
 * DGVCellDrawingEventArgs.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace DGVPrinterHelper
{
    public delegate void CellOwnerDrawEventHandler(object sender, DGVCellDrawingEventArgs e);
}
