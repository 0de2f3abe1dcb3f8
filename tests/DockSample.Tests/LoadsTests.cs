using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DockSample.Tests.NavigatorMenu;

namespace DockSample.Tests
{
    public class LoadsTests
    {
        private static void AssertChain(MainForm form, params string[] names)
        {
            Assert.Equal(Enumerable.Range(0, names.Length), form.Loads.Keys);
            Assert.Equal(names, form.Loads.Values.Select(l => l.Name));
            Assert.Equal(names, Node(form, "Loads").Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void LoadsAreAddedInsertedMovedAndRemovedInListAndTree()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Click(Node(form, "Loads"), "New load", "GearBox");
                Click(Node(form, "Loads"), "New load", "BallScrew");
                Click(Node(form, "Loads"), "New load", "Mass");
                AssertChain(form, "GearBox1", "BallScrew1", "Mass1");
                Assert.IsType<LoadMass>(form.Loads[2]);
                Assert.Same(form.Loads[2], form.PropertyGrid.SelectedObject);

                Click(Node(form, "Loads").Nodes[1], "Insert", "GearBox");
                AssertChain(form, "GearBox1", "GearBox2", "BallScrew1", "Mass1");

                Click(Node(form, "Loads").Nodes[3], "MoveUp");
                AssertChain(form, "GearBox1", "GearBox2", "Mass1", "BallScrew1");
                Click(Node(form, "Loads").Nodes[3], "MoveDown");
                AssertChain(form, "GearBox1", "GearBox2", "Mass1", "BallScrew1");
                Click(Node(form, "Loads").Nodes[0], "MoveDown");
                AssertChain(form, "GearBox2", "GearBox1", "Mass1", "BallScrew1");

                Click(Node(form, "Loads").Nodes[0], "Remove");
                AssertChain(form, "GearBox1", "Mass1", "BallScrew1");
                Click(Node(form, "Loads"), "New load", "GearBox");
                AssertChain(form, "GearBox1", "Mass1", "BallScrew1", "GearBox2");

                ((GenericStaticComponent)form.Loads[0]).Name = "MainGear";
                AssertChain(form, "MainGear", "Mass1", "BallScrew1", "GearBox2");
            }
        }

        [Fact]
        public void GearBoxBrandFilterLocksTheFamilyFilterUnderMono()
        {
            Settings settings = Settings.MainSettings;
            PropertyDescriptor family = TypeDescriptor.GetProperties(settings)["GearBoxFamilyFilter"];
            try
            {
                settings.GearBoxBrandFilter = GearBoxBrand.Undefined;
                Assert.Equal(GearBoxFamily.Undefined, settings.GearBoxFamilyFilter);
                Assert.True(family.IsReadOnly);

                settings.GearBoxBrandFilter = GearBoxBrand.Wittenstein;
                Assert.False(family.IsReadOnly);
            }
            finally
            {
                settings.GearBoxBrandFilter = GearBoxBrand.Wittenstein;
                settings.GearBoxFamilyFilter = GearBoxFamily.LP;
            }
        }

        [Fact]
        public void CouplingGeometryGivesItsInertiaAndRefreshesTheGrid()
        {
            Coupling coupling = new Coupling("Coupling1");
            int refreshes = 0;
            coupling.RefreshPropertyGridEvent += delegate { refreshes++; };

            coupling.CouplingGeometry.ManualInertiaCalc = true;
            coupling.CouplingGeometry.CylinderHeight = 10;
            coupling.CouplingGeometry.OuterDiameter = 100;

            Assert.Equal(0.613, coupling.CouplingGeometry.PartMass, 3);
            Assert.Equal(7.66e-4, coupling.Inertia, 6);
            Assert.True(refreshes > 0);
        }
    }
}
