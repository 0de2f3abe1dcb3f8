/*
 * Runs moves end to end. One test uses the main form's menus to build a chain and moves, then
 * reads the navigator nodes showing the results. The other calculates a move alone against a motor
 * to check its torque limit and RMS torque.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DockSample.Tests.NavigatorMenu;

namespace DockSample.Tests
{
    public class MovesTests
    {
        [Fact]
        public void PreDefinedMoveShowsTheChainTotalsAndFollowsItsProfile()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Click(Node(form, "Loads"), "New load", "GearBox");
                Click(Node(form, "Loads"), "New load", "Mass");
                ((GearBox)form.Loads[0]).Gearing = 5;
                ((LoadMass)form.Loads[1]).Mass = 10;
                Click(Node(form, "Moves"), "New move", "PreDefined");
                Move move = form.Moves.MovesList[0];
                move.Time = 1;
                move.Distance = 0.5;
                // Calculate refreshes the move results and the move's navigator nodes that the
                // lookups below read.
                form.Calculate();

                Assert.Same(move, form.PropertyGrid.SelectedObject);
                TreeNode moveNode = form.Navigator.FindNode(Node(form, "Moves"), "Move1");
                Assert.Equal(3, form.Navigator.FindNode(moveNode, "Sectors").Nodes.Count);
                TreeNode results = form.Navigator.FindNode(moveNode, "LoadResults");
                Assert.Equal("TotalGearing: 5 :1", form.Navigator.FindNode(results, "TotalGearing").Text);
                Assert.Equal("TotalInertia: " + move.TotalLoadResults.Inertia + " kg•cm²", form.Navigator.FindNode(results, "TotalInertia").Text);
                // The expected value divides 10·(1/2π)² by the square of the 5:1 gearing, since
                // there is no ball screw in this chain.
                Assert.Equal(10 * Math.Pow(1 / (2 * Math.PI), 2) / 25, move.TotalLoadResults.Inertia, 12);
                Assert.True(move.TotalLoadResults.RmsTrqED > 0);

                move.Profile = Profile.Triangular;
                form.Calculate();
                moveNode = form.Navigator.FindNode(Node(form, "Moves"), "Move1");
                Assert.Equal(2, form.Navigator.FindNode(moveNode, "Sectors").Nodes.Count);
                Assert.Equal(2, move.SectorsList.Count);
                // A triangular profile peaks at twice the mean speed: 2·0.5/1 = 1.
                Assert.Equal(2 * 0.5 / 1, move.SectorsList[0].FinalSpeed, 12);

                Click(Node(form, "Moves"), "New move", "UserDefined");
                // Move2 moves above Move1 in both the list and the tree. The user-defined move
                // starts with a single sector.
                Click(form.Navigator.FindNode(Node(form, "Moves"), "Move2"), "MoveUp");
                Assert.Equal(new[] { "Move2", "Move1" }, form.Moves.MovesList.Values.Select(m => m.Name));
                Assert.Equal(new[] { "Move2", "Move1" }, Node(form, "Moves").Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Single(form.Moves.MovesList[0].SectorsList);
            }
        }

        [Fact]
        public void MotorStepWeakensTheLimitAboveFldWeakSpdAndAddsRotorInertia()
        {
            Move move = new Move("Move1", MoveType.PreDefined, Profile.Symmetric);
            move.Time = 1;
            move.Distance = 1.5;   // top speed 2.25 rev/s = 135 rpm with no loads
            for (int i = 0; i < 3; i++)
                move.SectorsList.Add(new Sector());
            Motor motor = new Motor();
            motor.MaxTrq = 10;
            motor.MaxSpd = 150;
            motor.FldWeakSpd = 100;
            motor.Inertia = 0.01;

            move.CalcMoveResults();
            move.CalcLoadResults(new SortedList<int, ILoad>());
            // With no loads, the motor sees only its own rotor inertia.
            move.CalcMotorResults(motor);

            List<SectorElement> samples = move.SectorsList.SelectMany(s => s.SectorElementsList).ToList();
            SectorElement top = samples.OrderByDescending(e => e.Vel).First();
            // Above FldWeakSpd, the limit falls linearly from MaxTrq at 100 rpm to zero at 150
            // rpm, so at 135 rpm it is 10·15/50 = 3. At the first sample, standing still, it is
            // the full 10.
            Assert.Equal(10 * (150 - 60 * top.Vel) / 50, top.MotorTorqueLimit, 9);
            Assert.Equal(10, samples[0].MotorTorqueLimit);
            // The RMS is taken over all samples of rotor inertia times angular acceleration,
            // 0.01·2π·Acc.
            double rms = Math.Sqrt(samples.Average(e => Math.Pow(0.01 * 2 * Math.PI * e.Acc, 2)));
            Assert.Equal(rms, move.MotorResults.RmsTrqED, 9);
        }
    }
}
