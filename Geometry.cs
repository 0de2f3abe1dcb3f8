/*
 * Holds a part's cylinder dimensions, material, and a computed mass and inertia as properties,
 * with System.ComponentModel attributes that describe them for a property editor. Each setter
 * ignores a value equal to the stored one. ManualInertiaCalc always calls OnPropertyChanged on a
 * real change. The diameters, height and material call it only while that flag is true. PartMass
 * and PartInertia never call it.
 */
using System.ComponentModel;

namespace DockSample
{
public class Geometry : NotifyPropertyChangedBase
{
/// <summary>
/// Gates change notification for the four geometry inputs; it starts false, so those inputs update
/// silently until it is set.
/// </summary>
private bool _manualInertiaCalc = false;
private double _outerDiameter = 0.0;
private double _innerDiameter = 0.0;
private double _cylinderHeight = 0.0;
private double _partMass = 0.0;
private double _partInertia = 0.0;
private Material _material = Material.Steel;

public Geometry()
{ }

[ReadOnlyAttribute(false), DescriptionAttribute("Calculate inertia manually without using geometry values?."), CategoryAttribute("Main")]
public bool ManualInertiaCalc
{
    get { return _manualInertiaCalc; }
    set 
    {
        // The equality check means assigning the current value again calls nothing, so listeners
        // hear only real changes.
        if (value == _manualInertiaCalc) return;
        _manualInertiaCalc = value;
        OnPropertyChanged("ManualInertiaCalc");
    }
}

[ReadOnlyAttribute(false), DescriptionAttribute("Outer diameter in millimeters (mm)."), CategoryAttribute("Main")]
public double OuterDiameter
{
    get { return _outerDiameter; }
    set
    {
        if (value == _outerDiameter) return;
        _outerDiameter = value;
        // With ManualInertiaCalc false, for example, setting 50.0 stores the value but no
        // notification follows.
        if(_manualInertiaCalc) OnPropertyChanged("OuterDiameter");
    }
}

[ReadOnlyAttribute(false), DescriptionAttribute("Inner diameter in millimeters (mm)."), CategoryAttribute("Main")]
public double InnerDiameter
{
    get { return _innerDiameter; }
    set
    {
        if (value == _innerDiameter) return;
        _innerDiameter = value;
        if (_manualInertiaCalc) OnPropertyChanged("InnerDiameter");
    }
}

[ReadOnlyAttribute(false), DescriptionAttribute("Cylinder height (or length/widht) in millimeters (mm)."), CategoryAttribute("Main")]
public double CylinderHeight
{
    get { return _cylinderHeight; }
    set
    {
        if (value == _cylinderHeight) return;
        _cylinderHeight = value;
        if (_manualInertiaCalc) OnPropertyChanged("CylinderHeight");
    }
}

[ReadOnlyAttribute(false), DescriptionAttribute("Type of material. Defines density."), CategoryAttribute("Main")]
public Material Material
{
    get { return _material; }
    set 
    {
        if (value == _material) return;
        _material = value;
        if (_manualInertiaCalc) OnPropertyChanged("Material");
    }
}

/// <summary>
/// ReadOnly(true) applies only to property display; code can still assign through the public
/// setter, which stores without notifying.
/// </summary>
[ReadOnlyAttribute(true), DescriptionAttribute("Part mass in kilograms (kg)."), CategoryAttribute("Main")]
public double PartMass
{
    get { return _partMass; }
    set
    {
        if (value == _partMass) return;
        _partMass = value;
    }
}

[ReadOnlyAttribute(true), DescriptionAttribute("Part inertia (kg•m²)."), CategoryAttribute("Main")]
public double PartInertia
{
    get { return _partInertia; }
    set
    {
        if (value == _partInertia) return;
        _partInertia = value;
    }
}
}
}
