/*
 * Holds the user-editable data of a gearbox component: brand, subtype, gearing and the
 * output-shaft limits (type, diameter range, radial and axial force). Every setter stores a new
 * value only when it differs from the current one. It then reports the change through
 * OnPropertyChanged unless AutoSelect is true, so values assigned while AutoSelect is on are kept
 * without any notification. The Description and Category attributes group the properties for
 * display in a property grid.
 */
using System;
using System.ComponentModel;

namespace DockSample
{
    ///<summary>Gearbox</summary>
    public class GearBox : GenericLoadComponent, ILoad
    {
        /// <summary>
        /// Brand and subtype start as Undefined, and the double fields other than _gearing start at
        /// 0.
        /// </summary>
        private GearBoxBrand _brand = GearBoxBrand.Undefined;
        private GearBoxType _subType = GearBoxType.Undefined;        
        protected MechInterface _outType;
        protected double _outMinDia;
        protected double _outMaxDia;
        protected double _outRadFrc;
        protected double _outAxFrc;
        /// <summary>
        /// Gearing starts at 1 rather than the default 0 that the other numeric fields get.
        /// </summary>
        protected double _gearing = 1;

        /// <summary>
        /// Sets Name, then tags the object as MainType.GearBox; both constructors set _mainType, so
        /// a gearbox carries that tag however it is created.
        /// </summary>
        public GearBox(string name)
        {
            this.Name = name;
            _mainType = MainType.GearBox;
        }

        /// <summary>
        /// Leaves Name at whatever the base class gives it.
        /// </summary>
        public GearBox()
        {
            _mainType = MainType.GearBox;
        }
        /// <summary>
        /// Type adapted to the motor
        /// </summary>
        [DescriptionAttribute("Mechanical output type."), CategoryAttribute("Mechanical output"), ReadOnly(false)]
        public MechInterface OutType
        {
            get
            {
                return _outType;
            }
            set
            {
                // Skipping equal values means assigning the current value raises no notification.
                if (value != _outType)
                {
                    _outType = value;
                    // While AutoSelect is true the field still changes but no property name is
                    // reported, so automatic selection can set many values without one
                    // notification per property; every setter in this class uses the same guard.
                    if (!AutoSelect)
                        OnPropertyChanged("OutType");
                }
            }
        }

        /// <summary>
        /// Minimum dimension of the output shaft 
        /// </summary>
        [DescriptionAttribute("Minimum output diameter in millimeters (mm)."), CategoryAttribute("Mechanical output"), ReadOnly(false)]
        public double OutMinDia
        {
            get
            {
                return _outMinDia;
            }
            set
            {
                // With double, NaN never equals itself, so assigning NaN always stores and
                // notifies even if the field already holds NaN.
                if (value != _outMinDia)
                {
                    _outMinDia = value;
                    if (!AutoSelect)
                        OnPropertyChanged("OutMinDia");
                }
            }
        }

        /// <summary>
        /// Maximum dimension of the output shaft
        /// </summary>
        [DescriptionAttribute("Maximum output diameter in millimeters (mm)."), CategoryAttribute("Mechanical output"), ReadOnly(false)]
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
                    _outMaxDia = value;
                    if (!AutoSelect)
                        OnPropertyChanged("OutMaxDia");
                }
            }
        }

        /// <summary>
        /// Radial force on the output shaft
        /// </summary>
        [DescriptionAttribute("Maximum radial force in newtons (N) on the mechanical output."), CategoryAttribute("Mechanical output"), ReadOnly(false)]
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
                    _outRadFrc = value;
                    if (!AutoSelect)
                        OnPropertyChanged("OutRadFrc");
                }
            }
        }

        /// <summary>
        /// Axial force on the mechanical output
        /// </summary>
        [DescriptionAttribute("Maximum axial force in newtons (N) on the mechanical output."), CategoryAttribute("Mechanical output"), ReadOnly(false)]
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
                    _outAxFrc = value;
                    if (!AutoSelect)
                        OnPropertyChanged("OutAxFrc");
                }
            }
        }


        /// <summary>
        /// Brand and SubType sit in the Component category, apart from the Mechanical output group.
        /// </summary>
        [DescriptionAttribute("Brand name displayed on component."), CategoryAttribute("Component"), ReadOnly(false)]
        public GearBoxBrand Brand
        {
            get
            {
                return _brand;
            }
            set
            {
                if (value != _brand)
                {
                    _brand = value;
                    if (!AutoSelect)
                        OnPropertyChanged("Brand");
                }
            }
        }

        [DescriptionAttribute("Gearbox type."), CategoryAttribute("Component"), ReadOnly(false)]
        public GearBoxType SubType
        {
            get
            {
                return _subType;
            }
            set
            {
                if (value != _subType)
                {
                    _subType = value;
                    if (!AutoSelect)
                        OnPropertyChanged("SubType");
                }
            }
        }
        /// <summary>
        /// gearing
        /// </summary>
        [DescriptionAttribute("Total gearing (no unit)."), CategoryAttribute("Main"), ReadOnly(false), Editor(typeof(UIGearingEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double Gearing
        {
            get
            {
                return _gearing;
            }
            set
            {
                // Any double is accepted, including 0 or negative values, so the range of the
                // gearing is not enforced by this setter.
                if (value != _gearing)
                {
                    _gearing = value;
                    if (!AutoSelect)
                        OnPropertyChanged("Gearing");
                }
            }
        }
    }
}
