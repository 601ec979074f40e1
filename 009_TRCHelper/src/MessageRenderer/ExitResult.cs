/*
 * Lists exit results; Count is 2, and None, after it, is 3.
 */
namespace TRC_Helper.MessageRenderer
{
    public enum ExitResult
    { 
        Resume,
        Quit,
        Count,
        None
    }
}
