/*
 * Declares an empty InfoGuyDialogue class with no fields or behaviour.
 */
namespace DecksAndDungeons.GamePlay.Information.InfoGuy
{
    class InfoGuyDialogue
    {
    }
}
