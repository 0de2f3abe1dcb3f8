using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    /// <summary>
    /// Base of the dockable windows (Navigator, Graph, Properties).
    /// </summary>
    public class ToolWindow : DockContent
    {
        public ToolWindow()
        {
        }
    }
}
