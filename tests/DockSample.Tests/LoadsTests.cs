/*
 * Exercises the main form's load chain and the property model behind the grid. The UI tests open a
 * real MainForm, add loads through the navigator menus and compare the Loads list with the Loads
 * tree node after each step. The other tests set geometry and settings properties directly, then
 * check the derived inertias, read-only flags and refresh events. Settings.MainSettings is shared,
 * so the test that changes it resets its filters in a finally block.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DockSample.Tests.NavigatorMenu;

namespace DockSample.Tests
{
    public class LoadsTests
    {
        /// <summary>
        /// Checks that the three views agree. Keys must run 0..n-1 with no gaps after inserts,
        /// moves and removals, and both the load names and the tree texts must list the names in
        /// that order.
        /// </summary>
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
                // Names are numbered per load type, so the first load of each type ends in 1. The
                // last load added becomes the grid's selection.
                AssertChain(form, "GearBox1", "BallScrew1", "Mass1");
                Assert.IsType<LoadMass>(form.Loads[2]);
                Assert.Same(form.Loads[2], form.PropertyGrid.SelectedObject);

                // Inserting at node 1 places the new load before it and shifts the later keys up
                // by one.
                Click(Node(form, "Loads").Nodes[1], "Insert", "GearBox");
                AssertChain(form, "GearBox1", "GearBox2", "BallScrew1", "Mass1");

                Click(Node(form, "Loads").Nodes[3], "MoveUp");
                AssertChain(form, "GearBox1", "GearBox2", "Mass1", "BallScrew1");
                // Moving the last node down changes nothing.
                Click(Node(form, "Loads").Nodes[3], "MoveDown");
                AssertChain(form, "GearBox1", "GearBox2", "Mass1", "BallScrew1");
                Click(Node(form, "Loads").Nodes[0], "MoveDown");
                AssertChain(form, "GearBox2", "GearBox1", "Mass1", "BallScrew1");

                Click(Node(form, "Loads").Nodes[0], "Remove");
                AssertChain(form, "GearBox1", "Mass1", "BallScrew1");
                // GearBox2 was removed, so the next new gearbox takes that name again and is
                // appended at the end.
                Click(Node(form, "Loads"), "New load", "GearBox");
                AssertChain(form, "GearBox1", "Mass1", "BallScrew1", "GearBox2");

                ((GenericStaticComponent)form.Loads[0]).Name = "MainGear";
                // Renaming the load object directly is enough for the tree text to follow.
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
                // With no brand chosen, the family filter is forced back to Undefined and shown as
                // read-only. Picking a brand unlocks it.
                settings.GearBoxBrandFilter = GearBoxBrand.Undefined;
                Assert.Equal(GearBoxFamily.Undefined, settings.GearBoxFamilyFilter);
                Assert.True(family.IsReadOnly);

                settings.GearBoxBrandFilter = GearBoxBrand.Wittenstein;
                Assert.False(family.IsReadOnly);
            }
            finally
            {
                // Sets Wittenstein and LP on the shared settings so later tests start with both
                // filters set.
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

            // For a 100 mm by 10 mm disc, the expected mass is 0.613 kg and the inertia is ½·m·r²
            // = 0.5·0.613·0.05² ≈ 7.66e-4 kg·m². Each change must also raise the refresh event.
            coupling.CouplingGeometry.ManualInertiaCalc = true;
            coupling.CouplingGeometry.CylinderHeight = 10;
            coupling.CouplingGeometry.OuterDiameter = 100;

            Assert.Equal(0.613, coupling.CouplingGeometry.PartMass, 3);
            Assert.Equal(7.66e-4, coupling.Inertia, 6);
            Assert.True(refreshes > 0);
        }

        /// <summary>
        /// A steel disc of 100 mm with the given height in mm: 7.6576e-4 kg·m² per 10 mm.
        /// </summary>
        private static void SizeAsDisc(Geometry geometry, double height)
        {
            geometry.ManualInertiaCalc = true;
            geometry.CylinderHeight = height;
            geometry.OuterDiameter = 100;
        }

        [Fact]
        public void AssignedAndParameterlessGeometriesRecalculateTheInertiaInKgm2()
        {
            // Inertia scales with disc height, so a 20 mm disc gives twice the 10 mm value. A
            // newly assigned geometry object must still feed its owner's inertia.
            const double disc = 7.6576e-4;
            Coupling coupling = new Coupling();
            SizeAsDisc(coupling.CouplingGeometry, 10);
            Assert.Equal(disc, coupling.Inertia, 6);
            coupling.CouplingGeometry = new Geometry();
            SizeAsDisc(coupling.CouplingGeometry, 20);
            Assert.Equal(2 * disc, coupling.Inertia, 6);

            ToothedBelt toothedBelt = new ToothedBelt();
            SizeAsDisc(toothedBelt.DriveWheelGeometry, 10);
            Assert.Equal(disc, toothedBelt.Inertia, 6);
            // The belt sums both wheels. A 10 mm drive wheel plus a 10 mm load wheel gives 2·disc;
            // a 20 mm drive wheel with the 10 mm load wheel gives 3·disc.
            toothedBelt.LoadWheelGeometry = new Geometry();
            SizeAsDisc(toothedBelt.LoadWheelGeometry, 10);
            Assert.Equal(2 * disc, toothedBelt.Inertia, 6);
            toothedBelt.DriveWheelGeometry = new Geometry();
            SizeAsDisc(toothedBelt.DriveWheelGeometry, 20);
            Assert.Equal(3 * disc, toothedBelt.Inertia, 6);

            RackAndPinion rackAndPinion = new RackAndPinion("RackAndPinion1");
            rackAndPinion.RackAndPinionGeometry = new Geometry();
            SizeAsDisc(rackAndPinion.RackAndPinionGeometry, 10);
            Assert.Equal(disc, rackAndPinion.Inertia, 6);

            BallScrew ballScrew = new BallScrew("BallScrew1");
            ballScrew.BallScrewGeometry = new Geometry();
            SizeAsDisc(ballScrew.BallScrewGeometry, 10);
            Assert.Equal(disc, ballScrew.Inertia, 6);

            TurnTable turnTable = new TurnTable("TurnTable1");
            turnTable.TurnTableGeometry = new Geometry();
            SizeAsDisc(turnTable.TurnTableGeometry, 10);
            Assert.Equal(disc, turnTable.Inertia, 6);

            LoadInertia loadInertia = new LoadInertia("Inertia1");
            loadInertia.InertiaGeometry = new Geometry();
            SizeAsDisc(loadInertia.InertiaGeometry, 10);
            Assert.Equal(disc, loadInertia.Inertia, 6);
            // The grid description is checked as well, since it states the unit.
            Assert.Equal("Total inertia (kgm2).", TypeDescriptor.GetProperties(loadInertia)["Inertia"].Description);
        }

        [Fact]
        public void AutoSelectedLoadLeavesRowsWithoutTheirOwnReadOnlyAlone()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Click(Node(form, "Loads"), "New load", "RackAndPinion");
                GenericLoadComponent load = (GenericLoadComponent)form.Loads[0];
                try
                {
                    // AutoSelect makes the load's Brand row read-only, but must not mark
                    // properties of unrelated types, such as Move.Time, read-only.
                    load.AutoSelect = true;
                    Assert.True(TypeDescriptor.GetProperties(load)["Brand"].IsReadOnly);
                    Assert.False(TypeDescriptor.GetProperties(typeof(Move))["Time"].IsReadOnly);
                }
                finally
                {
                    load.AutoSelect = false;
                }
            }
        }
    }
}
