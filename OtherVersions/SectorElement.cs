/*
 * Holds eight doubles (Time, Pos, Vel, Acc, Jerk, Torque, MotorTorqueLimit, RegenerativePower) for
 * one SectorElement. The constructor fills every field at once and raises no notification. Each
 * property setter stores a new value and then calls OnPropertyChanged with that property's own
 * name. A setter skips the call when the value is unchanged.
 */
using System.Windows.Forms;

namespace DockSample
{
    public class SectorElement : NotifyPropertyChangedBase
    {
        private double _time;
        private double _pos;
        private double _vel;
        private double _acc;
        private double _jerk;
        private double _torque;
        private double _motorTorqueLimit;
        private double _regenerativePower;

        /// <summary>
        /// Arguments run in the order time, jerk, acc, vel, pos, which differs from the field
        /// order. All are doubles, so a caller who swaps jerk and pos gets no compile error.
        /// </summary>
        public SectorElement(double time, double jerk, double acc, double vel, double pos, double torque, double motorTorqueLimit, double regenerativePower)
        {
            _time = time;
            _pos = pos;
            _vel = vel;
            _acc = acc;
            _jerk = jerk;
            _torque = torque;
            _motorTorqueLimit = motorTorqueLimit;
            _regenerativePower = regenerativePower;
        }

        public double Time
        {
            get { return this._time; }
            set
            {
                // Equality is exact on doubles. Assigning 0.1 + 0.2 over a stored 0.3 still
                // notifies, because the two differ in the last bit. NaN always notifies.
                if (value == _time) return;
                _time = value;
                OnPropertyChanged("Time");
            }
        }

        public double Pos
        {
            get { return this._pos; }
            set
            {
                if (value == _pos) return;
                _pos = value;
                OnPropertyChanged("Pos");
            }
        }

        public double Vel
        {
            get { return this._vel; }
            set
            {
                if (value == _vel) return;
                _vel = value;
                OnPropertyChanged("Vel");
            }
        }

        public double Acc
        {
            get { return this._acc; }
            set
            {
                if (value == _acc) return;
                _acc = value;
                OnPropertyChanged("Acc");
            }
        }

        public double Jerk
        {
            get { return this._jerk; }
            set
            {
                if (value == _jerk) return;
                _jerk = value;
                OnPropertyChanged("Jerk");
            }
        }

        public double Torque
        {
            get { return this._torque; }
            set
            {
                if (value == _torque) return;
                _torque = value;
                OnPropertyChanged("Torque");
            }
        }

        public double MotorTorqueLimit
        {
            get { return this._motorTorqueLimit; }
            set
            {
                // This uses the same exact-compare guard as the other setters, so assigning the
                // identical limit again raises nothing.
                if (value == _motorTorqueLimit) return;
                _motorTorqueLimit = value;
                OnPropertyChanged("MotorTorqueLimit");
            }
        }

        public double RegenerativePower
        {
            get { return this._regenerativePower; }
            set
            {
                if (value == _regenerativePower) return;
                _regenerativePower = value;
                OnPropertyChanged("RegenerativePower");
            }
        }
    }
}
