/*
 * Internal enum of string identifiers; Count equals the eleven IDs before it.
 */
namespace TRC_Helper.TextDB
{
    enum StringID
    {
        ControllerDisconnectHeading,
        ControllerDisconnectBody,
        QuitGame,
        Yes,
        No,
        AccountConflict,
        OK,
        Update,
        Cancel,
        SaveVersion_Info,
        SaveVersionIssue,
        Count,
    }
}
