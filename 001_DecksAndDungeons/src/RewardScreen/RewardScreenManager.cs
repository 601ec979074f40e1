/*
 * Shows a loot reward. The constructor checks the player's pending event reward and builds a loot
 * dungeon backdrop, fog and a chest reveal for it. It then clears the pending reward so the chest
 * can only be opened once. Each frame the update advances the layout, fog and chest. Once the
 * chest's slerper reads zero, a tap or press fades out to ReturnToThis. If the check fails, the
 * title screen is entered instead and WasError makes update and draw do nothing.
 */
using DecksAndDungeons.DungeonGen.Styles;
using DecksAndDungeons.Fog;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Camera;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Results.ChestReveal;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.RewardScreen
{

    class RewardScreenManager
    {
        /// <summary>
        /// Game state entered when the player leaves; it is static, so it must be assigned before
        /// this screen is left.
        /// </summary>
        internal static GAMESTATE ReturnToThis;

        RevealingChestManager revealingchest;

        FogManager foggy;

        DungeonLayoutManager dungeonlayout;

        bool Exiting;
        bool WasError;

        public RewardScreenManager(Player player)
        {
            // A pending reward needs a type other than None and a negative Evr; anything else
            // sends the player to the title screen.
            if (player.livestats.EventRewardType == RewardType.None || player.livestats.Evr >= 0)
            {
                Game1.gamestate = GAMESTATE.TitleScreenSetUp;
                Game1.screenfade.BeginFade(true);
                WasError = true;
                return;
            }

            TowerStyles.CreateDungeonStyles();
            Dungenerator.thisdungeonstyle = TowerStyles.towerstyles[(int)GameFlags.SelectedDungeon].stylesets[0];
            dungeonlayout = Dungenerator.CreateLootDungeon(Game1.Rnd);

            // The amount is half the magnitude of Evr with integer division, e.g. Evr -7 gives 7 /
            // 2 = 3.
            revealingchest = new RevealingChestManager(player.livestats.EventRewardType, player.livestats.Evr * -1 / 2, player, false, false);

            // Cleared only after the chest has read them, so building this screen again finds no
            // reward and takes the error path.
            player.livestats.EventRewardType = RewardType.None;
            player.livestats.Evr = 0;

            foggy = new FogManager(false);
            foggy.OverrideFogColour(new Vector3(0.1f, 0.4f, 0.4f), 0.5f);
            Game1.ClsCLR.SetAllColours(0.6f, 0.6f, 0.4f);
            Game1.ClsCLR.SetAllColours(0.9f, 0.8f, 0.4f);
            new CameraManager(true, true, false);
        }

        public void UpdateRewardScreenManager(Player player, float DeltaTime)
        {
            if (WasError)
            {
                return;
            }

            dungeonlayout.UpdateDungeonLayoutManager(DeltaTime);

            foggy.UpdateFogManager(DeltaTime);
            revealingchest.UpdateRevealingChestManager(DeltaTime, false, player);


            if (revealingchest.slerper.CurrentValue == 0)
            {
                // Exiting stops a held tap from starting the fade and the state change again on
                // later frames.
                if (!Exiting && (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0]))
                {
                    Exiting = true;
                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(ReturnToThis);
                }

            }
        }

        public void DrawRewardScreenManager()
        {
            if (WasError)
            {
                return;
            }


            foggy.DrawFogManager();
            dungeonlayout.DrawDungeonLayoutManager();
            revealingchest.DrawRevealingChestManager();     

           
        }
    }

    
}
