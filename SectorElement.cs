/*
 * Holds one row of sector data, which is a time point with its motion values and the torque and
 * regenerative power that go with it. The constructor fills all eight fields directly, so no
 * change notification is raised while a row is built. After that, each property setter raises
 * OnPropertyChanged with its own name only when the value actually changes, so bound lists or
 * grids can refresh single cells.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

using DockSample;
using DockSample.Customization;

namespace DockSample
{
    #region Class SectorElement
    /// <summary>
    /// Handles one line element of the Sector List.
    /// </summary>
    public class SectorElement : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Backing fields for the motion values, which start with the constructor arguments and
        /// change only through the setters below.
        /// </summary>
        private double _time;
        private double _pos;
        private double _vel;
        private double _acc;
        private double _jerk;

        /// <summary>
        /// Backing fields for the load-side values of the same time point.
        /// </summary>
        private double _torque;
        private double _motorTorqueLimit;
        private double _regenerativePower;


        /// <summary>
        /// Parameter order differs from field order, because after time come jerk, acceleration,
        /// velocity and position, the reverse of the field list, so a call such as new
        /// SectorElement(t, j, a, v, p, ...) must follow this order or values land in the wrong
        /// properties.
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

        /// <summary>
        /// Changing Time touches only this row, and nothing here reorders or recalculates other
        /// rows.
        /// </summary>
        public double Time
        {
            get { return _time; }
            set
            {
                if (value != _time)	// only if changed
                {
                    _time = value;
                    this.OnPropertyChanged("Time");	// raise event
                }
            }
        }
        public double Pos
        {
            get { return _pos; }
            set
            {
                if (value != _pos)	// only if changed
                {
                    _pos = value;
                    this.OnPropertyChanged("Pos");	// raise event
                }
            }
        }
        public double Vel
        {
            get { return _vel; }
            set
            {
                if (value != _vel)	// only if changed
                {
                    _vel = value;
                    this.OnPropertyChanged("Vel");	// raise event
                }
            }
        }
        public double Acc
        {
            get { return _acc; }
            set
            {
                if (value != _acc)	// only if changed
                {
                    _acc = value;
                    this.OnPropertyChanged("Acc");	// raise event
                }
            }
        }
        public double Jerk
        {
            get { return _jerk; }
            set
            {
                if (value != _jerk)	// only if changed
                {
                    _jerk = value;
                    this.OnPropertyChanged("Jerk");	// raise event
                }
            }
        }

        public double Torque
        {
            get { return _torque; }
            set
            {
                if (value != _torque)	// only if changed
                {
                    _torque = value;
                    this.OnPropertyChanged("Torque");	// raise event
                }
            }
        }
        public double MotorTorqueLimit
        {
            get { return _motorTorqueLimit; }
            set
            {
                if (value != _motorTorqueLimit)	// only if changed
                {
                    _motorTorqueLimit = value;
                    this.OnPropertyChanged("MotorTorqueLimit");	// raise event
                }
            }
        }
        /// <summary>
        /// As with the other setters, a NaN assignment never compares equal to the stored value and
        /// so raises the event each time.
        /// </summary>
        public double RegenerativePower
        {
            get { return _regenerativePower; }
            set
            {
                if (value != _regenerativePower)	// only if changed
                {
                    _regenerativePower = value;
                    this.OnPropertyChanged("RegenerativePower");	// raise event
                }
            }
        }
    }
    #endregion // class SectorElement
}
