/*
 * Checks the navigator tree of a shown main form and the torque-per-component pie of the graph
 * form. The tree test looks up the root's named nodes and drives its context menu. The pie test
 * passes fixed motor and load results straight to CreateTorquePerComponentGraph.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DockSample.Tests
{
    public class NavigatorAndGraphTests
    {
        [Fact]
        public void NavigatorTreeHasTheProjectNodesAndItsRootMenuCollapsesAndExpands()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                TreeView tree = form.Navigator.treeView_Navigator;
                TreeNode root = tree.Nodes[0];

                Assert.Equal("DriveApplication", root.Text);
                foreach (string name in new[] { "OverView", "ApplicationData", "Accessories", "Results", "Moves", "Components", "Motor", "Loads" })
                    Assert.NotNull(form.Navigator.FindNode(root, name));
                // In a new project, the application data rows show only the field name with an
                // empty value.
                Assert.Equal(new[] { "AppName: ", "Date: ", "Customer: ", "OurRef: ", "YourRef: " },
                    form.Navigator.FindNode(root, "ApplicationData").Nodes.Cast<TreeNode>().Select(n => n.Text));

                ToolStripItemCollection menu = root.ContextMenuStrip.Items;
                // Menu items are found by their text.
                menu.Cast<ToolStripItem>().Single(i => i.Text == "Collapse all").PerformClick();
                Assert.False(root.IsExpanded);
                // Expand all must reach nested nodes such as Components, not just the root.
                menu.Cast<ToolStripItem>().Single(i => i.Text == "Expand all").PerformClick();
                Assert.True(root.IsExpanded);
                Assert.True(form.Navigator.FindNode(root, "Components").IsExpanded);
            }
        }

        [Fact]
        public void TorquePerComponentPieHoldsTheMotorShareAndEachLoadsShare()
        {
            using (FrmGraph graph = new FrmGraph())
            {
                MotorResult motor = new MotorResult();
                motor.RmsTrqED = 10;
                SortedList<int, LoadResult> loads = new SortedList<int, LoadResult>();
                loads.Add(0, new LoadResult("GearBox1", MainType.GearBox, false) { RmsTrqED = 6 });
                loads.Add(1, new LoadResult("Mass1", MainType.Mass, false) { RmsTrqED = 4 });

                graph.CreateTorquePerComponentGraph(motor, loads);

                Series pie = graph.GetTrqPerComponentChart().Series.Single();
                Assert.Equal(SeriesChartType.Pie, pie.ChartType);
                Assert.Equal(new[] { "Motor", "GearBox1", "Mass1" }, pie.Points.Select(p => p.AxisLabel));
                // Each share is its RMS torque minus the next one down the chain, and the last
                // keeps its own: motor 10−6 = 4, GearBox1 6−4 = 2, Mass1 4.
                Assert.Equal(new[] { 4.0, 2.0, 4.0 }, pie.Points.Select(p => p.YValues[0]));
            }
        }
    }
}
