namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// Display subjoystick texture along with it's visual rotation, does not impact console/PC hardware direction reading, for example texture direction indicates where the logic pos needs to be going, as opposed to where it's at right now not that it matters cause in motion it's on that way so you can see movement.
    /// </summary>
    public enum JoystickMovementPos
    { 
        /// <summary>
        /// The texture pose to show for a stick. It has no effect on how input is read.
        /// </summary>
        Centre,
        Centre_Up,
        Centre_Down,
        Centre_Left,
        Centre_Right,
        Left_Centre,
        Right_Centre,
        Up_Centre,
        Down_Centre,
        Hold,
        Blank,
        /// <summary>
        /// Count is a sentinel. New poses must go before it.
        /// </summary>
        Count,


    }
}
