/*
 * Numbers each main category, from cables, drives and controllers through motors, couplings and
 * mechanics to Mass, Force, Torque and Inertia.
 */
namespace DockSample {
    /// <summary>
    /// • Enumeration of all main types
    /// </summary>
    public enum MainType {
        /// <summary>
        /// Undefined is 0 and the default; each later member is one more, so inserting or
        /// reordering members renumbers all that follow.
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

        Inertia,
    }
}
