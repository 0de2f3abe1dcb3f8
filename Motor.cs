/*
 * Motor is a rotating component whose settings are edited in a property grid, together with a
 * file-name editor that a grid can open as a modal dialog. Each Motor setter stores a value and
 * raises OnPropertyChanged only when the value differs. Most setters stay silent while AutoSelect
 * is on, so automatic selection can fill many fields without a notification for each.
 * SetOrResetReadOnlyAttributes locks or unlocks every property to match AutoSelect, then reapplies
 * a fixed set of exceptions. Both it and SetAutoSelectTrue work by writing, through reflection,
 * the flag inside each property's ReadOnlyAttribute, so the grid's editable state changes at
 * runtime.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.IO;

namespace DockSample
{
    /// <summary>
    /// Gets _mainType and _oldName from GenericRotatingComponent; the constructor and the Name
    /// setter write them.
    /// </summary>
    public class Motor : GenericRotatingComponent
    {
        private string _name;
        /// <summary>
        /// Backs AutoSelect. While true, the setters from InertiaRatio to OutAxFrc still store
        /// their values but skip OnPropertyChanged.
        /// </summary>
        private bool _autoSelect;
        protected MechInterface _outType;
        protected double _outMinDia;
        protected double _outMaxDia;
        protected double _outRadFrc;
        protected double _outAxFrc;
        private MotorType _subType;
        private double _inertiaRatio;
        private double _resolution;
        private double _fldWeakSpd;
      
        private bool _braked;
        private double _drivePrice;

        /// <summary>
        /// The defaults are a display name of "Motor" and the inherited _mainType set to
        /// MainType.Motor.
        /// </summary>
        public Motor()
        {
            _name = "Motor";
            _mainType = MainType.Motor;
        }

        /// <summary>
        /// Despite its name, this never changes _autoSelect. It only marks the AutoSelect property
        /// as read-only, by setting the flag of that property's ReadOnlyAttribute to true.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)] public void SetAutoSelectTrue()
        {

            //Make a property readonly at runtime
            PropertyDescriptor descriptor =
                TypeDescriptor.GetProperties(this.GetType())["AutoSelect"];
            ReadOnlyAttribute attribute =
                (ReadOnlyAttribute)descriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo fieldToChange =
                ReadOnlyFlag.Field(attribute);
            // Reflection is needed because ReadOnlyAttribute.IsReadOnly has only a getter.
            fieldToChange.SetValue(attribute, true);
        }
        /// <summary>
        /// Reads the lock state from the motor argument, not from this instance. The order of steps
        /// matters: the blanket pass over all properties runs first, and the exceptions after it
        /// override that pass.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public void SetOrResetReadOnlyAttributes(Motor motor)
        {
            

            // Example: with AutoSelect true, every property is locked, then AutoSelect itself is
            // reopened. With it false, everything opens except Name, Campaign, Sold, MainType,
            // NomSpd and NomTrq.
            bool makeReadOnly = motor.AutoSelect;

            foreach (PropertyDescriptor desc in TypeDescriptor.GetProperties(motor))
            {
                //setting the new value to the "ReadOnlyAttribute" field of all properties
                ReadOnlyAttribute attribute = (ReadOnlyAttribute)desc.Attributes[typeof(ReadOnlyAttribute)];
                // Relies on the attribute's private flag field, which ReadOnlyFlag finds under
                // .NET Framework and Mono.
                System.Reflection.FieldInfo field = ReadOnlyFlag.Field(attribute);
                // The same value goes to every property, whatever its declared [ReadOnly] setting.
                field.SetValue(attribute, makeReadOnly);
            }
          

            //exceptions
            //make the Name not editable
            PropertyDescriptor nameDescriptor = TypeDescriptor.GetProperties(motor.GetType())["Name"];
            // Each exception looks up a property by its string name. If a name no longer matches a
            // property, the indexer returns null and the next line throws NullReferenceException.
            ReadOnlyAttribute nameAttribute = (ReadOnlyAttribute)nameDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo nameField = ReadOnlyFlag.Field(nameAttribute);
            nameField.SetValue(nameAttribute, true);

            //Make the autoselect editable
            PropertyDescriptor autoSelectDescriptor = TypeDescriptor.GetProperties(motor.GetType())["AutoSelect"];
            ReadOnlyAttribute autoSelectAttribute = (ReadOnlyAttribute)autoSelectDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo autoSelectField = ReadOnlyFlag.Field(autoSelectAttribute);
            // AutoSelect has to stay editable in every case. Otherwise, switching it on would lock
            // the user out of switching it off.
            autoSelectField.SetValue(autoSelectAttribute, false);

            //Make the Campaign Not editable            
            PropertyDescriptor campaignDescriptor = TypeDescriptor.GetProperties(motor.GetType())["Campaign"];
            // Campaign, Sold, MainType, NomSpd and NomTrq are not declared here, so these lookups
            // depend on properties that the base class exposes.
            ReadOnlyAttribute campaignAttribute = (ReadOnlyAttribute)campaignDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo campaignField = ReadOnlyFlag.Field(campaignAttribute);
            campaignField.SetValue(campaignAttribute, true);
            //Make the Sold Not editable

            PropertyDescriptor soldDescriptor = TypeDescriptor.GetProperties(motor.GetType())["Sold"];
            ReadOnlyAttribute soldAttribute = (ReadOnlyAttribute)soldDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo soldField = ReadOnlyFlag.Field(soldAttribute);
            soldField.SetValue(soldAttribute, true);

            //Make MainType Not editable           
            PropertyDescriptor mainTypeDescriptor = TypeDescriptor.GetProperties(motor.GetType())["MainType"];
            ReadOnlyAttribute mainTypeAttribute = (ReadOnlyAttribute)mainTypeDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo mainTypeField = ReadOnlyFlag.Field(mainTypeAttribute);
            mainTypeField.SetValue(mainTypeAttribute, true);
           
            //Make NomSpd Not editable
            PropertyDescriptor nomSpdDescriptor = TypeDescriptor.GetProperties(motor.GetType())["NomSpd"];
            ReadOnlyAttribute nomSpdAttribute = (ReadOnlyAttribute)nomSpdDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo nomSpdField = ReadOnlyFlag.Field(nomSpdAttribute);
            // NomSpd and NomTrq stay locked even when AutoSelect is off.
            nomSpdField.SetValue(nomSpdAttribute, true);


            //Make NomTrq Not editable
            PropertyDescriptor nomTrqDescriptor = TypeDescriptor.GetProperties(motor.GetType())["NomTrq"];
            ReadOnlyAttribute nomTrqAttribute = (ReadOnlyAttribute)nomTrqDescriptor.Attributes[typeof(ReadOnlyAttribute)];
            System.Reflection.FieldInfo nomTrqField = ReadOnlyFlag.Field(nomTrqAttribute);
            nomTrqField.SetValue(nomTrqAttribute, true);
        
    }


        /// <summary>
        /// The declared [ReadOnly(true)] is overwritten by the blanket pass, and the exception in
        /// SetOrResetReadOnlyAttributes then restores it.
        /// </summary>
        [Description("The identifying name of this component.")]
        [Category("Application")]
        [ReadOnly(true)]
        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    // The previous name is saved in the inherited _oldName before it is replaced.
                    // Unlike the other setters, this one notifies whatever AutoSelect is.
                    _oldName = _name;
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// RefreshProperties.All makes the grid re-query every property after a change, so
        /// read-only flags changed elsewhere show up.
        /// </summary>
        [ReadOnly(false)]
        [Category("Application")]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Set whether this component is automatically selected by the application or manually by the the user.")]
        public bool AutoSelect
        {
            get { return _autoSelect; }
            set
            {               
                // There is no equality check, so every assignment raises AutoSelect, even one that
                // repeats the current value.
                _autoSelect= value;
                OnPropertyChanged("AutoSelect");

            }
        }
        [ReadOnly(false)]
        [Description("Recommended highest load to motor inertia ratio (no unit).")]
        [Category("Main")]
        public double InertiaRatio
        {
            get { return _inertiaRatio; }
            set
            {
                // A double compared with != means NaN never equals itself. Assigning NaN twice
                // therefore stores it and notifies both times.
                if (value != _inertiaRatio)
                {
                    _inertiaRatio = value;
                    // With AutoSelect on, the value is kept but no change is announced. A later
                    // listener sees it only by reading the property.
                    if (!AutoSelect)
                    OnPropertyChanged("InertiaRatio");
                }
            }
        }
        [Category("Precision")]
        [Description("Number of encoder output pulses per motor revolution (no unit).")]
        [ReadOnly(false)]
        public double Resolution
        {
            get { return _resolution; }
            set
            {
                if (value != _resolution)
                {
                    _resolution = value;
                    if (!AutoSelect)
                    OnPropertyChanged("Resolution");
                }
            }
        }
        /// <summary>
        /// Follows the same store-then-conditionally-notify pattern as InertiaRatio.
        /// </summary>
        [Description("Maximum speed at nominal torque (rpm). The torque is assumed to decrease linear with increasing speed.")]
        [Category("Main")]
        [ReadOnly(false)]
        public double FldWeakSpd
        {
            get { return _fldWeakSpd; }
            set
            {
                if (value != _fldWeakSpd)
                {
                    _fldWeakSpd = value;
                    if (!AutoSelect)
                    OnPropertyChanged("FldWeakSpd");
                }
            }
        }
        [Description("The motor is fitted with a mechanical brake.")]
        [Category("Main")]
        [ReadOnly(false)]
        public bool Braked
        {
            get { return _braked; }
            set
            {
                // Assigning the current brake state does nothing.
                if (value != _braked)
                {
                    _braked = value;
                    if (!AutoSelect)
                    OnPropertyChanged("Braked");
                }
            }
        }
        [ReadOnly(false)]
        [Category("Component")]
        [Description("Typical list price of compatible servo drive")]
        public double DrivePrice
        {
            get { return _drivePrice; }
            set
            {
                if (value != _drivePrice)
                {
                    _drivePrice = value;
                    // The drive price updates silently while automatic selection is on.
                    if (!AutoSelect)
                    OnPropertyChanged("DrivePrice");
                }
            }
        }
        [Category("Component")]
        [ReadOnly(false)]
        [Description("Component sub type.")]
        public MotorType SubType
        {
            get { return _subType; }
            set
            {
                // MotorType values are compared with !=, so only a different sub type notifies.
                if (value != _subType)
                {
                    _subType = value;
                    if (!AutoSelect)
                    OnPropertyChanged("SubType");
                }
            }
        }
        [Description("Mechanical output type.")]
        [Category("Mechanical output")]
        [ReadOnly(false)]
        public MechInterface OutType
        {
            get { return _outType; }
            set
            {
                // Whether two MechInterface values count as equal depends on how that type defines
                // !=.
                if (value != _outType)
                {
                    _outType = value;
                    if (!AutoSelect)
                    OnPropertyChanged("OutType");
                }
            }
        }
        /// <summary>
        /// Stored independently of OutMaxDia. Any ordering between the two diameters is left to
        /// whoever sets them.
        /// </summary>
        [Description("Minimum output diameter in millimeters (mm).")]
        [ReadOnly(false)]
        [Category("Mechanical output")]
        public double OutMinDia
        {
            get { return _outMinDia; }
            set
            {
                if (value != _outMinDia)
                {
                    _outMinDia = value;
                    if (!AutoSelect)
                    OnPropertyChanged("OutMinDia");
                }
            }
        }
        [ReadOnly(false)]
        [Category("Mechanical output")]
        [Description("Maximum output diameter in millimeters (mm).")]
        public double OutMaxDia
        {
            get { return _outMaxDia; }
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
        /// OutRadFrc and OutAxFrc follow the same pattern, each raising its own property name.
        /// </summary>
        [Description("Maximum radial force in newtons (N) on the mechanical output.")]
        [ReadOnly(false)]
        [Category("Mechanical output")]
        public double OutRadFrc
        {
            get { return _outRadFrc; }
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
        [ReadOnly(false)]
        [Description("Maximum axial force in newtons (N) on the mechanical output.")]
        [Category("Mechanical output")]
        public double OutAxFrc
        {
            get { return _outAxFrc; }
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
     
}

    /// <summary>
    /// A grid shows this editor as an ellipsis button. Picking a file replaces the value with the
    /// chosen path.
    /// </summary>
    class FilteredFileNameEditor : UITypeEditor
    {
        /// <summary>
        /// One dialog is created per editor instance and reused, so its settings persist from one
        /// edit to the next.
        /// </summary>
        OpenFileDialog ofd = new OpenFileDialog();
        [ReadOnly(false)]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal tells the grid to open a dialog instead of a drop-down.
            return UITypeEditorEditStyle.Modal;
        }
        [ReadOnly(false)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The current value must be non-null, because ToString() is called on it to preselect
            // the file name.
            ofd.FileName = value.ToString();
            // Filter entries come in label|pattern pairs. The first pair, text files, is the one
            // selected when the dialog opens.
            ofd.Filter = "Text File|*.txt|All Files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                return ofd.FileName;
            }
            // On Cancel or close, the base UITypeEditor returns the incoming value unchanged, so
            // the property keeps its old path.
            return base.EditValue(context, provider, value);
        }
    }
}
