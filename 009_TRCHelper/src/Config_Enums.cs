/*
 * Declares button animation modes and button styles; ButtonStyle.Count equals its four styles.
 */
namespace TRC_Helper
{
    public enum AnimationForrButtons
    {
        ForwardsLoop,
        PingPong,
        BackwardsLoop
    }

    public enum ButtonStyle
    {
        Simple,
        Large_FlatShaded,
        SuperLarge,
        SimpleNonPixel,
        Count


    }
}
