/*
 * Models an inertia load whose total inertia is either entered directly or computed from the
 * geometry of a rotating hollow cylinder. The load listens to its geometry's change notifications.
 * When the geometry's ManualInertiaCalc flag is set, each geometry change recomputes mass and
 * inertia, writes both back into the geometry, updates Inertia and raises an event asking
 * listeners to refresh the property grid.
 */
using System;

namespace DockSample {
    public class LoadInertia : DetachableLoad {
        public event EventHandler<RefreshPropertyGridEventArgs> RefreshPropertyGridEvent;

        public LoadInertia(string name) {
            _name = name;
            _mainType = MainType.Inertia;
            // The field initializer has already created the geometry, so subscribing here makes
            // edits to it trigger recalculation.
            _inertiaGeometry.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_inertiaGeometry_PropertyChanged);
        }

        void _inertiaGeometry_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // With the flag off, geometry edits leave Inertia untouched.
            if (InertiaGeometry.ManualInertiaCalc) CalcInertia();
        }

        private double _inertia;
        private Geometry _inertiaGeometry = new Geometry();

        [System.ComponentModel.Category("Main"),
        System.ComponentModel.ReadOnly(false),
        System.ComponentModel.Description("Total inertia (kgm2)."),
        System.ComponentModel.Editor(typeof(UIInertiaEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double Inertia {
            get { return _inertia; }
            set {
                if (value != _inertia) {
                    _inertia = value;
                    OnPropertyChanged("Inertia");
                }
            }
        }

        [System.ComponentModel.Category("Main"),
        System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        System.ComponentModel.ReadOnly(false),
        System.ComponentModel.Description("Geometry of rotating part.")]
        public Geometry InertiaGeometry {
            get { return _inertiaGeometry; }
            set {
                // Reference comparison: a distinct but equal Geometry still counts as a change.
                // The handler moves to the new geometry, so its edits recalculate.
                if (value != _inertiaGeometry) {
                    _inertiaGeometry.PropertyChanged -= _inertiaGeometry_PropertyChanged;
                    _inertiaGeometry = value;
                    _inertiaGeometry.PropertyChanged += _inertiaGeometry_PropertyChanged;
                    OnPropertyChanged("InertiaGeometry");
                }
            }
        }

        private void CalcInertia() {
            double dens = 0;
            // Steel density is the fallback for any material other than aluminum or plastic.
            switch (InertiaGeometry.Material) {
                case Material.Aluminum:
                    dens = 2700;//kg/m3
                    break;
                case Material.Plastic:
                    dens = 1500;//kg/m3
                    break;
                default: //steel
                    dens = 7800;//kg/m3
                    break;
            }

            // Dividing a diameter by 2000 halves it and scales it by 1000, so radiusO holds the
            // squared outer radius in m² when diameters are in millimetres.
            double radiusO = System.Math.Pow(InertiaGeometry.OuterDiameter / 2000, 2);
            double radiusI = System.Math.Pow(InertiaGeometry.InnerDiameter / 2000, 2);

            double cylVolO = Math.PI * radiusO * InertiaGeometry.CylinderHeight / 1000;
            double cylVolI = Math.PI * radiusI * InertiaGeometry.CylinderHeight / 1000;
            double cylVol = cylVolO - cylVolI;
            // Example: steel, outer 100, inner 0, height 1000 gives r² 0.0025, a volume of about
            // 0.00785 m³ and a mass of about 61.26 kg.
            double m = cylVol * dens;  // [kg]

            InertiaGeometry.PartMass = Math.Round(m, 3);
            // Hollow-cylinder formula J = m(ro² + ri²)/2, using the unrounded mass; the example
            // gives about 0.0766 kgm².
            double J = m * (radiusO + radiusI) * 0.5;  // [kgm2]
            InertiaGeometry.PartInertia = J;
            Inertia = InertiaGeometry.PartInertia;  // [kgm2]

            RaiseRefreshPropertyGridEvent();
        }

        #region Events

        private void RaiseRefreshPropertyGridEvent() {
            EventHandler<RefreshPropertyGridEventArgs> h = RefreshPropertyGridEvent;
            // Copying to a local first keeps the null check valid if a handler unsubscribes
            // meanwhile; sender is passed as null.
            if (h != null) h(null, new RefreshPropertyGridEventArgs());
        }
        #endregion
    }
}
