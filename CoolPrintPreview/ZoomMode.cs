/*
 * Lists the zoom settings a print preview can be put into.
 */
namespace CoolPrintPreview
{
    internal enum ZoomMode
    {
        ActualSize,
        FullPage,
        PageWidth,
        TwoPages,
        Custom
    } ;
}
