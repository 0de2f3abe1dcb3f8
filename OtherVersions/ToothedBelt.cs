/*
 * Models a toothed-belt drive as a load component whose settings are edited in a property grid and
 * whose two wheels' mass and moment of inertia can be worked out from their geometry. Each wheel's
 * Geometry raises PropertyChanged. The handlers are subscribed in both constructors and moved to
 * the new object when a geometry is replaced, and they recompute inertia only while that wheel's
 * ManualInertiaCalc is set. CalcInertia writes mass and inertia back into both geometries, sums
 * them into the inherited Inertia, then raises RefreshPropertyGridEvent so the grid can show the
 * derived values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Relies on the base class for _name, _mainType, AutoSelect, Inertia and OnPropertyChanged,
    /// none of which are declared here.
    /// </summary>
    public class ToothedBelt : GenericLoadComponent, ILoad
    {
        protected MechInterface _outType;
        protected double _outMinDia;
        protected double _outMaxDia;
        protected double _outRadFrc;
        protected double _outAxFrc;
        protected string _brand;
        protected double _movePerRev;
        protected double _angle;

        /// <summary>
        /// Raised with a null sender at the end of every CalcInertia run, after Inertia has been
        /// updated.
        /// </summary>
        public event EventHandler<RefreshPropertyGridEventArgs> RefreshPropertyGridEvent;

        /// <summary>
        /// Created inline so that both constructors can subscribe to a non-null geometry before any
        /// setter runs.
        /// </summary>
        private Geometry _driveWheelGeometry = new Geometry();
        private Geometry _loadWheelGeometry = new Geometry();


        // Parameterless constructor needed for serialization.
        public ToothedBelt()
        {
            // Name and brand stay unset here; only the geometry handlers are wired.
            _driveWheelGeometry.PropertyChanged += new PropertyChangedEventHandler(_driveWheelGeometry_PropertyChanged);
            _loadWheelGeometry.PropertyChanged += new PropertyChangedEventHandler(_loadWheelGeometry_PropertyChanged);
        }


        public ToothedBelt(string name)
        {
            _name = name;
            _mainType = MainType.ToothedBelt;
            // A named component starts with the brand "Undefined" rather than null.
            _brand = "Undefined";
            _driveWheelGeometry.PropertyChanged += new PropertyChangedEventHandler(_driveWheelGeometry_PropertyChanged);
            _loadWheelGeometry.PropertyChanged += new PropertyChangedEventHandler(_loadWheelGeometry_PropertyChanged);
        }


        void _driveWheelGeometry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reads the current DriveWheelGeometry rather than the sender. The setter rewires the
            // handler, so they are the same object. A change to either wheel recomputes both
            // wheels.
            if (DriveWheelGeometry.ManualInertiaCalc) CalcInertia();
        }

        void _loadWheelGeometry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (LoadWheelGeometry.ManualInertiaCalc) CalcInertia();
        }

        [Category("Mechanical output"), ReadOnly(false)]
        [Description("Mechanical output type.")]
        public MechInterface OutType
        {
            get { return _outType; }
            // The field is always stored, but no notification is sent while AutoSelect is true.
            // The same pattern is used by the other output properties.
            set { if (value != _outType) { _outType = value; if (!AutoSelect) OnPropertyChanged("OutType"); } }
        }

        [Category("Mechanical output"), ReadOnly(false)]
        [Description("Minimum output diameter in millimeters (mm).")]
        public double OutMinDia
        {
            get { return _outMinDia; }
            set { if (value != _outMinDia) { _outMinDia = value; if (!AutoSelect) OnPropertyChanged("OutMinDia"); } }
        }

        [Category("Mechanical output"), ReadOnly(false)]
        [Description("Maximum output diameter in millimeters (mm).")]
        public double OutMaxDia
        {
            get { return _outMaxDia; }
            set { if (value != _outMaxDia) { _outMaxDia = value; if (!AutoSelect) OnPropertyChanged("OutMaxDia"); } }
        }

        [Category("Mechanical output"), ReadOnly(false)]
        [Description("Maximum radial force in newtons (N) on the mechanical output.")]
        public double OutRadFrc
        {
            get { return _outRadFrc; }
            set { if (value != _outRadFrc) { _outRadFrc = value; if (!AutoSelect) OnPropertyChanged("OutRadFrc"); } }
        }

        [Category("Mechanical output"), ReadOnly(false)]
        [Description("Maximum axial force in newtons (N) on the mechanical output.")]
        public double OutAxFrc
        {
            get { return _outAxFrc; }
            set { if (value != _outAxFrc) { _outAxFrc = value; if (!AutoSelect) OnPropertyChanged("OutAxFrc"); } }
        }

        [Category("Component"), ReadOnly(false)]
        [Description("Brand name displayed on component.")]
        public string Brand
        {
            get { return _brand; }
            // Unlike the output properties, Brand and MovePerRev notify regardless of AutoSelect.
            set { if (value != _brand) { _brand = value; OnPropertyChanged("Brand"); } }
        }

        [Category("Main"), ReadOnly(false)]
        [Description("Movement amount in meters (m) per motor revolution.")]
        public double MovePerRev
        {
            get { return _movePerRev; }
            set { if (value != _movePerRev) { _movePerRev = value; OnPropertyChanged("MovePerRev"); } }
        }

        [Category("Main")]
        [Description("Inclination between 90 and -90 degrees (°). 0 = Horizontal.")]
        public double Angle
        {
            get { return _angle; }
            // The equality test runs before clamping, so 120 becomes 90. If _angle is already 90,
            // setting 120 still raises a notification even though the stored value does not
            // change.
            set { if (value != _angle) { if (value > 90) value = 90; if (value < -90) value = -90; _angle = value; OnPropertyChanged("Angle"); } }
        }

        [Category("Main"), ReadOnly(false)]
        [Description("Geometry of rotating part.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Geometry DriveWheelGeometry
        {
            get { return _driveWheelGeometry; }
            // Unsubscribes from the outgoing geometry before subscribing to the new one, so edits
            // to a detached geometry no longer trigger recalculation here.
            set { if (value != _driveWheelGeometry) { _driveWheelGeometry.PropertyChanged -= _driveWheelGeometry_PropertyChanged; _driveWheelGeometry = value; _driveWheelGeometry.PropertyChanged += _driveWheelGeometry_PropertyChanged; OnPropertyChanged("DriveWheelGeometry"); } }
        }

        [Category("Main"), ReadOnly(false)]
        [Description("Geometry of rotating part.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Geometry LoadWheelGeometry
        {
            get { return _loadWheelGeometry; }
            set { if (value != _loadWheelGeometry) { _loadWheelGeometry.PropertyChanged -= _loadWheelGeometry_PropertyChanged; _loadWheelGeometry = value; _loadWheelGeometry.PropertyChanged += _loadWheelGeometry_PropertyChanged; OnPropertyChanged("LoadWheelGeometry"); } }
        }

        void CalcInertia()
        {
            // Densities are in kg/m³. Any material other than aluminum or plastic falls through to
            // the steel value.
            double driveWheelDensity = 0.0, loadWheelDensity = 0.0;

            switch (DriveWheelGeometry.Material)
            {
                case Material.Aluminum:
                    driveWheelDensity = 2700.0;	// Aluminum density in kg/m³
                    break;

                case Material.Plastic:
                    driveWheelDensity = 1500.0;	// Plastic (ABS) density in kg/m³
                    break;

                default:
                    driveWheelDensity = 7800.0;	// Steel density in kg/m³
                    break;
            }

            switch (LoadWheelGeometry.Material)
            {
                case Material.Aluminum:
                    loadWheelDensity = 2700.0;	// Aluminum density in kg/m³
                    break;

                case Material.Plastic:
                    loadWheelDensity = 1500.0;	// Plastic (ABS) density in kg/m³
                    break;

                default:
                    loadWheelDensity = 7800.0;	// Steel density in kg/m³
                    break;
            }

            // Calculate drive wheel:
            double CylinderVolumeW1 = Math.PI * Math.Pow((DriveWheelGeometry.OuterDiameter / 2000.0), 2.0) * DriveWheelGeometry.CylinderHeight / 1000.0;
            // Millimetre diameters are divided by 2000 to get a radius in metres, and millimetre
            // height by 1000. For outer 100, inner 20 and height 10 the solid volume is about
            // 7.854e-5 m³, the bore about 3.14e-6 m³, and the ring about 7.54e-5 m³.
            double CylinderVolumeW2 = Math.PI * Math.Pow((DriveWheelGeometry.InnerDiameter / 2000.0), 2.0) * DriveWheelGeometry.CylinderHeight / 1000.0;
            double WheelVolume = CylinderVolumeW1 - CylinderVolumeW2;
            // With steel the mass is about 0.588 kg. The next line applies the hollow-cylinder
            // formula m(ro²+ri²)/2, giving 0.588·(0.0025+0.0001)/2 ≈ 7.6e-4 kg·m².
            DriveWheelGeometry.PartMass = WheelVolume * driveWheelDensity;

            // Calc. drive wheel MoI:
            DriveWheelGeometry.PartInertia = DriveWheelGeometry.PartMass * (Math.Pow(DriveWheelGeometry.OuterDiameter / 2000.0, 2) + Math.Pow(DriveWheelGeometry.InnerDiameter / 2000.0, 2)) * 0.5;

            // Calculate load wheel:
            double CylinderVolumeC1 = Math.PI * Math.Pow((LoadWheelGeometry.OuterDiameter / 2000.0), 2.0) * LoadWheelGeometry.CylinderHeight / 1000.0;
            double CylinderVolumeC2 = Math.PI * Math.Pow((LoadWheelGeometry.InnerDiameter / 2000.0), 2.0) * LoadWheelGeometry.CylinderHeight / 1000.0;
            // The load wheel uses the same hollow-cylinder volume, with its own geometry and
            // density.
            double CoreVolume = CylinderVolumeC1 - CylinderVolumeC2;
            // Mass in kg feeds the load wheel's inertia on the following line in the same way as
            // the drive wheel.
            LoadWheelGeometry.PartMass = CoreVolume * loadWheelDensity;

            // Calc. load wheel MoI:
            LoadWheelGeometry.PartInertia = LoadWheelGeometry.PartMass * (Math.Pow(LoadWheelGeometry.OuterDiameter / 2000.0, 2) + Math.Pow(LoadWheelGeometry.InnerDiameter / 2000.0, 2)) * 0.5;

            // Sum part MoI to generic inertia property:
            Inertia = DriveWheelGeometry.PartInertia + LoadWheelGeometry.PartInertia;

            // Raised last so listeners read mass, part inertia and total Inertia that have already
            // been updated.
            RaiseRefreshPropertyGridEvent();
        }


        void RaiseRefreshPropertyGridEvent()
        {
            // Copies the delegate into a local so that an unsubscribe between the null check and
            // the call cannot leave it null.
            EventHandler<RefreshPropertyGridEventArgs> handler = RefreshPropertyGridEvent;
            if (handler != null)
                handler(null, new RefreshPropertyGridEventArgs());
        }

    }
}
