/*
 * Models a movement as a chain of sectors and works out the load and motor figures it needs.
 * CalcMoveResults fills each sector's time, distance, speeds and acceleration. For a preset
 * profile it splits the move by sector index; for a user-defined move it solves from whichever
 * pair of values is locked. Each sector's CalcSectorProfile receives the offset returned by the
 * sector before it. CalcLoadResults rebuilds LoadResultsList from the given loads, chains gearing,
 * backlash and travel per revolution downstream, folds efficiency, inertia and torques back
 * upstream into TotalLoadResults, and walks every sector sample for torque, peak, RMS and
 * regeneration figures. CalcMotorResults reads the sample torques and
 * TotalLoadResults.InpMovePerRev that CalcLoadResults leaves behind, and GetAllSectorElements
 * joins all sector samples onto one running distance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Windows.Forms.DataVisualization.Charting;

namespace DockSample
{
    /// <summary>
    /// Builds on GenericMove, whose time, distance, speed, acceleration and sine-percentage fields
    /// this class reads and writes directly; it adds the profile choice, the lock flags, the sector
    /// list and the per-load results.
    /// </summary>
    public class Move : GenericMove
    {
        private bool _refresh;

        private MoveType _moveType;
        private Profile _profile;

        /// <summary>
        /// Share of Time spent in each ramp of an asymmetric profile, as a percentage:
        /// CalcMoveResults turns it into rampTime = Time * Ramp / 100.
        /// </summary>
        private double _ramp;

        /// <summary>
        /// Sectors in move order; CalcMoveResults reads sectors 0 and 1 by index while filling
        /// later ones, so the order of this list is part of the calculation.
        /// </summary>
        private ObservableCollection<Sector> _sectorsList = new ObservableCollection<Sector>();
        /// <summary>
        /// Created once and then written field by field by CalcLoadResults rather than replaced, so
        /// any field a run does not write (Angle when every row has 0, for one) keeps the value
        /// from an earlier run.
        /// </summary>
        private LoadResult _totalLoadResults = new LoadResult();

        /// <summary>
        /// CalcLoadResults rebuilds this with keys 0 to Count-1 in load order, so its backward
        /// loops can use a key as a position; UpdateLoadResults and ActivateLoadResults instead
        /// keep the caller's keys.
        /// </summary>
        private SortedList<int, LoadResult> _loadResultsList = new SortedList<int, LoadResult>();
        /// <summary>
        /// Only RmsTrqED is written in this class, by CalcMotorResults.
        /// </summary>
        private MotorResult _motorResults = new MotorResult();

        /// <summary>
        /// The sine percentages 25 and 10 set here are copied into every sector at the start of
        /// each CalcMoveResults run.
        /// </summary>
        public Move(string name, MoveType type, Profile profile)
        {
            _name = name;
            _moveType = type;
            _profile = profile;
            _percentSineVel = 25;
            _percentSineAcc = 10;

            // None of the four lock fields has an initializer, so they are all false at this point
            // and a new move starts with time and distance locked. CalcMoveResults has no branch
            // for that pair, so it reaches the final branch, which derives speed and acceleration
            // from distance and time.
            if (!_timeLocked && !_distanceLocked && !_finalSpeedLocked && !_averageAccLocked)
            {
                _timeLocked = true;
                _distanceLocked = true;
            }
        }

        #region properties
        public bool Refresh
        {
            get { return _refresh; }
            set
            {
                if (value != _refresh)
                {
                    _refresh = value;
                    OnPropertyChanged("Refresh");
                }
            }
        }

        #region global movement parameters
        /// <summary>
        /// MoveType, Profile and Ramp raise PropertyChanged only when the value really changes, so
        /// assigning the current value is silent.
        /// </summary>
        public MoveType MoveType
        {
            get { return _moveType; }
            set
            {
                if (value != _moveType)
                {
                    _moveType = value;
                    OnPropertyChanged("MoveType");
                }
            }
        }
        public Profile Profile
        {
            get { return _profile; }
            set
            {
                if (value != _profile)
                {
                    _profile = value;
                    OnPropertyChanged("Profile");
                }
            }
        }
        public double Ramp
        {
            get { return _ramp; }
            set
            {
                if (value != _ramp)
                {
                    _ramp = value;
                    OnPropertyChanged("Ramp");
                }
            }
        }

        /// <summary>
        /// The four lock flags choose the solving branch in CalcMoveResults for a user-defined
        /// move; unlike the other settings their setters raise no PropertyChanged.
        /// </summary>
        private bool _timeLocked;
        public bool TimeLocked
        {
            get { return _timeLocked; }
            set
            {
                if (value != _timeLocked)
                {
                    _timeLocked = value;
                }
            }
        }

        private bool _distanceLocked;
        public bool DistanceLocked
        {
            get { return _distanceLocked; }
            set
            {
                if (value != _distanceLocked)
                {
                    _distanceLocked = value;
                }
            }
        }
        private bool _distanceInDegrees;
        public bool DistanceInDegrees
        {
            get { return _distanceInDegrees; }
            set
            {
                if (value != _distanceInDegrees)
                {
                    _distanceInDegrees = value;
                    OnPropertyChanged("DistanceInDegrees");
                }
            }
        }

        private bool _finalSpeedLocked;
        public bool FinalSpeedLocked
        {
            get { return _finalSpeedLocked; }
            set
            {
                if (value != _finalSpeedLocked)
                {
                    _finalSpeedLocked = value;
                }
            }
        }

        private bool _averageAccLocked;
        public bool AverageAccLocked
        {
            get { return _averageAccLocked; }
            set
            {
                if (value != _averageAccLocked)
                {
                    _averageAccLocked = value;
                }
            }
        }

        #endregion
        /// <summary>
        /// The setter raises PropertyChanged even for the same object. CalcLoadResults writes into
        /// the existing object's fields instead, so those writes raise nothing here.
        /// </summary>
        public LoadResult TotalLoadResults
        {
            get { return _totalLoadResults; }
            set
            {
                _totalLoadResults = value;
                OnPropertyChanged("TotalLoadResults");
            }
        }
        /// <summary>
        /// Only a getter exists, but callers can still add, remove or replace entries in the
        /// returned list.
        /// </summary>
        public SortedList<int, LoadResult> LoadResultsList
        {
            get { return _loadResultsList; }
        }
        public ObservableCollection<Sector> SectorsList
        {
            get { return _sectorsList; }
        }
        /// <summary>
        /// When used as a sector collection's CollectionChanged handler, it routes the
        /// PropertyChanged event of each added sector into Sectors_PropertyChanged and detaches
        /// sectors that are removed.
        /// </summary>
        public void Sectors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // if item is added, add event listener for property changed for this item object
            if (e.NewItems != null)
            {
                foreach (Sector sector in e.NewItems)
                {
                    sector.PropertyChanged +=
                        new PropertyChangedEventHandler(Sectors_PropertyChanged);
                }
            }
            // if item is deleted remove listeners on the event
            if (e.OldItems != null)
            {
                foreach (Sector sector in e.OldItems)
                {
                    // Removing with a newly built delegate works because delegates compare equal
                    // when they share target and method.
                    sector.PropertyChanged -=
                        new PropertyChangedEventHandler(Sectors_PropertyChanged);
                }
            }
        }
        public void Sectors_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // redirect the property change notification for a sector to the item property changed event handler
            PropertyChangedEventHandler handler = SectorPropertyChanged;

            if (handler != null)
            {
                // the args e still contain the sender info
                handler(sender, e);
            }
        }
        /// <summary>
        /// Raised with the sector as sender, so listeners can tell which sector changed and which
        /// property.
        /// </summary>
        public event PropertyChangedEventHandler SectorPropertyChanged;
        #region MotorResults
        /// <summary>
        /// Has no change notification; CalcMotorResults fills RmsTrqED on the object already held
        /// here.
        /// </summary>
        public MotorResult MotorResults
        {
            get { return _motorResults; }
            set { _motorResults = value; }
        }
        #endregion
        #endregion
        #region functions
        /// <summary>
        /// Both keys must already exist: the indexer read throws KeyNotFoundException otherwise.
        /// The keys stay where they are and only their values trade places; passing the same key
        /// twice changes nothing.
        /// </summary>
        public void SwapLoadResults(int loadNr1, int loadNr2)
        {
            LoadResult tempResult1 = LoadResultsList[loadNr1];
            LoadResult tempResult2 = LoadResultsList[loadNr2];

            LoadResultsList[loadNr1] = tempResult2;
            LoadResultsList[loadNr2] = tempResult1;
        }

        /// <summary>
        /// Rebuilds the result list to match loadsList while carrying each load's active state
        /// across by name, because keys may have shifted since the old list was built.
        /// </summary>
        public void UpdateLoadResults(SortedList<int, ILoad> loadsList)
        {
            // sortedlist allows duplicate names and items so it is nessecary to keep track of old index number
            // also keep track of active loads to activate new loads if nessecary.
            SortedList<int, LoadResult> oldLoadResultsList = new SortedList<int, LoadResult>();
            // Names and Active flags are copied out first because the list is cleared before the
            // rebuild reads them.
            foreach (KeyValuePair<int, LoadResult> oldLoadResultPair in LoadResultsList)
            {
                LoadResult oldLoadResult = oldLoadResultPair.Value;
                int oldLoadResultKey = oldLoadResultPair.Key;
                LoadResult tempLoadResult = new LoadResult();
                tempLoadResult.Name = oldLoadResult.Name;
                tempLoadResult.Active = oldLoadResult.Active;
                oldLoadResultsList.Add(oldLoadResultKey, tempLoadResult);
            }
            LoadResultsList.Clear();
            foreach (KeyValuePair<int, ILoad> loadPair in loadsList)
            {
                ILoad load = loadPair.Value;
                int loadKey = loadPair.Key;
                // Active starts as the LoadResult constructor leaves it; the scan below can only
                // switch it on, never off.
                LoadResult newLoadResult = new LoadResult(load.Name, load.MainType, load.AutoSelect);
                
                // control if active, activate newload if needed
                foreach (KeyValuePair<int, LoadResult> oldLoadResultPair in oldLoadResultsList)
                {
                    LoadResult oldLoadResult = oldLoadResultPair.Value;
                    // Matching is by name only, so when several loads share a name, one active old
                    // entry with that name switches on every new entry with that name.
                    if (oldLoadResult.Name == load.Name)
                    {
                        if (oldLoadResult.Active == true) { newLoadResult.Active = true; }
                    }
                }
                LoadResultsList.Add(loadKey, newLoadResult);
            }
        }

        /// <summary>
        /// Switches on the entry with key loadnr; an absent key is a no-op, and no entry is ever
        /// switched off here.
        /// </summary>
        public void ActivateLoadResult(int loadnr)
        {
            foreach (KeyValuePair<int, LoadResult> loadResultPair in LoadResultsList)
            {
                LoadResult loadResult = loadResultPair.Value;
                if (loadResultPair.Key == loadnr) { loadResult.Active = true; }
            }
        }

        /// <summary>
        /// Adds a fresh active result per load under the load's own key; SortedList.Add throws
        /// ArgumentException if that key is already present, so this suits an empty or
        /// non-overlapping list.
        /// </summary>
        public void ActivateLoadResults(SortedList<int, ILoad> iLoads)
        {
            foreach (KeyValuePair<int, ILoad> loadPair in iLoads)
            {
                ILoad load = loadPair.Value;
                LoadResult tLoadResult = new LoadResult(load.Name, load.MainType, load.AutoSelect);
                tLoadResult.Active = true;
                LoadResultsList.Add(loadPair.Key, tLoadResult);
            }
        }

        public void CalcMoveResults()
        {
            int i = 0;
            // Starts at the default offset; each sector's CalcSectorProfile gets the value
            // returned by the previous sector, so sectors must be profiled in list order.
            SectorOffset sectorOffset = default(SectorOffset);

            // calc main move variables
            foreach (Sector sector in SectorsList)
            {
                // Every sector, preset or user-defined, takes the move's sine percentages before
                // anything else is computed.
                sector.PercentSineVel = _percentSineVel;
                sector.PercentSineAcc = _percentSineAcc;

                if (MoveType != MoveType.UserDefined)
                {
                    // Triangular uses sectors 0 and 1 only: each takes half the time and half the
                    // distance, with a peak of 2 * distance / time. With distance 10 and time 2
                    // each sector lasts 1 and covers 5 while the speed peaks at 10, and the
                    // triangle's area 0.5 * 2 * 10 gives back 10.
                    if (Profile == Profile.Triangular)
                    {
                        if (i == 0)
                        {
                            sector.InitialSpeed = 0;
                            sector.Time = _time / 2;
                            sector.Distance = _distance / 2;

                            sector.FinalSpeed = 2 * _distance / _time;
                        }
                        if (i == 1)
                        {
                            // Reads sector 0's final speed, which the previous loop pass has just
                            // set.
                            sector.InitialSpeed = SectorsList[0].FinalSpeed;
                            sector.Time = _time / 2;
                            sector.Distance = _distance / 2;

                            sector.FinalSpeed = 0;
                        }
                    }
                    // Symmetric splits time into thirds, with peak speed 3 * distance / (2 *
                    // time). With distance 12 and time 3 the peak is 6 and the sectors cover 3, 6
                    // and 3.
                    if (Profile == Profile.Symmetric)
                    {
                        if (i == 0)
                        {
                            sector.InitialSpeed = 0;
                            sector.Time = _time / 3;

                            sector.FinalSpeed = 3 * _distance / (2 * _time);
                            sector.Distance = (sector.FinalSpeed * _time / 3) / 2;
                        }

                        if (i == 1)
                        {
                            sector.InitialSpeed = SectorsList[0].FinalSpeed;
                            sector.Time = _time / 3;
                            sector.Distance = sector.InitialSpeed * _time / 3;

                            sector.FinalSpeed = sector.InitialSpeed;
                        }
                        if (i == 2)
                        {
                            sector.InitialSpeed = SectorsList[1].FinalSpeed;
                            sector.Time = _time / 3;
                            sector.FinalSpeed = 0;
                            sector.Distance = (sector.InitialSpeed * _time / 3) / 2;
                        }
                    }
                    // Asymmetric reads the Time and Distance properties, whereas the other
                    // profiles read the _time and _distance fields. Each ramp takes Ramp percent
                    // of Time and the middle sector runs at constant speed.
                    if (Profile == Profile.Asymmetric)
                    {
                        double rampTime = Time * (Ramp / 50.0) / 2;
                        double sectionTime = Time - 2 * rampTime;
                        // The denominator simplifies to Time - rampTime. With Time 10, Ramp 20 and
                        // Distance 80, rampTime is 2, sectionTime is 6 and finalSpeed is 80 / 8 =
                        // 10, giving 10, 60 and 10 across the three sectors.
                        double finalSpeed = Distance / (rampTime / 2 + sectionTime + rampTime / 2);

                        if (i == 0)
                        {
                            sector.InitialSpeed = 0;
                            sector.Time = rampTime;

                            sector.FinalSpeed = finalSpeed;
                            sector.AverageAcc = (sector.FinalSpeed - sector.InitialSpeed) / rampTime;
                            // For a ramp starting or ending at rest, v squared / (2a) equals v *
                            // rampTime / 2; with v 10 and rampTime 2 that is 10.
                            sector.Distance = (Math.Pow(sector.FinalSpeed, 2) - Math.Pow(sector.InitialSpeed, 2)) / (2 * sector.AverageAcc);
                            sector.AverageSpeed = ((sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed);
                        }
                        if (i == 1)
                        {
                            sector.InitialSpeed = SectorsList[0].FinalSpeed;
                            sector.Time = sectionTime;

                            sector.FinalSpeed = finalSpeed;
                            sector.AverageAcc = 0;
                            sector.Distance = sector.InitialSpeed * sector.Time;
                            sector.AverageSpeed = sector.InitialSpeed;
                        }
                        if (i == 2)
                        {
                            sector.InitialSpeed = SectorsList[1].FinalSpeed;
                            sector.Time = rampTime;

                            sector.FinalSpeed = 0;
                            sector.AverageAcc = (sector.FinalSpeed - sector.InitialSpeed) / rampTime;
                            sector.Distance = (Math.Pow(sector.FinalSpeed, 2) - Math.Pow(sector.InitialSpeed, 2)) / (2 * sector.AverageAcc);
                            sector.AverageSpeed = ((sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed);
                        }

                    }

                    // Overwrites the profile branches' average speed and acceleration with
                    // distance / time and speed change / time for every preset sector, including
                    // any sector beyond the indices the profile sets.
                    sector.AverageSpeed = sector.Distance / sector.Time;
                    sector.AverageAcc = (sector.FinalSpeed - sector.InitialSpeed) / sector.Time;
                    // Runs only after all of the sector's values are final, because the profile is
                    // built from them.
                    sectorOffset = sector.CalcSectorProfile(sectorOffset);
                }
                else
                {
                    if (MoveType == MoveType.UserDefined)
                    {
                        // Every user-defined sector starts from the move's own values. Those
                        // values are written back at the end of each pass, so a later sector
                        // starts from what the previous one solved.
                        sector.InitialSpeed = InitialSpeed;
                        sector.Time = _time;
                        sector.Distance = _distance;
                        sector.AverageAcc = _averageAcc;
                        sector.FinalSpeed = _finalSpeed;

                        // Taken before the branches, which is still correct where it is used below
                        // because those branches do not change either speed first.
                        double speedDiff = sector.FinalSpeed - sector.InitialSpeed;

                        // Branches are tried in this order and the first matching pair wins, so
                        // with three locks set the earlier pair decides. Here vf = sqrt(v0 squared
                        // + 2 a d): v0 0, a 2 and d 4 give vf 4 and time 2.
                        if (DistanceLocked && AverageAccLocked)
                        {
                            // distance is kinetic angle so it can only be stretched
                            // FinalSpeed can tilt line, so calc accelration from that
                            sector.FinalSpeed = Math.Sqrt(Math.Pow(sector.InitialSpeed, 2) + (2 * sector.AverageAcc * sector.Distance));
                            // Equal speeds mean zero acceleration, so time comes from distance /
                            // speed instead of dividing by the acceleration.
                            if (sector.InitialSpeed != sector.FinalSpeed)
                                sector.Time = (sector.FinalSpeed - sector.InitialSpeed) / sector.AverageAcc;
                            else
                                sector.Time = sector.Distance / sector.FinalSpeed;

                            sector.AverageSpeed = (sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed;
                        }
                        else
                        if (DistanceLocked && FinalSpeedLocked)
                        {
                            // distance is kinetic angle so it can only be stretched
                            // avg acc can tilt line, so calc accelration from that
                            sector.AverageAcc = (Math.Pow(sector.FinalSpeed, 2) - Math.Pow(sector.InitialSpeed, 2)) / (2 * sector.Distance);
                            if (sector.InitialSpeed != sector.FinalSpeed)
                                sector.Time = (sector.FinalSpeed - sector.InitialSpeed) / sector.AverageAcc;
                            else
                                sector.Time = sector.Distance / sector.FinalSpeed;
                            sector.AverageSpeed = (sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed;
                        }
                        else
                        if (TimeLocked && AverageAccLocked)
                        {
                            // time is kinetic angle so it it can only be stretched
                            // final speed can only tilt at accelration
                            sector.FinalSpeed = sector.InitialSpeed + (sector.AverageAcc * sector.Time);
                            sector.Distance = (Math.Pow(sector.FinalSpeed, 2) - Math.Pow(sector.InitialSpeed, 2)) / (2 * sector.AverageAcc);
                            sector.AverageSpeed = (sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed;
                        }
                        else
                        if (TimeLocked && FinalSpeedLocked)
                        {
                            // time is kinetic angle so it can only be stretched
                            //  line between initial speed and final speed tilts
                            sector.Distance = (speedDiff / 2 * sector.Time) + (sector.InitialSpeed * sector.Time);
                            sector.AverageAcc = speedDiff / sector.Time;
                            sector.AverageSpeed = (sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed;
                        }
                        else
                        if (AverageAccLocked && FinalSpeedLocked)
                        {
                            // avg acc is kinetic so it can tilt
                            // final speed can only tilt at accelration
                            if (sector.InitialSpeed != sector.FinalSpeed)
                                sector.Time = (sector.FinalSpeed - sector.InitialSpeed) / sector.AverageAcc;
                            else
                                sector.Time = sector.Distance / sector.FinalSpeed;

                            sector.Distance = (speedDiff / 2 * sector.Time) + (sector.InitialSpeed * sector.Time);
                            sector.AverageSpeed = (sector.FinalSpeed - sector.InitialSpeed) / 2 + sector.InitialSpeed;
                        }
                        else
                        {
                            // all vars float
                            // use avg speed to calc lockded vars
                            sector.AverageSpeed = sector.Distance / sector.Time;
                            sector.FinalSpeed = 2 * sector.AverageSpeed - sector.InitialSpeed;
                            sector.AverageAcc = (sector.FinalSpeed - sector.InitialSpeed) / sector.Time;
                            // Resets the locks to distance plus time, so later runs keep coming
                            // back to this branch until the locks are changed.
                            DistanceLocked = true;
                            TimeLocked = true;
                            FinalSpeedLocked = false;
                            AverageAccLocked = false;
                        }
                    }
                    // Copies the solved values into the move, so its own fields match the last
                    // user-defined sector.
                    _time = sector.Time;
                    _distance = sector.Distance;
                    _finalSpeed = sector.FinalSpeed;
                    _averageSpeed = sector.AverageSpeed;
                    _averageAcc = sector.AverageAcc;
                    _percentSineVel = sector.PercentSineVel;
                    _percentSineAcc = sector.PercentSineAcc;
                    sectorOffset = sector.CalcSectorProfile(sectorOffset);
                }
                i++;
            }
        }

        /// <summary>
        /// Rebuilds the load results from iLoads with fresh LoadResult objects. A forward pass
        /// chains gearing and travel from each active row to the next. A backward pass then folds
        /// downstream inertia, efficiency and torques into upstream rows. Finally every sector
        /// sample is evaluated per load, and the totals come from the first active row.
        /// </summary>
        public void CalcLoadResults(SortedList<int, ILoad> iLoads)
        {           
            // selectedLoads is indexed by the position of the old results, not by their key, so it
            // lines up with iLoads only while both lists keep the same order and count. It is long
            // enough for both lists, so old results past the end of iLoads are read but unused.
            bool[] selectedLoads = new bool[Math.Max(iLoads.Count, LoadResultsList.Count)];
            int j = 0;

            foreach (KeyValuePair<int, LoadResult> loadResultPair in LoadResultsList)
            {
                LoadResult loadResult = loadResultPair.Value;
                selectedLoads[j] = loadResult.Active;
                j++;
            }

            // Every result after this point is a new object, so peaks, RMS queues, running sums
            // and regeneration energy start from whatever the LoadResult constructor gives them.
            LoadResultsList.Clear();

            //calc load(s) results
            int actRow = 0;
            bool foundActivatedLoad = false;
            foreach (KeyValuePair<int, ILoad> loadPair in iLoads)
            {
                ILoad iLoad = loadPair.Value;
                // Keys are taken from the count of results so far, so they run 0, 1, 2… in iLoads
                // order whatever keys iLoads itself uses.
                int loadKey = LoadResultsList.Count;
                LoadResult loadResult = new LoadResult(iLoad.Name, iLoad.MainType, iLoad.AutoSelect);
                // The transmission kinds, from gearbox to toothed belt, are always active; mass,
                // force, torque and inertia loads are active only if the old result at the same
                // position was active.
                switch (iLoad.MainType)
                {
                    case MainType.GearBox:
                        // MainType must match the object's class: as yields null otherwise, and
                        // reading a member from null throws NullReferenceException.
                        GearBox gkLoad = iLoad as GearBox;
                        loadResult.Active = true;

                        loadResult.Gearing = gkLoad.Gearing;
                        loadResult.AccOutGearing = gkLoad.Gearing;
                        loadResult.Inertia = gkLoad.Inertia;
                        loadResult.IdleTorque = gkLoad.IdleTrq;
                        // Eff is a percentage, so 95 becomes 0.95.
                        loadResult.Efficiency = gkLoad.Eff / 100;
                        loadResult.InpMovePerRev = 1;
                        // One input revolution gives 1 / Gearing output revolutions, so a gearing
                        // of 5 gives 0.2.
                        loadResult.OutMovePerRev = loadResult.InpMovePerRev / loadResult.Gearing;


                        loadResult.Backlash = gkLoad.Backlash;
                        loadResult.AccOutBacklash = gkLoad.Backlash;
                        loadResult.MaxTrqDur = gkLoad.MaxTrqDur;
                        loadResult.MaxSpdDur = gkLoad.MaxSpdDur;
                        break;
                    case MainType.Coupling:
                        Coupling cLoad = iLoad as Coupling;
                        loadResult.Active = true;

                        loadResult.Inertia = cLoad.Inertia;
                        loadResult.IdleTorque = cLoad.IdleTrq;
                        loadResult.Efficiency = cLoad.Eff / 100;

                        loadResult.Backlash = cLoad.Backlash;
                        loadResult.AccOutBacklash = cLoad.Backlash;
                        loadResult.MaxTrqDur = cLoad.MaxTrqDur;
                        loadResult.MaxSpdDur = cLoad.MaxSpdDur;
                        break;
                    case MainType.BallScrew:
                        BallScrew bsLoad = iLoad as BallScrew;
                        loadResult.Active = true;

                        loadResult.Inertia = bsLoad.Inertia;
                        loadResult.Angle = bsLoad.Angle;
                        loadResult.IdleTorque = bsLoad.IdleTrq;
                        loadResult.Efficiency = bsLoad.Eff / 100;
                        loadResult.OutMovePerRev = bsLoad.MovePerRev;
                        loadResult.OutMovePerRevUnitmm = true;

                        loadResult.Backlash = bsLoad.Backlash;
                        loadResult.AccOutBacklash = bsLoad.Backlash;
                        loadResult.OutBacklashUnitmm = true;
                        loadResult.MaxTrqDur = bsLoad.MaxTrqDur;
                        loadResult.MaxSpdDur = bsLoad.MaxSpdDur;
                        break;
                    case MainType.RackAndPinion:
                        RackAndPinion rpLoad = iLoad as RackAndPinion;
                        loadResult.Active = true;

                        loadResult.Inertia = rpLoad.Inertia;
                        loadResult.Angle = rpLoad.Angle;
                        loadResult.IdleTorque = rpLoad.IdleTrq;
                        loadResult.Efficiency = rpLoad.Eff / 100;
                        loadResult.OutMovePerRev = rpLoad.MovePerRev;
                        loadResult.OutMovePerRevUnitmm = true;

                        loadResult.Backlash = rpLoad.Backlash;
                        loadResult.AccOutBacklash = rpLoad.Backlash;
                        loadResult.OutBacklashUnitmm = true;
                        loadResult.MaxTrqDur = rpLoad.MaxTrqDur;
                        loadResult.MaxSpdDur = rpLoad.MaxSpdDur;
                        break;
                    case MainType.TurnTable:
                        TurnTable ttLoad = iLoad as TurnTable;
                        loadResult.Active = true;

                        loadResult.Inertia = ttLoad.Inertia;
                        loadResult.Angle = ttLoad.Angle;
                        loadResult.IdleTorque = ttLoad.IdleTrq;
                        loadResult.Efficiency = ttLoad.Eff / 100;
                        loadResult.OutMovePerRev = ttLoad.MovePerRev;
                        loadResult.OutMovePerRevUnitmm = true;

                        loadResult.Backlash = ttLoad.Backlash;
                        loadResult.AccOutBacklash = ttLoad.Backlash;
                        loadResult.OutBacklashUnitmm = true;
                        loadResult.MaxTrqDur = ttLoad.MaxTrqDur;
                        loadResult.MaxSpdDur = ttLoad.MaxSpdDur;
                        break;
                    case MainType.ToothedBelt:
                        ToothedBelt tbLoad = iLoad as ToothedBelt;
                        loadResult.Active = true;

                        // A belt's own AccOutGearing is 1, so the product formed below passes the
                        // gearing before it through unchanged.
                        loadResult.AccOutGearing = 1;
                        loadResult.Inertia = tbLoad.Inertia;
                        loadResult.Angle = tbLoad.Angle;
                        loadResult.IdleTorque = tbLoad.IdleTrq;
                        loadResult.Efficiency = tbLoad.Eff / 100;
                        loadResult.OutMovePerRev = tbLoad.MovePerRev;
                        loadResult.OutMovePerRevUnitmm = true;

                        loadResult.Backlash = tbLoad.Backlash;
                        loadResult.AccOutBacklash = tbLoad.Backlash;
                        loadResult.OutBacklashUnitmm = true;
                        loadResult.MaxTrqDur = tbLoad.MaxTrqDur;
                        loadResult.MaxSpdDur = tbLoad.MaxSpdDur;
                        break;
                    case MainType.Mass:
                        // Indexed by position, so the gating only follows a load while iLoads
                        // keeps the order and count of the previous run.
                        if (selectedLoads[loadKey] == true)
                        {
                            loadResult.Active = true;
                            LoadMass mLoad = iLoad as LoadMass;
                            loadResult.InpMovePerRevUnitmm = true;
                            loadResult.InpBacklashUnitmm = true;
                            loadResult.Mass = mLoad.Mass;
                        }
                        break;
                    case MainType.Force:
                        if (selectedLoads[loadKey] == true)
                        {
                            loadResult.Active = true;
                            LoadForce fLoad = iLoad as LoadForce;
                            loadResult.ThrustTorque = fLoad.Force;
                        }
                        break;
                    case MainType.Torque:
                        if (selectedLoads[loadKey] == true)
                        {
                            loadResult.Active = true;
                            LoadTorque tLoad = iLoad as LoadTorque;
                            loadResult.IdleTorque = tLoad.Torque;
                        }
                        break;
                    case MainType.Inertia:
                        if (selectedLoads[loadKey] == true)
                        {
                            loadResult.Active = true;
                            LoadInertia inertiaLoad = iLoad as LoadInertia;
                            loadResult.Inertia = inertiaLoad.Inertia;
                        }
                        break;
                }
                // Only rows after an active row are chained; actRow is the key of the most recent
                // active row above this one.
                if (foundActivatedLoad)
                {
                    loadResult.AccInpGearing = LoadResultsList[actRow].AccOutGearing;
                    // Gearing accumulates as a product: a gearbox of 5 followed by a belt gives
                    // the belt AccInpGearing 5 and AccOutGearing 1 * 5 = 5.
                    loadResult.AccOutGearing *= loadResult.AccInpGearing;


                    loadResult.AccInpBacklash = LoadResultsList[actRow].AccOutBacklash;
                    // Backlash from upstream is divided by this row's Gearing and added to this
                    // row's own backlash.
                    loadResult.AccOutBacklash += (LoadResultsList[actRow].AccOutBacklash/loadResult.Gearing );


                    // This row's input travel per revolution is scaled by the previous active
                    // row's output travel, and that result then scales the output.
                    loadResult.InpMovePerRev *= LoadResultsList[actRow].OutMovePerRev;
                    loadResult.OutMovePerRev *= loadResult.InpMovePerRev;
                    // An inclined element passes its non-zero angle on to the rows below it.
                    if (LoadResultsList[actRow].Angle != 0) { loadResult.Angle = LoadResultsList[actRow].Angle; }

                    if (iLoad.MainType == MainType.Mass)
                    {
                        // Reflected inertia is mass * (s / 2π) squared, with s = InpMovePerRev *
                        // AccOutGearing; mass 10 and s / 2π 0.01 give 0.001. A mass with no active
                        // row above it gets no inertia here.
                        loadResult.Inertia = loadResult.Mass * Math.Pow(loadResult.InpMovePerRev * loadResult.AccOutGearing / (2 * Math.PI), 2);
                        // Angle is in degrees and 9.81 is gravity. With mass 10, Angle 30 and s /
                        // 2π 0.01 the result is 10 * 0.5 * 9.81 * 0.01 ≈ 0.049.
                        loadResult.LiftTorque = loadResult.Mass * Math.Sin(loadResult.Angle * Math.PI / 180) * 9.81 * loadResult.InpMovePerRev * loadResult.AccOutGearing / (2 * Math.PI);
                    }
                    if (iLoad.MainType == MainType.Force)
                    {
                        // Force is turned into torque by the same travel-per-radian factor s / 2π
                        // used for mass.
                        loadResult.ThrustTorque = loadResult.ThrustTorque  * (loadResult.InpMovePerRev * loadResult.AccOutGearing ) / (2 * Math.PI);
                    }
                }

                if (loadResult.Active == true)
                {
                    foundActivatedLoad = true;
                    actRow = loadKey;
                    TotalLoadResults.AccInpGearing = loadResult.AccInpGearing;
                    TotalLoadResults.AccOutGearing = loadResult.AccOutGearing;
                    TotalLoadResults.AccInpBacklash = loadResult.AccInpBacklash;
                    TotalLoadResults.AccOutBacklash = loadResult.AccOutBacklash;
                    // After the loop the totals describe the last active row, and
                    // TotalLoadResults.InpMovePerRev becomes the divisor used in every speed and
                    // torque step below.
                    TotalLoadResults.InpMovePerRev = loadResult.OutMovePerRev;
                }
                LoadResultsList.Add(loadKey, loadResult);
            }
            // Calculate cumulative loadResults
            actRow = 0;
            // Runs from the last row up to row 0, so each active row receives everything below it
            // that has already been folded in.
            for (int row = LoadResultsList.Count - 1; !(row < 0); row--)
            {
                if (LoadResultsList[row].Active)
                {
                    // actRow stays 0 until an active row has been seen. Rows run downward, so a
                    // remembered row is above 0 whenever another row follows.
                    if (actRow > 0)
                    {
                        // Efficiency multiplies, and downstream inertia is divided by Gearing
                        // squared. With efficiencies 0.9 and 0.95 the row becomes 0.855. With
                        // downstream inertia 2.5 and Gearing 5 the row gains 0.1, and a downstream
                        // idle torque of 1 adds 1 / 5 / 0.855 ≈ 0.234.
                        LoadResultsList[row].Efficiency *= LoadResultsList[actRow].Efficiency;
                        LoadResultsList[row].Inertia += (LoadResultsList[actRow].Inertia / Math.Pow(LoadResultsList[row].Gearing, 2));
                        LoadResultsList[row].IdleTorque += (LoadResultsList[actRow].IdleTorque) / LoadResultsList[row].Gearing / LoadResultsList[row].Efficiency;
                        LoadResultsList[row].LiftTorque += (LoadResultsList[actRow].LiftTorque) / LoadResultsList[row].Gearing / LoadResultsList[row].Efficiency;
                        LoadResultsList[row].ThrustTorque += (LoadResultsList[actRow].ThrustTorque) / LoadResultsList[row].Gearing / LoadResultsList[row].Efficiency;
                    }
                    // remember active row for future reference
                    actRow = row;
                    // Overwritten by each active row in turn, so the totals end up holding the
                    // first active row, which carries the whole chain.
                    TotalLoadResults.Efficiency = LoadResultsList[row].Efficiency;
                    TotalLoadResults.Inertia = LoadResultsList[row].Inertia;
                    TotalLoadResults.IdleTorque = LoadResultsList[row].IdleTorque;
                    TotalLoadResults.LiftTorque = LoadResultsList[row].LiftTorque;
                    TotalLoadResults.ThrustTorque = LoadResultsList[row].ThrustTorque;
                    if (LoadResultsList[row].Angle != 0) { TotalLoadResults.Angle = LoadResultsList[row].Angle; }
                }
            }
            // calc sector/element results for each loadResult
            foreach (Sector sector in SectorsList)
            {
                // Runs for inactive rows too, and each field is overwritten by every later sector
                // of the same kind, so AccTorque, ConstTorque and DecTorque keep the last
                // accelerating, constant or decelerating sector's value.
                foreach (KeyValuePair<int, LoadResult> loadResultPair in LoadResultsList)
                {
                    LoadResult loadResult = loadResultPair.Value;

                    // Zero distance counts as positive, so AccTorque of a sector with no net
                    // travel still adds IdleTorque, whereas ConstTorque and DecTorque skip it.
                    bool isPos = (sector.Distance >= 0);

                    if (Math.Abs(sector.FinalSpeed) > Math.Abs(sector.InitialSpeed))
                    {
                        // The inertia term converts PeakAcc from travel into angular acceleration
                        // through 2π over the overall travel per revolution, this row's
                        // accumulated gearing and its efficiency.
                        loadResult.AccTorque = (loadResult.LiftTorque + loadResult.ThrustTorque + (loadResult.Inertia * (sector.PeakAcc * 2 * Math.PI) /
                                                    (TotalLoadResults.InpMovePerRev * loadResult.AccInpGearing * loadResult.Efficiency)));
                        if (isPos) { loadResult.AccTorque += loadResult.IdleTorque; }
                        else { loadResult.AccTorque -= loadResult.IdleTorque; }
                    }
                    if (sector.FinalSpeed == sector.InitialSpeed)
                    {
                        if (sector.Distance != 0)
                        {
                            if (isPos)
                            {
                                loadResult.ConstTorque = loadResult.LiftTorque + loadResult.IdleTorque + loadResult.ThrustTorque;
                            }
                            else
                            {
                                loadResult.ConstTorque = loadResult.LiftTorque - loadResult.IdleTorque + loadResult.ThrustTorque;
                            }
                        }
                    }
                    if (Math.Abs(sector.FinalSpeed) < Math.Abs(sector.InitialSpeed))
                    {
                        loadResult.DecTorque = loadResult.LiftTorque + loadResult.ThrustTorque + loadResult.Inertia * (sector.PeakAcc * 2 * Math.PI) /
                                                    (TotalLoadResults.InpMovePerRev * loadResult.AccInpGearing * loadResult.Efficiency);
                        if (sector.Distance != 0)
                        {
                            if (isPos) { loadResult.DecTorque += loadResult.IdleTorque; }
                            else { loadResult.DecTorque -= loadResult.IdleTorque; }
                        }
                    }
                }

                foreach (SectorElement sectorElement in sector.SectorElementsList)
                {
                    #region calc per sectorelement the torque and acceleration of the total loads

                    bool isPos = (sector.Distance >= 0);
                    // Same inertia conversion as for each load result, but using the chain totals
                    // and the sample's own acceleration instead of the sector peak.
                    sectorElement.Torque = TotalLoadResults.LiftTorque + TotalLoadResults.ThrustTorque + (TotalLoadResults.Inertia * (sectorElement.Acc * 2 * Math.PI) /
                                                    (TotalLoadResults.InpMovePerRev * TotalLoadResults.Efficiency));
                    if (sector.Distance != 0)
                    {
                        if (isPos)
                        { sectorElement.Torque += TotalLoadResults.IdleTorque; }
                        else { sectorElement.Torque -= TotalLoadResults.IdleTorque; }
                    }
                    // Torque opposing the direction of travel is counted as regenerated power:
                    // torque -2, Vel 10 and InpMovePerRev 1 give 20.
                    if ((isPos && sectorElement.Torque < 0) || (!isPos && sectorElement.Torque > 0))
                    { sectorElement.RegenerativePower = Math.Abs(sectorElement.Torque * (sectorElement.Vel / TotalLoadResults.InpMovePerRev)); }
                    else
                    { sectorElement.RegenerativePower = 0; }
                    #endregion
                    #region Motor selection per loadResults
                    foreach (KeyValuePair<int, LoadResult> loadResultPair in LoadResultsList)
                    {
                        LoadResult loadResult = loadResultPair.Value;
                        if (loadResult.Active == true)
                        {
                            // Durations of zero or less are clamped to 1 so the window lengths
                            // below are never zero or negative.
                            if (loadResult.MaxTrqDur <= 0) { loadResult.MaxTrqDur = 1; }
                            if (loadResult.MaxSpdDur <= 0) { loadResult.MaxSpdDur = 1; }

                            // Cycle length in samples: MaxTrqDur 2, TrqED 50 and Resolution 100
                            // give 2 / 0.5 * 100 = 400.
                            double trqSampleLength = (loadResult.MaxTrqDur / (loadResult.TrqED / 100)) * Settings.MainSettings.Resolution;
                            double spdSampleLength = (loadResult.MaxSpdDur / (loadResult.SpdED / 100)) * Settings.MainSettings.Resolution;

                            double torque = loadResult.LiftTorque + loadResult.ThrustTorque + (loadResult.Inertia * (sectorElement.Acc * 2 * Math.PI) /
                                                        (TotalLoadResults.InpMovePerRev * loadResult.AccInpGearing * loadResult.Efficiency));
                            if (sector.Distance != 0)
                            {
                                if (isPos) { torque += loadResult.IdleTorque; }
                                else { torque -= loadResult.IdleTorque; }
                            }
                            // Keeps the value with the largest magnitude together with its sign.
                            if (Math.Abs(torque) > Math.Abs(loadResult.PeakTrq)) { loadResult.PeakTrq = torque; }

                            // calc RMS Torque over the movement
                            double tempTrqD = Math.Pow(torque, 2);
                            // A queue and a running sum of squares form a sliding window, so each
                            // step costs one add and at most one subtraction.
                            loadResult.QueueRmsTrq.Enqueue(tempTrqD);
                            loadResult.RmsTrqSum += tempTrqD;

                            // The window holds MaxTrqDur * Resolution samples (200 in the example
                            // above). Its sum is divided by the longer cycle length of 400, so the
                            // RMS treats the rest of the cycle as zero torque, and the highest
                            // such value is kept.
                            if (loadResult.QueueRmsTrq.Count > (loadResult.MaxTrqDur * Settings.MainSettings.Resolution))
                            {
                                if (Math.Sqrt(loadResult.RmsTrqSum / (trqSampleLength)) > loadResult.RmsTrqED)
                                {
                                    loadResult.RmsTrqED = Math.Sqrt(loadResult.RmsTrqSum / (trqSampleLength));
                                }
                                loadResult.RmsTrqSum -= loadResult.QueueRmsTrq.Peek();
                                loadResult.QueueRmsTrq.Dequeue();
                            }

                            // spd RMS
                            double spdRpm = 60 * (sectorElement.Vel / (TotalLoadResults.InpMovePerRev * loadResult.AccInpGearing));
                            if (Math.Abs(spdRpm) > Math.Abs(loadResult.PeakSpd)) { loadResult.PeakSpd = spdRpm; }

                            double tempSpdD = Math.Pow(spdRpm, 2);
                            loadResult.QueueRmsSpd.Enqueue(tempSpdD);
                            loadResult.RmsSpdSum += tempSpdD;
                            // Unlike torque, the speed window's length is spdSampleLength itself,
                            // the same count used as the divisor.
                            if (loadResult.QueueRmsSpd.Count > spdSampleLength)
                            {
                                if (Math.Sqrt(loadResult.RmsSpdSum / (spdSampleLength)) > loadResult.RmsSpdED)
                                {
                                    loadResult.RmsSpdED = Math.Sqrt(loadResult.RmsSpdSum / (spdSampleLength));
                                }
                                loadResult.RmsSpdSum -= loadResult.QueueRmsSpd.Peek();
                                loadResult.QueueRmsSpd.Dequeue();
                            }
                            if ((isPos && torque < 0) || (!isPos && torque > 0))
                            {
                                // Each sample lasts 1 / Resolution, so power times that step adds
                                // the sample's share of energy.
                                loadResult.RegenEnergy += Math.Abs((torque * (sectorElement.Vel / (TotalLoadResults.InpMovePerRev * loadResult.AccInpGearing))) / Settings.MainSettings.Resolution);
                            }
                        }
                    }
                    #endregion
                }
            }
            // final calc'ing
            foreach (KeyValuePair<int, LoadResult> loadResultPair in LoadResultsList)
            {
                LoadResult loadResult = loadResultPair.Value;
                if (loadResult.Active == true)
                {
                    // A value still at 0 means the window never filled, and the RMS is then taken
                    // over all samples queued in this run.
                    if (loadResult.RmsTrqED == 0) { loadResult.RmsTrqED = Math.Sqrt(loadResult.RmsTrqSum / (loadResult.QueueRmsTrq.Count)); }
                    if (loadResult.RmsSpdED == 0) { loadResult.RmsSpdED = Math.Sqrt(loadResult.RmsSpdSum / (loadResult.QueueRmsSpd.Count)); }
                }
            }

            // Each active row overwrites the totals in turn, so they end up holding the
            // lowest-keyed active row.
            for (int loadnr = LoadResultsList.Count - 1; !(loadnr < 0); loadnr--)
            {
                if (LoadResultsList[loadnr].Active == true)
                {
                    TotalLoadResults.AccTorque = LoadResultsList[loadnr].AccTorque;
                    TotalLoadResults.ConstTorque = LoadResultsList[loadnr].ConstTorque;
                    TotalLoadResults.DecTorque = LoadResultsList[loadnr].DecTorque;
                    TotalLoadResults.PeakTrq = LoadResultsList[loadnr].PeakTrq;
                    TotalLoadResults.RmsTrqED = LoadResultsList[loadnr].RmsTrqED;
                    TotalLoadResults.RmsSpdED = LoadResultsList[loadnr].RmsSpdED;
                    TotalLoadResults.PeakSpd = LoadResultsList[loadnr].PeakSpd;
                }
            }
        }

        /// <summary>
        /// Motor step after CalcLoadResults: each sample's motor torque limit (MaxTrq up to
        /// FldWeakSpd, falling linearly to 0 at MaxSpd above it; no field weakening when FldWeakSpd
        /// is 0) and the motor's RMS torque, load torque plus rotor inertia times its acceleration.
        /// </summary>
        public void CalcMotorResults(Motor motor)
        {
            double sum = 0;
            int count = 0;
            foreach (Sector sector in SectorsList)
            {
                foreach (SectorElement sectorElement in sector.SectorElementsList)
                {
                    double spdRpm = Math.Abs(60 * sectorElement.Vel / TotalLoadResults.InpMovePerRev);
                    double limit = motor.MaxTrq;
                    // With MaxTrq 10, FldWeakSpd 3000 and MaxSpd 6000, a speed of 4500 rpm gives a
                    // limit of 10 * 1500 / 3000 = 5; above 6000 rpm Math.Max clamps the limit to
                    // 0.
                    if (motor.FldWeakSpd > 0 && spdRpm > motor.FldWeakSpd)
                    {
                        if (motor.MaxSpd > motor.FldWeakSpd)
                            limit = motor.MaxTrq * Math.Max(0, (motor.MaxSpd - spdRpm) / (motor.MaxSpd - motor.FldWeakSpd));
                        else
                            limit = 0;
                    }
                    sectorElement.MotorTorqueLimit = limit;

                    // Adds the torque needed to accelerate the motor's own inertia to the load
                    // torque CalcLoadResults stored in the sample.
                    double torque = sectorElement.Torque + motor.Inertia * 2 * Math.PI * sectorElement.Acc / TotalLoadResults.InpMovePerRev;
                    sum += torque * torque;
                    count++;
                }
            }
            // A plain RMS over every sample of the move, with no sliding window; with no samples
            // the result is 0.
            MotorResults.RmsTrqED = count > 0 ? Math.Sqrt(sum / count) : 0;
        }
        #endregion

        /// <summary>
        /// Returns new element objects, so changing them leaves the sectors' own lists untouched.
        /// </summary>
        public List<SectorElement> GetAllSectorElements()
        {
            List<SectorElement> mSectorElementsList = new List<SectorElement>();

            double mStartingDistance, curSectorNr;

            mStartingDistance = 0;
            // Counts elements rather than sectors and starts at 1, so each element gets its own
            // running number.
            curSectorNr = 1;

            foreach (Sector tSector in SectorsList)
            {
                foreach (SectorElement tSectorElement in tSector.SectorElementsList)
                {
                    // Shifts each position by the distance of all earlier sectors: with sectors of
                    // 5 and 3, a second-sector element at 1 becomes 6.
                    mSectorElementsList.Add(new SectorElement(curSectorNr, tSectorElement.Jerk, tSectorElement.Acc, tSectorElement.Vel, tSectorElement.Pos + mStartingDistance, tSectorElement.Torque, tSectorElement.MotorTorqueLimit, tSectorElement.RegenerativePower));
                    curSectorNr++;
                }
                // Uses the sector's signed Distance, so a sector moving backward pulls the
                // following sectors' offsets down.
                mStartingDistance += tSector.Distance;
            }
            return mSectorElementsList;
        }
    }
}
