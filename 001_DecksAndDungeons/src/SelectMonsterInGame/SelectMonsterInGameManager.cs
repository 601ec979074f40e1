/*
 * Runs the mid-game pet swap screen. It slides in horizontally and lets the player pick a pet from
 * the grid. On confirm it switches the pet in gameplay, then slides out before returning to
 * gameplay. One lerper drives both the slide, as an X offset of its value times 1024, and the
 * input gating. The close button works only at 0, and leaving waits for 1.
 */
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.SelectMonsterInGame
{
    class SelectMonsterInGameManager
    {
        public LerpHandler_Float lerper;
        BGImage bg;
        GenericUI.CloseButton close;

        bool Exiting;

        GridManager gridman;
        NextMonsterSummary nextmonstersummary;

        MonsterSwitchInfo monsterswicthinfo;

        /// <summary>
        /// Pet index counted as the current one; confirming a different pet marks UsedSwap.
        /// </summary>
        int LastSwappedInMonster_ArrayIndex;
        
        public SelectMonsterInGameManager(Player player, GamePlay.GamePlayManager gameplaymanager)
        {
            LastSwappedInMonster_ArrayIndex = gameplaymanager.heromanager.LastSwappedInMonster_ArrayIndex;
            // -1 means the hero manager has no swap recorded, so the selected pet's index is used
            // instead.
            if (LastSwappedInMonster_ArrayIndex == -1)
            {
                LastSwappedInMonster_ArrayIndex = player.petmonsters.GetSelectedPetMonsterArrayIndex();
            }            

            // Must run before GridManager is built, since its health bars read HPForSwap.
            player.livestats.HPForSwap[LastSwappedInMonster_ArrayIndex] = gameplaymanager.heromanager.GetPetHealth();

            monsterswicthinfo = new MonsterSwitchInfo();

            bg = new BGImage();

            lerper = new LerpHandler_Float();

            close = new GenericUI.CloseButton();

            lerper.SetLerp(true, 1,0,3);

            gridman = new GridManager(player);
            nextmonstersummary = new NextMonsterSummary();
        }

        public void UpdateSelectMonsterInGameManager(float DeltaTime, Player player, GamePlay.GamePlayManager gameplaymanager)
        {
            monsterswicthinfo.UpdateMonsterSwitchInfo(DeltaTime, player);

            lerper.UpdateLerpHandler(DeltaTime);

            if (lerper.Value == 0 && close.UpdateCloseButton(Vector2.Zero, player))
            {
                Exiting = true;
                // Slides back out from 0 to 1; Exiting stops grid and summary updates during the
                // slide.
                lerper.SetLerp(false, 0, 1, 3,true);
            }

            if (!Exiting)
            {
                
                int Changed = gridman.UpdateGridManager(player,DeltaTime);

                if (Changed > -1)
                {
                    gridman.Selected = Changed;
                    nextmonstersummary.SwitchMonster(Changed, player);
                }

                if (nextmonstersummary.UpdateNextMonsterSummary(player, DeltaTime))
                {
                    gameplaymanager.SwitchPetMidGame(player,nextmonstersummary.Selected);

                    // Confirming the same pet still switches it, but does not count as a swap.
                    if (LastSwappedInMonster_ArrayIndex != nextmonstersummary.Selected)
                    {
                        PlayerLiveStats.UsedSwap = true;
                    }

                    PlayerLiveStats.PetMonsterIndexForPVP = nextmonstersummary.Selected;


                    Exiting = true;
                    lerper.SetLerp(false, 0, 1,3,true);
                }
            }

            // The state changes only after the slide-out has reached 1.
            if (Exiting && lerper.Value == 1)
            {
                Game1.SetNextGameState(GAMESTATE.GamePlay);
                Game1.ForceSwitchToNextGameState = true;
            }
        }

        public void DrawSelectMonsterInGameManager()
        {
            Vector2 offset = new Vector2(lerper.Value * 1024, 0);

            bg.DrawBGImage(offset);

            monsterswicthinfo.DrawMonsterSwitchInfo(offset);


            gridman.DrawGridManager(offset);
            nextmonstersummary.DrawNextMonsterSummary(offset);
            close.DrawCloseButton(offset, 1);
        }
    }
}
