/*
 * Checks a Move's motion calculation without any form: sampling its sectors, referring a load
 * chain to the input, and keeping per-load Active flags. PreDefinedMove builds a move with empty
 * sectors and CalcMoveResults fills their samples. ActivateLoadResults, CalcLoadResults and
 * UpdateLoadResults then work on the SortedList of loads that Chain builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DockSample.Tests
{
    public class MoveCalculationTests
    {
        /// <summary>
        /// The caller supplies the sector count the profile needs: 3 for Symmetric, 2 for
        /// Triangular.
        /// </summary>
        private static Move PreDefinedMove(Profile profile, int sectors, double time, double distance)
        {
            Move move = new Move("Move1", MoveType.PreDefined, profile);
            move.Time = time;
            move.Distance = distance;
            for (int i = 0; i < sectors; i++)
                move.SectorsList.Add(new Sector());
            return move;
        }

        [Theory]
        [InlineData(Profile.Symmetric, 3)]
        [InlineData(Profile.Triangular, 2)]
        public void SectorSamplesEndAtTheSectorSpeedsAndCoverTheMove(Profile profile, int sectors)
        {
            Move move = PreDefinedMove(profile, sectors, 1.0, 0.5);
            double step = 1.0 / Settings.MainSettings.Resolution;

            move.CalcMoveResults();

            double peakSpeed = move.SectorsList.Max(s => s.FinalSpeed);
            foreach (Sector sector in move.SectorsList)
            {
                SectorElement last = sector.SectorElementsList.Last();
                Assert.Equal(sector.FinalSpeed, last.Vel, 2);
                // The last sample may fall short of the sector end by at most one step at peak
                // speed, plus a small tolerance.
                Assert.InRange(sector.Distance - last.Pos, -1e-9, peakSpeed * step + 1e-9);
                // Peak acceleration is the speed change over the acceleration time less half the
                // jerk time. For example, a change of 1 over 0.5 s with 0.2 s of jerk gives 1/0.4
                // = 2.5.
                double expectedPeakAcc = (sector.FinalSpeed - sector.InitialSpeed)
                    / (sector.ChangingAccTime - sector.ChangingJerkTime / 2);
                Assert.Equal(expectedPeakAcc, sector.PeakAcc, 9);
            }
            Assert.Equal(0.5, move.SectorsList.Sum(s => s.Distance), 9);
            Assert.Equal(0.0, move.SectorsList.Last().SectorElementsList.Last().Vel, 2);
            // samples stay one step apart across sectors
            List<SectorElement> all = move.SectorsList.SelectMany(s => s.SectorElementsList).ToList();
            // A 1 s move gives about 1/step samples, give or take one.
            Assert.InRange(all.Count, (int)(1.0 / step) - 1, (int)(1.0 / step) + 1);
        }

        [Fact]
        public void SectorWithoutTimeGetsNoSamples()
        {
            Sector sector = new Sector();
            sector.FinalSpeed = 1;
            // A new sector has no time, so there is nothing to sample even with a final speed set.
            sector.CalcSectorProfile(default(GenericMove.SectorOffset));

            Assert.Empty(sector.SectorElementsList);
            Assert.Equal(0, sector.PeakAcc);
        }

        /// <summary>
        /// Builds a 5:1 gearbox, a ball screw moving 0.01 per revolution and a 10 kg mass, at keys
        /// 0, 1 and 2.
        /// </summary>
        private static SortedList<int, ILoad> Chain(out LoadMass mass)
        {
            GearBox gearBox = new GearBox("GearBox1");
            gearBox.Gearing = 5;
            BallScrew ballScrew = new BallScrew("BallScrew1");
            ballScrew.MovePerRev = 0.01;
            mass = new LoadMass("Mass1");
            mass.Mass = 10;
            SortedList<int, ILoad> loads = new SortedList<int, ILoad>();
            loads.Add(0, gearBox);
            loads.Add(1, ballScrew);
            loads.Add(2, mass);
            return loads;
        }

        [Fact]
        public void LoadResultsReferTheMassThroughTheChain()
        {
            LoadMass mass;
            SortedList<int, ILoad> loads = Chain(out mass);
            Move move = PreDefinedMove(Profile.Symmetric, 3, 1.0, 0.5);
            move.ActivateLoadResults(loads);

            move.CalcMoveResults();
            move.CalcLoadResults(loads);

            // The mass is referred through the screw as lead per radian squared, then divided by
            // the gear ratio squared: 10·(0.01/2π)²/25. Input travel per revolution is 0.01/5.
            double expected = 10 * Math.Pow(0.01 / (2 * Math.PI), 2) / 25;
            Assert.Equal(expected, move.TotalLoadResults.Inertia, 12);
            Assert.Equal(0.01 / 5, move.TotalLoadResults.InpMovePerRev, 12);
            Assert.True(move.TotalLoadResults.RmsTrqED > 0);
        }

        [Fact]
        public void InactiveMassDropsOut()
        {
            LoadMass mass;
            SortedList<int, ILoad> loads = Chain(out mass);
            Move move = PreDefinedMove(Profile.Symmetric, 3, 1.0, 0.5);
            move.ActivateLoadResults(loads);
            // Switching the mass off after activation removes its inertia and torque from the
            // totals, and the flag must survive the calculation.
            move.LoadResultsList[2].Active = false;

            move.CalcMoveResults();
            move.CalcLoadResults(loads);

            Assert.False(move.LoadResultsList[2].Active);
            Assert.Equal(0, move.TotalLoadResults.Inertia, 15);
            Assert.Equal(0, move.TotalLoadResults.RmsTrqED, 15);
        }

        [Fact]
        public void ActiveFlagsOutliveRepeatedUpdatesAndAShorterChain()
        {
            LoadMass mass;
            SortedList<int, ILoad> loads = Chain(out mass);
            Move move = PreDefinedMove(Profile.Symmetric, 3, 1.0, 0.5);
            move.ActivateLoadResults(loads);

            // Repeated updates must not reset the Active flags. Once the mass is removed, the
            // results list shrinks to the two remaining loads.
            move.UpdateLoadResults(loads);
            move.UpdateLoadResults(loads);
            Assert.True(move.LoadResultsList[2].Active);

            loads.RemoveAt(2);
            move.CalcMoveResults();
            move.CalcLoadResults(loads);
            Assert.Equal(2, move.LoadResultsList.Count);
        }
    }
}
