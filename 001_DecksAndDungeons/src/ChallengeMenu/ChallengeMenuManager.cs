/*
 * Declares a challenge menu manager whose constructor, update and draw methods all have empty
 * bodies.
 */
using DecksAndDungeons.PlayerDir.BP;
using DecksAndDungeons.PVPMainMenu;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.ChallengeMenu
{
    class ChallengeMenuManager
    {
        public ChallengeMenuManager()
        {
        }
        public void UpdateChallengeMenuManager()
        {
        }
        public void DrawChallengeMenuManager()
        {
        }
    }
}
