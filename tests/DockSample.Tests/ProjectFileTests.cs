/*
 * Saves a project from one main form and opens it in a fresh one. It checks that application data,
 * loads, moves with their Active flags, motor and accessory values come back, and that the tree is
 * rebuilt. Files go to the temp folder under fixed names and are overwritten on each run. Other
 * tests read a saved file straight through XML.LoadFromXml to check the stored load types, and
 * check that a file with a different root element is refused without touching the open project.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DockSample.Tests.NavigatorMenu;

namespace DockSample.Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void SavedProjectOpensIntoAFreshMainForm()
        {
            string file = Path.Combine(Path.GetTempPath(), "DockSampleRoundTrip.xml");
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.ApplicationData.AppName = "Lift";
                form.ApplicationData.Customer = "ACME";
                Click(Node(form, "Loads"), "New load", "GearBox");
                Click(Node(form, "Loads"), "New load", "BallScrew");
                Click(Node(form, "Loads"), "New load", "Mass");
                ((GearBox)form.Loads[0]).Gearing = 5;
                ((BallScrew)form.Loads[1]).MovePerRev = 0.01;
                ((LoadMass)form.Loads[2]).Mass = 10;
                Click(Node(form, "Moves"), "New move", "PreDefined");
                Click(Node(form, "Moves"), "New move", "UserDefined");
                form.Moves.MovesList[0].Time = 1;
                form.Moves.MovesList[0].Distance = 0.5;
                // Only the second move has its mass result switched off, so the flags must be
                // stored per move.
                form.Moves.MovesList[1].LoadResultsList[2].Active = false;
                form.Motor.MaxTrq = 3;
                ((Drive)form.Accessories[3]).ArticleNo = "D-100";
                form.SaveProject(file);
            }

            using (MainForm form = new MainForm())
            {
                form.Show();
                form.OpenProject(file);

                Assert.Equal("Lift", form.ApplicationData.AppName);
                Assert.Equal("ACME", form.ApplicationData.Customer);
                Assert.Equal(new[] { "GearBox1", "BallScrew1", "Mass1" }, form.Loads.Values.Select(l => l.Name));
                Assert.Equal(5, ((GearBox)form.Loads[0]).Gearing);
                Assert.Equal(10, ((LoadMass)form.Loads[2]).Mass);
                Assert.Equal(new[] { "Move1", "Move2" }, form.Moves.MovesList.Values.Select(m => m.Name));
                Assert.Equal(0.5, form.Moves.MovesList[0].Distance);
                Assert.True(form.Moves.MovesList[0].LoadResultsList[2].Active);
                Assert.False(form.Moves.MovesList[1].LoadResultsList[2].Active);
                // An RmsTrqED above zero shows that move results are available after opening, not
                // only the inputs.
                Assert.True(form.Moves.MovesList[0].TotalLoadResults.RmsTrqED > 0);
                Assert.Equal(3, form.Motor.MaxTrq);
                Assert.Equal("D-100", form.Accessories[3].ArticleNo);
                TreeNode root = form.Navigator.treeView_Navigator.Nodes[0];
                Assert.Equal(3, form.Navigator.FindNode(root, "Loads").Nodes.Count);
                Assert.Equal(2, form.Navigator.FindNode(root, "Moves").Nodes.Count);
                Assert.Equal("AppName: Lift", form.Navigator.FindNode(root, "AppName").Text);

                // A new project clears loads and moves from both the lists and the tree but keeps
                // the five application data rows.
                form.NewProject();
                Assert.Empty(form.Loads);
                Assert.Empty(form.Navigator.FindNode(root, "Loads").Nodes);
                Assert.Empty(form.Navigator.FindNode(root, "Moves").Nodes);
                Assert.Equal(5, form.Navigator.FindNode(root, "ApplicationData").Nodes.Count);
            }
        }

        [Fact]
        public void ActiveLoadsKeepTheirTypeInTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "DockSampleActiveLoads.xml");
            string[] types = { "TurnTable", "RackAndPinion", "Force", "Torque" };
            using (MainForm form = new MainForm())
            {
                form.Show();
                foreach (string type in types)
                    Click(Node(form, "Loads"), "New load", type);
                Click(Node(form, "Moves"), "New move", "PreDefined");
                form.SaveProject(file);

                Moves moves = new Moves();
                // Reads into fresh containers so only the file's content is checked. The form's
                // Accessories collection receives the accessory data.
                using (FileStream stream = File.OpenRead(file))
                    new XML().LoadFromXml(stream, new ApplicationData(), moves, new SortedList<int, ILoad>(), new Motor(), form.Accessories);
                // Each load result must keep the MainType of its load, in chain order.
                Assert.Equal(types, moves.MovesList[0].LoadResultsList.Values.Select(r => r.MainType.ToString()));
            }
        }

        [Fact]
        public void RejectedFileLeavesTheOpenProject()
        {
            string file = Path.Combine(Path.GetTempPath(), "DockSampleNotAProject.xml");
            // Well-formed XML whose root is not a project.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Other><Thing/></Other>");
            using (MainForm form = new MainForm())
            {
                form.Show();
                Click(Node(form, "Loads"), "New load", "GearBox");

                // Any exception is accepted. What matters is that GearBox1 and its single tree
                // node are still there afterwards.
                Assert.ThrowsAny<System.Exception>(() => form.OpenProject(file));
                Assert.Equal("GearBox1", form.Loads.Single().Value.Name);
                Assert.Single(form.Navigator.FindNode(form.Navigator.treeView_Navigator.Nodes[0], "Loads").Nodes);
            }
        }
    }
}
