/*
 * Models a turntable load with brand, travel per motor revolution, a clamped inclination angle and
 * a Geometry describing its rotating part. The turntable listens to that geometry's change events.
 * When one fires while ManualInertiaCalc is set, it computes mass and inertia of a hollow
 * cylinder, writes them into the geometry and into Inertia, then raises RefreshPropertyGridEvent
 * so a grid can redisplay them.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace DockSample
{
    public class TurnTable : GenericLoadComponent, ILoad
    {
        protected string _brand;
        protected double _movePerRev;
        protected double _angle;

        public event EventHandler<RefreshPropertyGridEventArgs> RefreshPropertyGridEvent;

        private Geometry _turnTableGeometry = new Geometry();

        /// <summary>
        /// Leaves the name, type and brand unset.
        /// </summary>
        public TurnTable()
        {
            _turnTableGeometry.PropertyChanged += _geometry_PropertyChanged;
        }

        public TurnTable(string name)
        {
            _name = name;
            _mainType = MainType.TurnTable;
            _brand = "Undefined";

            _turnTableGeometry.PropertyChanged += _geometry_PropertyChanged;
        }

        /// <summary>
        /// Recalculation depends on ManualInertiaCalc at the moment of each geometry change; with
        /// it cleared, Inertia keeps its last value.
        /// </summary>
        void _geometry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (TurnTableGeometry.ManualInertiaCalc)
                CalcInertia();
        }
        [ReadOnly(false), Category("Component"), Description("Brand name displayed on component.")]
        public String Brand
        {
            get { return _brand; }
            set
            {
                if (value != _brand)
                {
                    _brand = value;
                    OnPropertyChanged("Brand");
                }
            }
        }

        [ReadOnly(false), Description("Movement amount in meters (m) per motor revolution."), Category("Main")]
        public double MovePerRev
        {
            get { return _movePerRev; }
            set
            {
                if (value != _movePerRev)
                {
                    _movePerRev = value;
                    OnPropertyChanged("MovePerRev");
                }
            }
        }

        [Category("Main"), Description("Inclination between 0 and 90 degrees (°). 0 = Horizontal.")]
        public double Angle
        {
            get { return _angle; }
            set
            {
                if (value != _angle)
                {
                    // Clamping comes after the inequality check, so assigning 120 while the angle
                    // is 90 stores 90 again and still raises Angle.
                    if (value > 90)
                        value = 90;
                    if (value < 0)
                        value = 0;
                    _angle = value;
                    OnPropertyChanged("Angle");
                }
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter)), Category("Main"), ReadOnly(false),
         Description("Mechanical measurements of rotating part.")]
        public Geometry TurnTableGeometry
        {
            get { return _turnTableGeometry; }
            set
            {
                // Reference comparison, so assigning the same Geometry instance raises no
                // notification. The handler moves to the new geometry.
                if (value != _turnTableGeometry)
                {
                    // Unsubscribing from the old geometry stops it from triggering recalculation
                    // on this turntable once replaced.
                    _turnTableGeometry.PropertyChanged -= _geometry_PropertyChanged;
                    _turnTableGeometry = value;
                    _turnTableGeometry.PropertyChanged += _geometry_PropertyChanged;
                    OnPropertyChanged("TurnTableGeometry");
                }
            }
        }

        private void CalcInertia()
        {
            double material_density = 0;

            // Aluminum and plastic have their own densities in kg/m³; any other material value
            // uses 7800 kg/m³.
            switch (TurnTableGeometry.Material)
            {
                case Material.Aluminum:
                    material_density = 2700;
                    break;
                case Material.Plastic:
                    material_density = 1500;
                    break;
                default:
                    material_density = 7800;
                    break;
            }

            //input dimensions in mm convert to m
            //determine cylindrical volume converted to m³
            double cylinder_volume = (Math.PI * Math.Pow((TurnTableGeometry.OuterDiameter / 2000.0), 2) * TurnTableGeometry.CylinderHeight / 1000.0);
            //determine inner core cylindrical volume converted to m³
            double cylinder_hole_volume = (Math.PI * Math.Pow((TurnTableGeometry.InnerDiameter / 2000.0), 2) * TurnTableGeometry.CylinderHeight / 1000.0);
            // Hollow cylinder volume is the outer cylinder minus the bore of the same height. For
            // example, outer 200 mm, inner 100 mm and height 50 mm give 0.0015708 − 0.0003927 =
            // 0.0011781 m³, which is about 3.181 kg in aluminum.
            double part_volume = (cylinder_volume - cylinder_hole_volume);

            //determine part mass
            double part_mass = part_volume * material_density;

            // Only the stored mass is rounded to three decimals. The inertia ½·m·(R²+r²) uses the
            // unrounded mass, so the example gives 3.181 × 0.0125 × 0.5 ≈ 0.01988 kg m².
            TurnTableGeometry.PartMass = Math.Round(part_mass,3);
            //inertia
            TurnTableGeometry.PartInertia = part_mass * ((Math.Pow(TurnTableGeometry.OuterDiameter / 2000.0, 2)) + (Math.Pow(TurnTableGeometry.InnerDiameter / 2000.0, 2))) * 0.5; // in kg m²

            // Copies the result to the inherited Inertia so the load carries the geometry-derived
            // value.
            Inertia = TurnTableGeometry.PartInertia;

            this.RaiseRefreshPropertyGridEvent();
        }

        private void RaiseRefreshPropertyGridEvent()
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // subscriber list; the sender passed is null, not this turntable.
            var handler = RefreshPropertyGridEvent;
            if (handler != null)
                handler(null, new RefreshPropertyGridEventArgs());
        }
    }
}
