namespace DGVPrinterHelper
{
    /// <summary>
    /// Represents the method that will handle the DrawTableCell event of a DGVPrinter.
    /// </summary>
    /// <param name="sender">Source of the event</param>
    /// <param name="e">A DGVCellDrawingEventArgs that contains the event data</param>
    public delegate void CellOwnerDrawEventHandler(object sender, DGVCellDrawingEventArgs e);
}
