/*
 * Collects the enumerations shared by the components: main categories, mechanical interfaces,
 * per-kind types, families and brands, materials, profiles and option switches. Many begin with
 * Undefined, so a field left at its default reads as not chosen; the others default to their first
 * member instead, or, for TimeBase, to a value that no member has.
 */
namespace DockSample
{
    #region Enums

    public enum TimeBase
    {
        /// <summary>
        /// Unlike the rest, TimeBase members carry explicit values, powers of ten from 10^3 to
        /// 10^6, so casting to an integer yields these numbers rather than 0 to 3.
        /// </summary>
        MilliSecond = 1000,
        HundredMicroSeconds = 10000,
        TenMicroSeconds = 100000,
        MicroSecond = 1000000
    }

    public enum Condition
    {
        OnlyNew,
        NewAndCampaign,
        OnlyCampaign,
    }

    /// <summary>
    /// Main categories of components used when designing a drive system.
    /// Placed in IAccessory or ILoad.
    /// </summary>
    public enum MainType
    {
        /// <summary>
        /// Listed first, so a MainType field that nothing has set reads as Undefined.
        /// </summary>
        Undefined,
        EncoderCable,
        MotorCable,
        BrakeCable,
        Drive,
        BrakeResistor,
        EMCFilter,
        DCFilter,
        Battery,
        Safety,
        IOCard,
        IOCable,
        BusCable,
        Controller,
        ExtensionCard,
        ExtensionCable,
        ExtensionTerminal,
        BrakeUnit,
        Motor,
        Coupling,
        BallScrew,
        ToothedBelt,
        TurnTable,
        RackAndPinion,
        GearBox,
        Mass,
        Force,
        Torque,
        Inertia
    }

    /// <summary>
    /// Mechanical interface between componets.
    /// </summary>
    public enum MechInterface
    {
        Undefined,
        SmoothShaft,
        KeyedShaft,
        SmoothHollow,
        KeyedHollow,
        Flange
    }


    /// <summary>
    /// Determines if and how calculations of a component
    /// should be carried out.
    /// </summary>
    public enum MoveType
    {
        Undefined,
        PreDefined,
        UserDefined
    }

    // Drive
    public enum Brand
    {
        /// <summary>
        /// The only member, so every Brand value, including the default, is TORRAVIO.
        /// </summary>
        TORRAVIO,
    }

    public enum DriveUnitType
    {
        Undefined,
        ServoAmplifier,
    }

    // Motor enums
    public enum MotorType
    {
        Undefined,
        ServoMotor,
        DirectDrive
    }

    public enum MotorFamily
    {
        Undefined,
        FB,
        FC,
        FExA,
        FExD,
        FFxA,
        FFxD,
        KP,
        JP,
        SP
    }

    // Coupling enums
    public enum CouplingType
    {
        Undefined,
        Bellow
    }

    public enum CouplingBrand
    {
        Undefined,
        AluFlex
    }

    // Gearbox enums
    public enum GearBoxType
    {
        Undefined,
        PlanetaryStraight,
        PlanetaryRightAngle,
        WormGear
    }

    public enum GearBoxBrand
    {
        Undefined,
        Wittenstein
    }

    public enum GearBoxFamily
    {
        Undefined,
        CP,
        LP,
        SP
    }

    public enum UseGearBoxCriteria
    {
        /// <summary>
        /// First member, so an unset UseGearBoxCriteria reads as Always.
        /// </summary>
        Always,
        Auto
    }

    public enum Profile
    {
        Undefined,
        Triangular,
        Symmetric,
        Asymmetric
    }

    public enum Material
    {
        /// <summary>
        /// Steel is the zero value, so an unset Material is Steel; Coupling's inertia calculation
        /// also uses steel density for it.
        /// </summary>
        Steel,
        Aluminum,
        Plastic
    }

    public enum Criteria
    {
        Always,
        Never,
        Auto
    }

    public enum GeometryType
    {
        Cylinder,
        Sphere,
        Cone
    }

    public enum MoveRemoveEvent
    {
        Insert,
        MoveDown,
        MoveUp,
        Remove
    }

    #endregion
}
