/*
 * Opens the main form and checks its layout. The dock panel is a direct child, exactly one content
 * is tabbed Properties, and that content is docked right and holds the form's property grid.
 */
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace DockSample.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartedMainFormHoldsDockPanelAndPropertiesWindow()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();

                Assert.Contains(form.DockPanel, form.Controls.Cast<Control>());
                IDockContent properties = form.DockPanel.Contents.Single(c => c.DockHandler.TabText == "Properties");
                Assert.Equal(DockState.DockRight, properties.DockHandler.DockState);
                Assert.Contains(form.PropertyGrid, properties.DockHandler.Form.Controls.Cast<Control>());
            }
        }
    }
}
