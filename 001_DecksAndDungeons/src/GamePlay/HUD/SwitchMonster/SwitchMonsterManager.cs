/*
 * Decides whether the switch-monster button is offered in this room and then runs it. The
 * constructor sets the shared ACTIVE flag, and each update turns a press into a game-state change.
 * When ACTIVE goes false, the button slides away and is deactivated. ACTIVE is internal static, so
 * one value is shared and each new manager resets it.
 */
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace DecksAndDungeons.GamePlay.HUD.SwitchMonster
{
    class SwitchMonsterManager
    {
        SwitchMonsterButton button;
        internal static bool ACTIVE;
        LerpHandler_Float lerper;

        public SwitchMonsterManager(Player player, bool IsFirstRoom)
        {
           
            ACTIVE = false;
            // The first room is the one where remaining rooms equal total minus one, for example 4
            // remaining out of 5.
            IsFirstRoom = (player.livestats.RoomsRemainingInDungeon == player.livestats.TotalRoomsInDeungeon-1);
            // Only PVP, or the first room of the tower dungeon, turns it on. In PVP past the first
            // room, a swap already used turns it back off.
            if ((IsFirstRoom || PlayerLiveStats.GameMode == GameType.PVP))
            {
                ACTIVE = PlayerLiveStats.GameMode == GameType.PVP;

                ACTIVE |= GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight;

                if (!IsFirstRoom)
                {
                    if (PlayerLiveStats.UsedSwap)
                    {
                        ACTIVE = false;
                    }
                }
            }

            if(ACTIVE)
            {
                // Without a selected pet there is nothing to switch to, so the button is not
                // offered.
                if(player.petmonsters.GetSelectedPetMonster_MonsterPet(-1)==null)
                {
                    //no pets
                    ACTIVE = false;
                }
            }

            if (ACTIVE)
            {
                lerper = new LerpHandler_Float();
                button = new SwitchMonsterButton();
            }
        }
        public void UpdateSwitchMonsterManager(Player player, float DeltaTime, bool CanBePressed)
        {
            if (!ACTIVE && button == null)
            {
                return;
            }
            // After deactivation the button lerps to 1, drawn 600 units lower, and is then marked
            // inactive. It stays non-null, so drawing continues.
            if(!ACTIVE)
            {
                if(lerper.TargetValue != 1)
                {
                    lerper.SetLerp(true, 0, 1, 2);
                }
                lerper.UpdateLerpHandler(DeltaTime);
                if (lerper.Value == 1)
                {
                    button.bActive = false;
                }


                return;
            }
            // In PVP, once the swap is used ACTIVE turns off, which starts the exit slide on the
            // next update.
            if(PlayerLiveStats.GameMode == GameType.PVP)
            {
                if (PlayerLiveStats.UsedSwap)
                {
                    ACTIVE = false;
                }
            }

            if(button.UpdateSwitchMonsterButton(player, DeltaTime, CanBePressed))
            {
                // A press moves to the alternate monster setup state and forces the switch
                // immediately.
                Game1.SetNextGameState(GAMESTATE.SelectAlternateMonsterSetUp);
                Game1.ForceSwitchToNextGameState = true;
            }
        }
        public void DrawSwitchMonsterManager()
        {
            if (ACTIVE ||button != null)
            {
                button.DrawSwitchMonsterButton(new Vector2(0, lerper.Value * 600));
            }
        }
    }
}
