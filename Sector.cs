using System;
using System.Collections.Generic;

namespace DockSample
{
    /// <summary>
    /// One phase of a move. The speed changes from InitialSpeed to FinalSpeed inside a window of
    /// ChangingAccTime centred in the sector; inside it the acceleration rises to PeakAcc, holds
    /// and falls, each edge a half-cosine of ChangingJerkTime / 2, so the jerk stays continuous.
    /// </summary>
    public class Sector : GenericMove
    {
        protected double _peakAcc;
        /// <summary>
        /// m/s^2, signed like the speed change
        /// </summary>
        public double PeakAcc
        {
            get { return _peakAcc; }
            set
            {
                if (value == _peakAcc) return;   // End here if no actual change.

                _peakAcc = value;
                OnPropertyChanged("PeakAcc");
            }
        }

        protected double _changingAccTime;
        /// <summary>
        /// seconds in which the speed changes
        /// </summary>
        public double ChangingAccTime
        {
            get { return _changingAccTime; }
            set
            {
                if (value == _changingAccTime) return;   // End here if no actual change.

                _changingAccTime = value;
                OnPropertyChanged("ChangingAccTime");
            }
        }

        protected double _averageJerk;
        /// <summary>
        /// m/s^3, over the time the acceleration changes
        /// </summary>
        public double AverageJerk
        {
            get { return _averageJerk; }
            set
            {
                if (value == _averageJerk) return;   // End here if no actual change.

                _averageJerk = value;
                OnPropertyChanged("AverageJerk");
            }
        }

        protected double _peakJerk;
        /// <summary>
        /// m/s^3
        /// </summary>
        public double PeakJerk
        {
            get { return _peakJerk; }
            set
            {
                if (value == _peakJerk) return;   // End here if no actual change.

                _peakJerk = value;
                OnPropertyChanged("PeakJerk");
            }
        }

        protected double _changingJerkTime;
        /// <summary>
        /// seconds in which the acceleration changes, half at the rise and half at the fall
        /// </summary>
        public double ChangingJerkTime
        {
            get { return _changingJerkTime; }
            set
            {
                if (value == _changingJerkTime) return;   // End here if no actual change.

                _changingJerkTime = value;
                OnPropertyChanged("ChangingJerkTime");
            }
        }

        protected List<SectorElement> _sectorElementsList = new List<SectorElement>();
        /// <summary>
        /// The samples of this sector, 1 / Resolution seconds apart.
        /// </summary>
        public List<SectorElement> SectorElementsList
        {
            get { return _sectorElementsList; }
        }

        /// <summary>
        /// Calculates the peaks and rebuilds the samples. The first sample lies offset.timetoAdd
        /// seconds into the sector; the offset returned carries the time from this sector's end to
        /// the next sample and the distance between the last sample and the sector end.
        /// </summary>
        public SectorOffset CalcSectorProfile(SectorOffset offset)
        {
            _sectorElementsList.Clear();

            if (!(_time > 0))
            {
                ChangingAccTime = 0;
                ChangingJerkTime = 0;
                PeakAcc = 0;
                PeakJerk = 0;
                AverageJerk = 0;
                return offset;
            }

            double accTime = _time * _percentSineVel / 100;
            double jerkTime = Math.Min(_time * _percentSineAcc / 100, accTime);
            double peakAcc = (_finalSpeed - _initialSpeed) / (accTime - jerkTime / 2);

            ChangingAccTime = accTime;
            ChangingJerkTime = jerkTime;
            PeakAcc = peakAcc;
            PeakJerk = peakAcc * Math.PI / jerkTime;
            AverageJerk = 2 * peakAcc / jerkTime;

            double resolution = Settings.MainSettings.Resolution;
            double start = offset.timetoAdd;
            double time = start;
            double pos = 0;
            int count = (int)Math.Floor((_time - start) * resolution + 1e-9);
            for (int k = 0; k <= count; k++)
            {
                time = start + k / resolution;
                double[] sample = SampleAt(time, accTime, jerkTime, peakAcc);
                pos = sample[3];
                _sectorElementsList.Add(new SectorElement(time, sample[0], sample[1], sample[2], pos, 0, 0, 0));
            }
            if (count < 0)
                return new SectorOffset(start - _time, _distance);

            return new SectorOffset(time + 1 / resolution - _time, _distance - pos);
        }

        /// <summary>
        /// Jerk, acceleration, speed and position (from the sector start) at a time in the sector.
        /// </summary>
        private double[] SampleAt(double t, double accTime, double jerkTime, double peakAcc)
        {
            double half = jerkTime / 2;
            double tau = t - (_time - accTime) / 2;     // time into the window
            double k = Math.PI / half;
            double c = half * half / (Math.PI * Math.PI);

            // speed and position gained at the end of the rise, the hold and the fall
            double hold = accTime - jerkTime;
            double dv1 = peakAcc * half / 2;
            double dp1 = peakAcc / 2 * (half * half / 2 - 2 * c);
            double dv2 = dv1 + peakAcc * hold;
            double dp2 = dp1 + dv1 * hold + peakAcc * hold * hold / 2;
            double dv3 = dv2 + peakAcc * half / 2;
            double dp3 = dp2 + dv2 * half + peakAcc / 2 * (half * half / 2 + 2 * c);

            double jerk = 0, acc = 0, dv, dp;
            if (tau <= 0)
            {
                dv = 0;
                dp = 0;
            }
            else if (tau <= half)
            {
                jerk = peakAcc * Math.PI / jerkTime * Math.Sin(k * tau);
                acc = peakAcc / 2 * (1 - Math.Cos(k * tau));
                dv = peakAcc / 2 * (tau - Math.Sin(k * tau) / k);
                dp = peakAcc / 2 * (tau * tau / 2 - c * (1 - Math.Cos(k * tau)));
            }
            else if (tau <= half + hold)
            {
                double s = tau - half;
                acc = peakAcc;
                dv = dv1 + peakAcc * s;
                dp = dp1 + dv1 * s + peakAcc * s * s / 2;
            }
            else if (tau <= accTime)
            {
                double u = tau - half - hold;
                jerk = -peakAcc * Math.PI / jerkTime * Math.Sin(k * u);
                acc = peakAcc / 2 * (1 + Math.Cos(k * u));
                dv = dv2 + peakAcc / 2 * (u + Math.Sin(k * u) / k);
                dp = dp2 + dv2 * u + peakAcc / 2 * (u * u / 2 + c * (1 - Math.Cos(k * u)));
            }
            else
            {
                dv = dv3;
                dp = dp3 + dv3 * (tau - accTime);
            }
            return new double[] { jerk, acc, _initialSpeed + dv, _initialSpeed * t + dp };
        }
    }
}
