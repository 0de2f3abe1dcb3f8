/*
 * Keeps one shared set of calculation and search preferences, reached through MainSettings, where
 * each instance property reads and writes a static backing field and carries Description, Category
 * and ReadOnly attributes for display in a property grid. Most setters just store the value. The
 * margin setters clamp it to 0..100, and MainTimeBase also sets Resolution. GearBoxBrandFilter
 * uses reflection on the ReadOnlyAttribute of GearBoxFamilyFilter to lock or unlock that property,
 * and for most brands it also resets the family.
 */
using System.ComponentModel;
using System.Reflection;

namespace DockSample
{
    #region Settings

    /// <summary>
    /// Singleton; the constructor is private and all values live in static fields, so every reader
    /// shares one set of settings.
    /// </summary>
    public sealed class Settings : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Static fields are initialized in the order written, so this instance is built before the
        /// fields below get their initial values. The empty constructor keeps that harmless, but a
        /// constructor that read those fields would see false, 0 and each enum's zero value.
        /// </summary>
        private static readonly Settings _mainSettings = new Settings();
        public static Settings MainSettings
        {
            get
            {
                return _mainSettings;
            }
        }

        private Settings()
        {
        }

        #region General

        /// <summary>
        /// Description and Category supply a PropertyGrid's help text and grouping. The
        /// ReadOnly(false) given on every property only has an effect at run time for
        /// GearBoxFamilyFilter, whose attribute instance the brand setter changes.
        /// </summary>
        [Description("Check mechanical fit on non auto selected components."), 
            Category("General"), ReadOnly(false)]
        public bool MechChkOnNonAutoSelCmp
        {
            get
            {
                return _mechChkOnNonAutoSelCmp;
            }
            set
            {
                // Unlike the margin setters, this one neither clamps nor raises PropertyChanged.
                _mechChkOnNonAutoSelCmp     = value;
            }
        }
        private static bool _mechChkOnNonAutoSelCmp     = false;

        [Description("Include condition code components in search?"), 
            Category("General"), ReadOnly(false)]
        public Condition ConditionFilter
        {
            get
            {
                return _conditionFilter;
            }
            set
            {
                _conditionFilter            = value;
            }
        }
        private static Condition _conditionFilter       = Condition.OnlyNew;

        /// <summary>
        /// Samples per second. It is hidden from the grid and kept in step with MainTimeBase.
        /// </summary>
        [Browsable(false)]
        public int Resolution
        {
            get
            {
                return _resolution;
            }
            set
            {
                // A direct write here does not update MainTimeBase. Only the MainTimeBase setter
                // moves the two together, so after this assignment the pair can disagree.
                _resolution                 = value;
            }
        }
        /// <summary>
        /// Starts matched to the default of _mainTimeBase below, by casting the same MilliSecond
        /// member that the switch uses.
        /// </summary>
        private static int _resolution                  = (int)TimeBase.MilliSecond;

        /// <summary>
        /// Shown under the Units category even though it sits in the General region. Resolution has
        /// no grid entry, so this is the only way the sample rate is edited from the grid.
        /// </summary>
        [Description("Sample rate for calculation of load curves. " +
                "A low sample rate may cause data loss and incorrent results. " +
                "A high sample rate will degrade the performance of the system " +
                "and may cause out of memory alarms."), 
            Category("Units"), ReadOnly(false)]
        public TimeBase MainTimeBase
        {
            get
            {
                return _mainTimeBase;
            }
            set
            {
                _mainTimeBase               = value;

                // Each TimeBase value is its own sample rate. For example, HundredMicroSeconds =
                // 10000 gives a Resolution of 10000. A value outside the four cases leaves
                // Resolution unchanged.
                switch (_mainTimeBase)
                {
                    // Every case casts the value it matched, so for these four the switch gives
                    // the same result as _resolution = (int)value. It differs only in ignoring
                    // other values.
                    case TimeBase.MilliSecond:
                        _resolution =  (int)TimeBase.MilliSecond;
                        break;
                    case TimeBase.HundredMicroSeconds:
                        _resolution =  (int)TimeBase.HundredMicroSeconds;
                        break;
                    case TimeBase.TenMicroSeconds:
                        _resolution =  (int)TimeBase.TenMicroSeconds;
                        break;
                    case TimeBase.MicroSecond:
                        _resolution =  (int)TimeBase.MicroSecond;
                        break;
                }
            }
        }
        private static TimeBase _mainTimeBase   = TimeBase.MilliSecond;

        #endregion

        #region Calculation margins

        [Description("Smallest allowed speed margin in 0 - 100 percent " +
                     "when auto selecting a component."), 
            Category("CalculationMargins"), ReadOnly(false)]
        public int SpeedMargin
        {
            get
            {
                return _speedMargin;
            }
            set
            {
                // Out-of-range input is clamped to 0..100 rather than rejected.
                if (value > 100)
                    value                   = 100;

                // Both bounds are checked in turn: 150 becomes 100, -5 becomes 0 and 42 is kept.
                // The same clamp is repeated in the three setters below.
                if (value < 0)
                    value                   = 0;

                _speedMargin                = value;
            }
        }
        /// <summary>
        /// Starts at 0 because no initializer is given.
        /// </summary>
        private static int _speedMargin;

        /// <summary>
        /// Same 0..100 clamp as SpeedMargin, so assigning 120 stores 100. The default is 15.
        /// </summary>
        [Description("Smallest allowed torque margin in 0 - 100 percent " +
                     "when auto selecting a component."), 
            Category("CalculationMargins"), ReadOnly(false)]
        public int TorqueMargin
        {
            get
            {
                return _torqueMargin;
            }
            set
            {
                if (value > 100)
                    value                   = 100;

                if (value < 0)
                    value                   = 0;

                _torqueMargin                = value;
            }
        }
        private static int _torqueMargin                 = 15;

        /// <summary>
        /// The description makes this an upper limit rather than a smallest margin, yet it is
        /// clamped the same way to 0..100 and starts at 70.
        /// </summary>
        [Description("Highest allowed lifting torque at standstill " +
                     "(for vertical applications) in 0 - 100 percent " +
                     "when auto selecting a component."), 
            Category("CalculationMargins"), ReadOnly(false)]
        public int AllowedLiftTorque
        {
            get
            {
                return _allowedLiftTorque;
            }
            set
            {
                if (value > 100)
                    value                   = 100;

                if (value < 0)
                    value                   = 0;

                _allowedLiftTorque          = value;
            }
        }
        private static int _allowedLiftTorque           = 70;

        [Description("Smallest allowed inertia ratio margin in 0 - 100 percent " +
                     "when auto selecting a motor."), 
            Category("CalculationMargins"), ReadOnly(false)]
        public int InertiaMargin
        {
            get
            {
                return _inertiaMargin;
            }
            set
            {
                if (value > 100)
                    value                   = 100;

                if (value < 0)
                    value                   = 0;

                // Clamped like the other margins. Unlike SpeedMargin, its zero default is written
                // out.
                _inertiaMargin                = value;
            }
        }
        private static int _inertiaMargin                 = 0;

        #endregion

        #region Motor preferences

        [Description("Use motor with brake. Always, Never, Auto (program decides)."),
            Category("MotorPreferences"), ReadOnly(false)]
        public Criteria UseBrakedMotor
        {
            get
            {
                return _useBrakedMotor;
            }
            set
            {
                _useBrakedMotor             = value;
            }
        }
        private static Criteria _useBrakedMotor         = Criteria.Auto;

        [Description("Search motors of this family."), 
            Category("MotorPreferences"), ReadOnly(false)]
        public MotorFamily MotorFamilyFilter
        {
            get
            {
                return _motorFamilyFilter;
            }
            set
            {
                _motorFamilyFilter          = value;
            }
        }
        private static MotorFamily _motorFamilyFilter   = MotorFamily.Undefined;

        #endregion 

        #region GearBox Preferences
        
        /// <summary>
        /// Uses UseGearBoxCriteria rather than Criteria, whose description for braked motors also
        /// lists Never.
        /// </summary>
        [Description("Use gearbox. Always, Auto (program decides)."), 
            Category("GearBoxPreferences"), ReadOnly(false)]
        public UseGearBoxCriteria UseGearBox
        {
            get
            {
                return _useGearBox;
            }
            set
            {
                _useGearBox = value;
            }
        }
        private static UseGearBoxCriteria _useGearBox   = UseGearBoxCriteria.Auto;

        [Description("Search gearboxes with this brand."), 
            Category("GearBoxPreferences"), ReadOnly(false)]
        public GearBoxBrand GearBoxBrandFilter
        {
            get
            {
                return _gearBoxBrandFilter;
            }
            set
            {
                // The brand is stored first. Everything after this only changes how
                // GearBoxFamilyFilter is presented and, for brands other than Wittenstein, its
                // value.
                _gearBoxBrandFilter = value;

                // This reaches into ReadOnlyAttribute through reflection and flips its private
                // isReadOnly field. TypeDescriptor returns shared attribute instances, so the
                // change affects every grid that shows this property.
                PropertyDescriptor propertyDescriptor = 
                    TypeDescriptor.GetProperties(GetType())["GearBoxFamilyFilter"];

                // The descriptor is found by a name given as text. If GearBoxFamilyFilter is
                // renamed, the lookup gives null and reading Attributes here throws a
                // NullReferenceException.
                ReadOnlyAttribute ro = (ReadOnlyAttribute)propertyDescriptor.Attributes
                                    [typeof(ReadOnlyAttribute)];
                // ReadOnlyFlag.Field supplies the FieldInfo that SetValue writes through. Both
                // branches below use this same attribute instance.
                FieldInfo fi = ReadOnlyFlag.Field(ro);
                // The family filter can only be edited for Wittenstein. For any other brand the
                // family is reset to Undefined first and then locked.
                if (value == GearBoxBrand.Wittenstein)
                    fi.SetValue(ro, false);
                else
                {
                    // The flag only binds editors that honour ReadOnlyAttribute, such as a
                    // property grid. The GearBoxFamilyFilter setter has no check, so code can
                    // still assign any family while another brand is selected.
                    GearBoxFamilyFilter     = GearBoxFamily.Undefined;
                    // Example: switching from Wittenstein to another brand and back again leaves
                    // the family at Undefined but editable again. LP is not restored.
                    fi.SetValue(ro, true);
                }
            }
        }
        /// <summary>
        /// The static initializer bypasses the setter, so the reflection code above does not run at
        /// startup; the family stays editable and defaults to LP.
        /// </summary>
        private static GearBoxBrand _gearBoxBrandFilter = GearBoxBrand.Wittenstein;

        [Description("Search gearboxes of this type."), 
            Category("GearBoxPreferences"), ReadOnly(false)]
        public GearBoxType GearBoxTypeFilter
        {
            get
            {
                return _gearBoxTypeFilter;
            }
            set
            {
                _gearBoxTypeFilter = value;
            }
        }
        private static GearBoxType _gearBoxTypeFilter   = GearBoxType.PlanetaryStraight;

        [Description("Search gearboxes of this family."), 
            Category("GearBoxPreferences"), ReadOnly(false)]
        public GearBoxFamily GearBoxFamilyFilter
        {
            get
            {
                return _gearBoxFamilyFilter;
            }
            set
            {
                _gearBoxFamilyFilter = value;
            }
        }
        private static GearBoxFamily _gearBoxFamilyFilter = GearBoxFamily.LP;

        #endregion
    }
    #endregion
}
