using System.Collections.Generic;

namespace DockSample
{
    /// <summary>
    /// Result of one load in a move: its data taken over from the load, the values accumulated
    /// along the chain, and the torques and speeds of the move. The start values (gearings,
    /// move per revolution and efficiency 1, durations 1 s, duty cycles 100 %) leave a load that
    /// has none of them neutral in the chain.
    /// </summary>
    public class LoadResult : NotifyPropertyChangedBase
    {
        #region Fields
        protected string _name;
        protected MainType _mainType;
        protected bool _autoSelect;
        protected bool _active;
        protected double _gearing = 1;
        protected double _accInpGearing = 1;
        protected double _accOutGearing = 1;
        protected double _inpMovePerRev = 1;
        protected double _outMovePerRev = 1;
        protected bool _inpMovePerRevUnitmm;
        protected bool _outMovePerRevUnitmm;
        protected bool _inpBacklashUnitmm;
        protected bool _outBacklashUnitmm;
        protected double _efficiency = 1;
        protected double _inertia;
        protected double _mass;
        protected double _angle;
        protected double _idleTorque;
        protected double _liftTorque;
        protected double _thrustTorque;
        protected double _backlash;
        protected double _accInpBacklash;
        protected double _accOutBacklash;
        protected double _maxTrqDur = 1;
        protected double _maxSpdDur = 1;
        protected double _trqED = 100;
        protected double _spdED = 100;
        protected double _accTorque;
        protected double _constTorque;
        protected double _decTorque;
        protected double _peakTrq;
        protected double _peakSpd;
        protected double _rmsTrqED;
        protected double _rmsSpdED;
        protected double _rmsTrqSum;
        protected double _rmsSpdSum;
        protected double _regenEnergy;
        protected Queue<double> _queueRmsTrq = new Queue<double>();
        protected Queue<double> _queueRmsSpd = new Queue<double>();

        #endregion

        public LoadResult()
        {
        }

        public LoadResult(string name, MainType mainType, bool autoSelect)
        {
            _name = name;
            _mainType = mainType;
            _autoSelect = autoSelect;
        }

        #region Properties

        /// <summary>
        /// Name of the load this result belongs to.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (value == _name) return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Main type of the load.
        /// </summary>
        public MainType MainType
        {
            get { return _mainType; }
            set
            {
                if (value == _mainType) return;
                _mainType = value;
                OnPropertyChanged("MainType");
            }
        }

        /// <summary>
        /// The load is selected by the application.
        /// </summary>
        public bool AutoSelect
        {
            get { return _autoSelect; }
            set
            {
                if (value == _autoSelect) return;
                _autoSelect = value;
                OnPropertyChanged("AutoSelect");
            }
        }

        /// <summary>
        /// The load takes part in the calculation of this move.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged("Active");
            }
        }

        /// <summary>
        /// Gearing of this load (ratio to one).
        /// </summary>
        public double Gearing
        {
            get { return _gearing; }
            set
            {
                if (value == _gearing) return;
                _gearing = value;
                OnPropertyChanged("Gearing");
            }
        }

        /// <summary>
        /// Accumulated gearing from the motor to the input of this load.
        /// </summary>
        public double AccInpGearing
        {
            get { return _accInpGearing; }
            set
            {
                if (value == _accInpGearing) return;
                _accInpGearing = value;
                OnPropertyChanged("AccInpGearing");
            }
        }

        /// <summary>
        /// Accumulated gearing from the motor to the output of this load.
        /// </summary>
        public double AccOutGearing
        {
            get { return _accOutGearing; }
            set
            {
                if (value == _accOutGearing) return;
                _accOutGearing = value;
                OnPropertyChanged("AccOutGearing");
            }
        }

        /// <summary>
        /// Movement per motor revolution at the input of this load.
        /// </summary>
        public double InpMovePerRev
        {
            get { return _inpMovePerRev; }
            set
            {
                if (value == _inpMovePerRev) return;
                _inpMovePerRev = value;
                OnPropertyChanged("InpMovePerRev");
            }
        }

        /// <summary>
        /// Movement per motor revolution at the output of this load.
        /// </summary>
        public double OutMovePerRev
        {
            get { return _outMovePerRev; }
            set
            {
                if (value == _outMovePerRev) return;
                _outMovePerRev = value;
                OnPropertyChanged("OutMovePerRev");
            }
        }

        /// <summary>
        /// InpMovePerRev is a length (mm), not an angle.
        /// </summary>
        public bool InpMovePerRevUnitmm
        {
            get { return _inpMovePerRevUnitmm; }
            set
            {
                if (value == _inpMovePerRevUnitmm) return;
                _inpMovePerRevUnitmm = value;
                OnPropertyChanged("InpMovePerRevUnitmm");
            }
        }

        /// <summary>
        /// OutMovePerRev is a length (mm), not an angle.
        /// </summary>
        public bool OutMovePerRevUnitmm
        {
            get { return _outMovePerRevUnitmm; }
            set
            {
                if (value == _outMovePerRevUnitmm) return;
                _outMovePerRevUnitmm = value;
                OnPropertyChanged("OutMovePerRevUnitmm");
            }
        }

        /// <summary>
        /// Input backlash is a length (mm), not an angle.
        /// </summary>
        public bool InpBacklashUnitmm
        {
            get { return _inpBacklashUnitmm; }
            set
            {
                if (value == _inpBacklashUnitmm) return;
                _inpBacklashUnitmm = value;
                OnPropertyChanged("InpBacklashUnitmm");
            }
        }

        /// <summary>
        /// Output backlash is a length (mm), not an angle.
        /// </summary>
        public bool OutBacklashUnitmm
        {
            get { return _outBacklashUnitmm; }
            set
            {
                if (value == _outBacklashUnitmm) return;
                _outBacklashUnitmm = value;
                OnPropertyChanged("OutBacklashUnitmm");
            }
        }

        /// <summary>
        /// Efficiency as a fraction (1 = 100 %), accumulated towards the motor.
        /// </summary>
        public double Efficiency
        {
            get { return _efficiency; }
            set
            {
                if (value == _efficiency) return;
                _efficiency = value;
                OnPropertyChanged("Efficiency");
            }
        }

        /// <summary>
        /// Inertia in kilogram times squaremeter (kg•m²), with the loads behind it.
        /// </summary>
        public double Inertia
        {
            get { return _inertia; }
            set
            {
                if (value == _inertia) return;
                _inertia = value;
                OnPropertyChanged("Inertia");
            }
        }

        /// <summary>
        /// Moving mass in kilograms (kg).
        /// </summary>
        public double Mass
        {
            get { return _mass; }
            set
            {
                if (value == _mass) return;
                _mass = value;
                OnPropertyChanged("Mass");
            }
        }

        /// <summary>
        /// Inclination in degrees (°).
        /// </summary>
        public double Angle
        {
            get { return _angle; }
            set
            {
                if (value == _angle) return;
                _angle = value;
                OnPropertyChanged("Angle");
            }
        }

        /// <summary>
        /// Torque when running without load in newton meters (Nm).
        /// </summary>
        public double IdleTorque
        {
            get { return _idleTorque; }
            set
            {
                if (value == _idleTorque) return;
                _idleTorque = value;
                OnPropertyChanged("IdleTorque");
            }
        }

        /// <summary>
        /// Torque that lifts the mass in newton meters (Nm).
        /// </summary>
        public double LiftTorque
        {
            get { return _liftTorque; }
            set
            {
                if (value == _liftTorque) return;
                _liftTorque = value;
                OnPropertyChanged("LiftTorque");
            }
        }

        /// <summary>
        /// Torque from an external force in newton meters (Nm).
        /// </summary>
        public double ThrustTorque
        {
            get { return _thrustTorque; }
            set
            {
                if (value == _thrustTorque) return;
                _thrustTorque = value;
                OnPropertyChanged("ThrustTorque");
            }
        }

        /// <summary>
        /// Backlash of this load.
        /// </summary>
        public double Backlash
        {
            get { return _backlash; }
            set
            {
                if (value == _backlash) return;
                _backlash = value;
                OnPropertyChanged("Backlash");
            }
        }

        /// <summary>
        /// Accumulated backlash at the input of this load.
        /// </summary>
        public double AccInpBacklash
        {
            get { return _accInpBacklash; }
            set
            {
                if (value == _accInpBacklash) return;
                _accInpBacklash = value;
                OnPropertyChanged("AccInpBacklash");
            }
        }

        /// <summary>
        /// Accumulated backlash at the output of this load.
        /// </summary>
        public double AccOutBacklash
        {
            get { return _accOutBacklash; }
            set
            {
                if (value == _accOutBacklash) return;
                _accOutBacklash = value;
                OnPropertyChanged("AccOutBacklash");
            }
        }

        /// <summary>
        /// Maximum time in seconds (s) at maximum torque.
        /// </summary>
        public double MaxTrqDur
        {
            get { return _maxTrqDur; }
            set
            {
                if (value == _maxTrqDur) return;
                _maxTrqDur = value;
                OnPropertyChanged("MaxTrqDur");
            }
        }

        /// <summary>
        /// Maximum time in seconds (s) at maximum speed.
        /// </summary>
        public double MaxSpdDur
        {
            get { return _maxSpdDur; }
            set
            {
                if (value == _maxSpdDur) return;
                _maxSpdDur = value;
                OnPropertyChanged("MaxSpdDur");
            }
        }

        /// <summary>
        /// Time at maximum torque in percent (%) of the cycle time.
        /// </summary>
        public double TrqED
        {
            get { return _trqED; }
            set
            {
                if (value == _trqED) return;
                _trqED = value;
                OnPropertyChanged("TrqED");
            }
        }

        /// <summary>
        /// Time at maximum speed in percent (%) of the cycle time.
        /// </summary>
        public double SpdED
        {
            get { return _spdED; }
            set
            {
                if (value == _spdED) return;
                _spdED = value;
                OnPropertyChanged("SpdED");
            }
        }

        /// <summary>
        /// Torque while accelerating in newton meters (Nm).
        /// </summary>
        public double AccTorque
        {
            get { return _accTorque; }
            set
            {
                if (value == _accTorque) return;
                _accTorque = value;
                OnPropertyChanged("AccTorque");
            }
        }

        /// <summary>
        /// Torque at constant speed in newton meters (Nm).
        /// </summary>
        public double ConstTorque
        {
            get { return _constTorque; }
            set
            {
                if (value == _constTorque) return;
                _constTorque = value;
                OnPropertyChanged("ConstTorque");
            }
        }

        /// <summary>
        /// Torque while decelerating in newton meters (Nm).
        /// </summary>
        public double DecTorque
        {
            get { return _decTorque; }
            set
            {
                if (value == _decTorque) return;
                _decTorque = value;
                OnPropertyChanged("DecTorque");
            }
        }

        /// <summary>
        /// Peak torque in newton meters (Nm).
        /// </summary>
        public double PeakTrq
        {
            get { return _peakTrq; }
            set
            {
                if (value == _peakTrq) return;
                _peakTrq = value;
                OnPropertyChanged("PeakTrq");
            }
        }

        /// <summary>
        /// Peak speed in revolutions per minute (rpm).
        /// </summary>
        public double PeakSpd
        {
            get { return _peakSpd; }
            set
            {
                if (value == _peakSpd) return;
                _peakSpd = value;
                OnPropertyChanged("PeakSpd");
            }
        }

        /// <summary>
        /// RMS torque over the duty cycle in newton meters (Nm).
        /// </summary>
        public double RmsTrqED
        {
            get { return _rmsTrqED; }
            set
            {
                if (value == _rmsTrqED) return;
                _rmsTrqED = value;
                OnPropertyChanged("RmsTrqED");
            }
        }

        /// <summary>
        /// RMS speed over the duty cycle in revolutions per minute (rpm).
        /// </summary>
        public double RmsSpdED
        {
            get { return _rmsSpdED; }
            set
            {
                if (value == _rmsSpdED) return;
                _rmsSpdED = value;
                OnPropertyChanged("RmsSpdED");
            }
        }

        /// <summary>
        /// Running sum of squared torques in the RMS window.
        /// </summary>
        public double RmsTrqSum
        {
            get { return _rmsTrqSum; }
            set
            {
                if (value == _rmsTrqSum) return;
                _rmsTrqSum = value;
                OnPropertyChanged("RmsTrqSum");
            }
        }

        /// <summary>
        /// Running sum of squared speeds in the RMS window.
        /// </summary>
        public double RmsSpdSum
        {
            get { return _rmsSpdSum; }
            set
            {
                if (value == _rmsSpdSum) return;
                _rmsSpdSum = value;
                OnPropertyChanged("RmsSpdSum");
            }
        }

        /// <summary>
        /// Regenerated energy in joules (J).
        /// </summary>
        public double RegenEnergy
        {
            get { return _regenEnergy; }
            set
            {
                if (value == _regenEnergy) return;
                _regenEnergy = value;
                OnPropertyChanged("RegenEnergy");
            }
        }

        /// <summary>
        /// Squared torques of the samples in the RMS window, oldest first.
        /// </summary>
        public Queue<double> QueueRmsTrq
        {
            get { return _queueRmsTrq; }
        }

        /// <summary>
        /// Squared speeds of the samples in the RMS window, oldest first.
        /// </summary>
        public Queue<double> QueueRmsSpd
        {
            get { return _queueRmsSpd; }
        }

        #endregion
    }
}
