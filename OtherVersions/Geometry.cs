/*
 * Holds a part's outer and inner diameters, height, material, mass and inertia as values a
 * property grid can edit, grouped under Main. Each setter ignores a value equal to the current
 * one. ManualInertiaCalc raises PropertyChanged on every real change. The dimension and material
 * setters raise it only while ManualInertiaCalc is true. PartMass and PartInertia never raise it.
 */
using System.ComponentModel;
namespace DockSample
{
    public class Geometry : NotifyPropertyChangedBase
    {
        private bool _manualInertiaCalc;
        private double _outerDiameter;
        private double _innerDiameter;
        private double _cylinderHeight;
        /// <summary>
        /// Defaults to steel, so a new instance has a material before any assignment.
        /// </summary>
        private Material _material = DockSample.Material.Steel;
        private double _partMass;
        private double _partInertia;

        [Category("Main"), ReadOnly(false), Description("Calculate inertia manually without using geometry values?.")]
        public bool ManualInertiaCalc { get { return _manualInertiaCalc; } set { if (value != _manualInertiaCalc) { _manualInertiaCalc = value; OnPropertyChanged("ManualInertiaCalc"); } } }
        [Category("Main"), ReadOnly(false), Description("Outer diameter in millimeters (mm).")]
        public double OuterDiameter { get { return _outerDiameter; } set { if (value != _outerDiameter) { _outerDiameter = value; if (_manualInertiaCalc) OnPropertyChanged("OuterDiameter"); } } }
        [Category("Main"), ReadOnly(false), Description("Inner diameter in millimeters (mm).")]
        public double InnerDiameter { get { return _innerDiameter; } set { if (value != _innerDiameter) { _innerDiameter = value; if (_manualInertiaCalc) OnPropertyChanged("InnerDiameter"); } } }
        [Category("Main"), ReadOnly(false), Description("Cylinder height (or length/widht) in millimeters (mm).")]
        public double CylinderHeight { get { return _cylinderHeight; } set { if (value != _cylinderHeight) { _cylinderHeight = value; if (_manualInertiaCalc) OnPropertyChanged("CylinderHeight"); } } }
        [Category("Main"), ReadOnly(false), Description("Type of material. Defines density.")]
        public Material Material { get { return _material; } set { if (value != _material) { _material = value; if (_manualInertiaCalc) OnPropertyChanged("Material"); } } }
        /// <summary>
        /// Shown read-only in the grid; the setter stores without notifying listeners.
        /// </summary>
        [Category("Main"), ReadOnly(true), Description("Part mass in kilograms (kg).")]
        public double PartMass { get { return _partMass; } set { if (value != _partMass) _partMass = value; } }
        [Category("Main"), ReadOnly(true), Description("Part inertia (kg•m²).")]
        public double PartInertia { get { return _partInertia; } set { if (value != _partInertia) _partInertia = value; } }
    }
}
