// Stand-in for the DGVPrinter library's event data, which is not served here. The program only
// names it in the CellOwnerDrawEventHandler signature, so it carries nothing.
using System;

namespace DGVPrinterHelper
{
    public class DGVCellDrawingEventArgs : EventArgs
    {
    }
}
