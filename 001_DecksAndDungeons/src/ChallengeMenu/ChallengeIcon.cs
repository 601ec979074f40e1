/*
 * Declares a challenge icon built from a challenge and a medal level, whose update and draw
 * methods do nothing when called.
 */
using DecksAndDungeons.PlayerDir.BP;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.ChallengeMenu
{
    class ChallengeIcon
    {
        public ChallengeIcon(ChallengeType challenge, MedalType Level)
        {

        }
        public void UpdateChallengeIcon()
        {

        }
        public void DrawChallengeIcon()
        {

        }
    }
}
