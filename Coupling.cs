/*
 * Models a coupling as a load whose inertia can be derived from a hollow-cylinder geometry. Both
 * constructors subscribe to the geometry's PropertyChanged. While ManualInertiaCalc is set, each
 * geometry edit runs CalcInertia, which writes mass and inertia back into the geometry, copies the
 * inertia to Inertia and then raises RefreshPropertyGridEvent. The selection properties compare
 * before storing and stay silent while AutoSelect is true, so an automatic selection does not fire
 * one PropertyChanged per field.
 */
using System;
using System.ComponentModel;

namespace DockSample
{
    public class Coupling : GenericLoadComponent, ILoad
    {
        /// <summary>
        /// Raised with a null sender after each inertia recalculation; the argument object carries
        /// nothing, so listeners must re-read the properties themselves.
        /// </summary>
        public event EventHandler<RefreshPropertyGridEventArgs> RefreshPropertyGridEvent;
        /// <summary>
        /// Only wires the geometry handler; name, main type, interfaces and efficiency keep
        /// whatever the base classes give them.
        /// </summary>
        public Coupling()
        {
            _couplingGeometry.PropertyChanged += _geometry_PropertyChanged;
        }

        public Coupling(string name)
        {
            _name                           = name;
            _mainType                       = DockSample.MainType.Coupling;
            // Both mechanical ends start as smooth hollow bores, and efficiency starts at 100.
            _inpType                        = MechInterface.SmoothHollow;
            _outType                        = MechInterface.SmoothHollow;
            _eff                            = 100;
            _couplingGeometry.PropertyChanged += _geometry_PropertyChanged;
        }

        /// <summary>
        /// Runs on any geometry change, whichever property changed; without ManualInertiaCalc the
        /// stored Inertia is left untouched.
        /// </summary>
        void _geometry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(CouplingGeometry.ManualInertiaCalc)
                CalcInertia();
        }

        #region Properties

        [Description("Brand name displayed on component."), 
            Category("Component"), ReadOnly(false)]
        public CouplingBrand Brand
        {
            get
            {
                return _brand;
            }
            set
            {
                if (value != _brand)
                {
                    _brand                  = value;

                    // While AutoSelect is on, the value is still stored and only the notification
                    // is skipped, so listeners must refresh once selection finishes.
                    if (!AutoSelect)
                        OnPropertyChanged("Brand");
                }
            }
        }
        private CouplingBrand                           _brand;

        [Description("Coupling type."), 
            Category("Component"), ReadOnly(false)]
        public CouplingType SubType
        {
            get
            {
                return _subType;
            }
            set
            {
                if (value != _subType)
                {
                    _subType                = value;

                    if (!AutoSelect)
                        OnPropertyChanged("SubType");
                }
            }
        }
        private CouplingType                            _subType;

        /// <summary>
        /// Initialised at declaration so both constructors can subscribe to it before any setter
        /// runs.
        /// </summary>
        private Geometry _couplingGeometry = new Geometry();
        [ReadOnly(false), TypeConverter(typeof(ExpandableObjectConverter)), 
            Description("Geometry of rotating part."), Category("Main")]
        public Geometry CouplingGeometry
        {
            get
            {
                return _couplingGeometry;
            }
            set
            {
                if (value != _couplingGeometry)
                {
                    // The handler moves to the new geometry, so its edits recalculate.
                    _couplingGeometry.PropertyChanged -= _geometry_PropertyChanged;
                    _couplingGeometry       = value;
                    _couplingGeometry.PropertyChanged += _geometry_PropertyChanged;
                    // Assigning a new geometry does not itself recalculate inertia; that happens
                    // only on the next change the new geometry raises.
                    OnPropertyChanged("CouplingGeometry");
                }
            }
        }

        /// <summary>
        /// Treats the part as a hollow cylinder: volume is the outer cylinder minus the bore, mass
        /// is volume times density, and inertia about the axis is m(R²+r²)/2. Example in steel with
        /// 40 mm outer, 10 mm inner and 50 mm height: outer 6.283e-5 m³, bore 3.927e-6 m³, volume
        /// 5.890e-5 m³, mass 0.4595 kg stored as 0.459, inertia 0.4595 × (0.0004 + 0.000025) / 2 ≈
        /// 9.76e-5 kg·m².
        /// </summary>
        private void CalcInertia()
        {
            double densitet = 0;
            // Densities are in kg/m³; Steel and any unlisted value fall through to the default of
            // 7.8e3.
            switch (CouplingGeometry.Material)
            {
                case Material.Aluminum:
                    densitet                = 2.7e3;
                    break;
                case Material.Plastic:
                    densitet                = 1.5e3;
                    break;
                default:
                    densitet                = 7.8e3;
                    break;
            }

            // volume calculation
            double v_y                      = Math.PI * Math.Pow(CouplingGeometry.OuterDiameter / 2000, 2) 
                                                        * CouplingGeometry.CylinderHeight / 1000;
            // Dividing a diameter by 2000 gives a radius in metres from millimetres, and the
            // height is divided by 1000 likewise, so both volumes are in cubic metres.
            double v_i                      = Math.PI * Math.Pow(CouplingGeometry.InnerDiameter / 2000, 2) 
                                                        * CouplingGeometry.CylinderHeight / 1000;
            // Nothing orders the diameters: if the inner exceeds the outer, volume, mass and
            // inertia all come out negative.
            double vol                      = (v_y - v_i);

            // parts mass
            double mass                     = vol * densitet;

            // Only the stored mass is rounded to three decimals; the inertia below uses the
            // unrounded mass.
            CouplingGeometry.PartMass       = Math.Round(mass, 3);

            // parts inertia
            CouplingGeometry.PartInertia    = mass * 
                      (Math.Pow(CouplingGeometry.OuterDiameter / 2000, 2) 
                            + Math.Pow(CouplingGeometry.InnerDiameter / 2000, 2)) / 2;

            

            // set inertia
            Inertia                         = CouplingGeometry.PartInertia;
            // Raised last, so listeners see PartMass, PartInertia and Inertia already updated.
            RaiseRefreshPropertyGridEvent();
        }

        private void RaiseRefreshPropertyGridEvent()
        {
            if (RefreshPropertyGridEvent != null)
                RefreshPropertyGridEvent(null, new RefreshPropertyGridEventArgs());
        }

        [Description("Mechanical output type."), 
            Category("Mechanical output"), ReadOnly(false)]
        public MechInterface OutType
        {
            get
            {
                return _outType;
            }
            set
            {
                if (value != _outType)
                {
                    _outType = value;
                    if (!AutoSelect)
                        OnPropertyChanged("OutType");
                    
                }
            }
        }
        protected MechInterface _outType;

        /// <summary>
        /// Nothing keeps OutMinDia at or below OutMaxDia; each setter stores its value
        /// independently.
        /// </summary>
        [Description("Minimum output diameter in millimeters (mm)."), 
            Category("Mechanical output"), ReadOnly(false)]
        public double OutMinDia
        {
            get
            {
                return _outMinDia;
            }
            set
            {
                if (value != _outMinDia)
                {
                    _outMinDia              = value;

                    if (!AutoSelect)
                        OnPropertyChanged("OutMinDia");
                }
            }
        }
        protected double _outMinDia;

        [Description("Maximum output diameter in millimeters (mm)."), 
            Category("Mechanical output"), ReadOnly(false)]
        public double OutMaxDia
        {
            get
            {
                return _outMaxDia;
            }
            set
            {
                if (value != _outMaxDia)
                {
                    _outMaxDia              = value;

                    if (!AutoSelect)
                        OnPropertyChanged("OutMaxDia");
                }
            }
        }
        protected double _outMaxDia;

        [Description("Maximum radial force in newtons (N) on the mechanical output."), 
            Category("Mechanical output"), ReadOnly(false)]
        public double OutRadFrc
        {
            get
            {
                return _outRadFrc;
            }
            set
            {
                if (value != _outRadFrc)
                {
                    _outRadFrc              = value;

                    if (!AutoSelect)
                        OnPropertyChanged("OutRadFrc");
                }
            }
        }
        protected double _outRadFrc;

        [Description("Maximum axial force in newtons (N) on the mechanical output."), 
            Category("Mechanical output"), ReadOnly(false)]
        public double OutAxFrc
        {
            get
            {
                return _outAxFrc;
            }
            set
            {
                if (value != _outAxFrc)
                {
                    _outAxFrc              = value;

                    if (!AutoSelect)
                        OnPropertyChanged("OutAxFrc");
                }
            }
        }
        protected double _outAxFrc;

        #endregion
    }
}
