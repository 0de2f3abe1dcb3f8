/*
 * Models a ball screw load whose mass and inertia can be derived from a hollow cylinder described
 * by a Geometry object. Both constructors subscribe to the geometry's PropertyChanged, and the
 * BallScrewGeometry setter moves that subscription to any new instance. While the geometry has
 * ManualInertiaCalc set, each geometry change recomputes PartMass and PartInertia. It then copies
 * the inertia into this component's Inertia and raises RefreshPropertyGridEvent so an open grid
 * redraws.
 */
using System;
using System.ComponentModel;

namespace DockSample
{
    /// <summary>
    /// Ball screw: a rotating screw whose mass and inertia come from BallScrewGeometry, moving its
    /// nut MovePerRev per revolution. Both constructors and the geometry setter wire recalculation
    /// on geometry changes.
    /// </summary>
    public class BallScrew : GenericLoadComponent, ILoad
    {
        private Geometry _ballScrewGeometry = new Geometry();

        protected string _brand;
        protected double _movePerRev;
        protected double _angle;

        public event EventHandler<RefreshPropertyGridEventArgs> RefreshPropertyGridEvent;

        /// <summary>
        /// Generic constructor.
        /// </summary>
        public BallScrew()
        {
            // The parameterless constructor leaves name, main type and brand at their defaults and
            // only makes the geometry subscription.
            _ballScrewGeometry.PropertyChanged
                += new PropertyChangedEventHandler(_geometry_PropertyChanged);
        }
        /// <summary>
        /// Constructor for the class with name.
        /// </summary>
        /// <param name="name">Name of component.</param>
        public BallScrew( string name )
        {
            // For named instances, Brand starts as Undefined rather than null.
            _name = name;
            _mainType = MainType.BallScrew;
            _brand = "Undefined";

            _ballScrewGeometry.PropertyChanged
                += new PropertyChangedEventHandler(_geometry_PropertyChanged);
        }
        /// <summary>
        /// Recalculates only when ManualInertiaCalc is set on the geometry.
        /// </summary>
        private void _geometry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BallScrewGeometry.ManualInertiaCalc) CalcInertia();
        }

        #region Brand

        [Category("Component")]
        [ReadOnly(false)]
        [Description("Brand name displayed on component.")]
        public string Brand
        {
            set
            {
                if (value != _brand)
                {
                    _brand = value;
                    OnPropertyChanged("Brand");
                }
            }
            get { return _brand; }
        }

        #endregion Brand

        #region MovePerRev

        [ReadOnly(false)]
        [Category("Main")]
        [Description("Lead: movement amount in meters (m) per screw revolution.")]
        public double MovePerRev
        {
            set
            {
                if (value != _movePerRev)
                {
                    _movePerRev = value;
                    OnPropertyChanged("MovePerRev");
                };
            }
            get { return _movePerRev; }
        }

        #endregion MovePerRev

        #region Angle

        [Category("Main")]
        [Description("Inclination between 0 and 90 degrees (°). 0 = Horizontal.")]
        public double Angle
        {
            set
            {
                if (value != _angle)
                {
                    // Clamping happens after the change check, e.g. 120 is stored as 90 and -5 as
                    // 0.
                    if (value > 90) value = 90;
                    if (value < 0) value = 0;

                    _angle = value;

                    OnPropertyChanged("Angle");
                };
            }
            get { return _angle; }
        }

        #endregion Angle

        #region BallScrewGeometry

        /// <summary>
        /// ExpandableObjectConverter lets the PropertyGrid expand the geometry's own properties in
        /// place under this entry.
        /// </summary>
        [Category("Main")]
        [ReadOnly(false)]
        [Description("Mechanical measurements of the screw.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Geometry BallScrewGeometry
        {
            set
            {
                if (value != _ballScrewGeometry)
                {
                    // The handler moves from the old instance to the new one, so edits to a
                    // replaced geometry no longer recalculate this screw. Removal works with a new
                    // delegate because delegates for the same method and target compare equal.
                    // Replacing the geometry does not recalculate by itself.
                    _ballScrewGeometry.PropertyChanged
                        -= new PropertyChangedEventHandler(_geometry_PropertyChanged);
                    _ballScrewGeometry = value;
                    _ballScrewGeometry.PropertyChanged
                        += new PropertyChangedEventHandler(_geometry_PropertyChanged);
                    OnPropertyChanged("BallScrewGeometry");
                }
            }
            get { return _ballScrewGeometry; }
        }

        #endregion BallScrewGeometry

        private void CalcInertia()
        {
            // Density in kg/m³; steel for any other material.
            double density = 0;
            switch (BallScrewGeometry.Material)
            {
                case Material.Aluminum:
                    density = 2700;
                    break;
                case Material.Plastic:
                    density = 1500;
                    break;
                default:
                    density = 7800;
                    break;
            }

            // Diameters and length in mm: /2000 gives the radius and /1000 the length in m.
            double outerVol = Math.PI * Math.Pow(BallScrewGeometry.OuterDiameter / 2000, 2)
                                       * BallScrewGeometry.CylinderHeight / 1000;
            double innerVol = Math.PI * Math.Pow(BallScrewGeometry.InnerDiameter / 2000, 2)
                                       * BallScrewGeometry.CylinderHeight / 1000;
            // Example: steel, outer 20 mm, inner 0, length 1000 mm gives radius 0.01 m, volume
            // π·0.0001·1 ≈ 3.1416e-4 m³ and mass ≈ 2.450 kg.
            double massShape = (outerVol - innerVol) * density;
            // Only the stored PartMass is rounded, and the inertia below uses the unrounded mass.
            BallScrewGeometry.PartMass = Math.Round(massShape, 3);

            // For a hollow cylinder about its axis, J = m·(ro² + ri²)/2, so the example above
            // gives 2.4504·0.0001/2 ≈ 1.225e-4 kg·m².
            BallScrewGeometry.PartInertia = massShape *
                (Math.Pow(BallScrewGeometry.OuterDiameter / 2000, 2)
                +  Math.Pow(BallScrewGeometry.InnerDiameter / 2000, 2))
                * 0.5d;
            // This overwrites whatever Inertia the component held, including a value typed in the
            // grid.
            this.Inertia = BallScrewGeometry.PartInertia;

            RaiseRefreshPropertyGridEvent();
        }

        private void RaiseRefreshPropertyGridEvent()
        {
            // The handler is copied to a local so one removed between the check and the call
            // cannot cause a null invocation. MainForm finds this event by name through
            // reflection, so it must keep this name and its public signature.
            EventHandler<RefreshPropertyGridEventArgs> handler = RefreshPropertyGridEvent;
            if (handler != null) handler(null, new RefreshPropertyGridEventArgs());
        }
    }
}
