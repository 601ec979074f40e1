/*
 * Runs the results screen that shows monster collection progress for a dungeon. It draws a tower
 * over tiled grass, the monster collection, a reputation bar or a heading, and a Next or close
 * button. The manager builds every piece in its constructor and forwards each per-frame update. On
 * the first button press it starts a screen fade and picks the next game state. Arriving from
 * level select swaps Next for a close button that returns there; otherwise the battle-pass store
 * or the overworld follows.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Collection;
using DecksAndDungeons.Collection.Selected;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Results.MonsterProgress.RepBar;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.Results.MonsterProgress
{
    class MonsterProgressManager
    {
        SelectedPanel selectedpanel;
        MonsterCollectionMain monstercollectionman;

        MonsterProgressWorld monsterworld;

        TextButton Next;

        

        /// <summary>
        /// Slides the Next button in: its value multiplies a 400-pixel horizontal draw offset, and
        /// the button takes input only once the value reaches 0.
        /// </summary>
        LerpHandler_Float lerper;

        RepBarManager repbarmanager;


        /// <summary>
        /// Set on the first accepted press, so the fade and the state change are requested only
        /// once.
        /// </summary>
        bool Exiting;

        CloseButton close;

        ScreenHeading heading;

        public MonsterProgressManager(Player player)
        {
            player.livestats.GoToResultsTowerOnExit = false;
            monstercollectionman = new MonsterCollectionMain(player, false, true);
            monsterworld = new MonsterProgressWorld();
                        
            Next = new TextButton(Localization.GetText(132), 150);
            Next.vLocation = new Vector2(900, 700);

            lerper = new LerpHandler_Float();
            // Runs from 1 to 0 over 3 seconds after a 2-second delay, so Next cannot be pressed
            // during roughly the first 5 seconds.
            lerper.SetLerp(true, 1, 0, 3, true);
            lerper.SetDelay(2);

            repbarmanager = new RepBarManager(player);


            Next.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm));

            // Coming from level select, Next is dropped and a close button takes its place; the
            // close button is polled at once, without waiting for the slide-in.
            if (player.livestats.CameFromLevelSelect == true)
            {
                player.livestats.CameFromLevelSelect = false;

                close = new CloseButton();
                Next = null;
               
            }



            // The heading first names the first tower. It is rebuilt for the selected dungeon
            // unless this run was the tutorial, which also clears the tutorial flag and marks
            // tutorial entry 23 complete.
            heading = new GenericUI.ScreenHeading("Progress: " +DungeonData.GetDungeonName(DungeonName._01_TheImpossibleTower), 400);

            if (TutorialManager.WasTutorial == true)
            {
                TutorialManager.WasTutorial = false;
                PStats.TutorialsComplete[23] = true;
            }
            else
                heading = new GenericUI.ScreenHeading("Progress: " + DungeonData.GetDungeonName(GameFlags.SelectedDungeon), 400);
            
        }

        //react to pressing a monster and
        //react to battle pass lvl update

        public void UpdateMonsterProgressManager(float DeltaTime, Player player)
        {          
            lerper.UpdateLerpHandler(DeltaTime);

            bool Button = false;

            if (lerper.Value == 0)
            {
                if (Next != null)
                    Button = Next.UpdateTextButton(player, Vector2.Zero, DeltaTime);
            }

            // Next is null whenever close exists, so this assignment cannot overwrite a Next
            // press.
            if (close != null)
                Button = close.UpdateCloseButton(Vector2.Zero, player);

            // selectedpanel is passed by reference, so the collection view can replace it.
            monstercollectionman.UpdateMonsterCollectionMain(DeltaTime, player, ref selectedpanel);


            monsterworld.UpdateMonsterProgressWorld(DeltaTime);
            repbarmanager.UpdateRepBarManager(DeltaTime);

            if (Button == true && Exiting == false)
            {
                Exiting = true;

                Game1.screenfade.BeginFade(true);


                // The close path ends here and skips the battle-pass check.
                if (close != null)
                {
                    Game1.SetNextGameState(GAMESTATE.LevelSelect);
                    return;
                }

                // A battle-pass level-up diverts to the store only outside the premium PC and
                // Apple demo builds. The flag is cleared so this happens once, and the store is
                // told to open the battle-pass page and return to the overworld.
                if (player.livestats.LevelledUpBattlePass == true && DebugFlags.IsPremiumPCVersion == false && DebugFlags.IsAppleDemoVersion == false)
                {

                    player.livestats.LevelledUpBattlePass = false;
                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                    player.livestats.StoreGoToThis = IAPPageType.BattlePass;
                    player.livestats.IAPPrevious = GAMESTATE.OverWorldSetUp;

                }
                else
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                
                
            }



        }


        public void DrawMonsterProgressManager()
        {
            

            monsterworld.DrawMonsterProgressWorld();
            monstercollectionman.DrawMonsterCollectionMain(new Vector2(0, 0));

            // The premium PC build shows the heading in place of the reputation bar.
            if (DebugFlags.IsPremiumPCVersion == true)
            {
                heading.DrawScreenHeading(new Vector2(512, 50), 1);
            }
            else
                repbarmanager.DrawRepBarManager();

            if (Next != null)
                Next.DrawTextButton(new Vector2(lerper.Value * 400, 0), 1);

            if (close != null)
                close.DrawCloseButton(Vector2.Zero, 1);
        }
    }

    /// <summary>
    /// Backdrop for the progress screen: a background image, a tower sprite, and three tiled grass
    /// layers at the tower's base, plus the title screen's shared rising particles.
    /// </summary>
    class MonsterProgressWorld
    {
        BGImage background;
        GameObject Tower;

        GameObject Grass;

        BlackOut blackout;
      
        public MonsterProgressWorld()
        {
            background = new BGImage();
            Tower = new GameObject();

            Tower.DrawRect = new Rectangle(669, 523, 86, 195);
            Tower.scale = 3;


            Tower.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
            Tower.vLocation = new Vector2(200, 768);


            Grass = new GameObject();

            Grass.DrawRect = new Rectangle(769, 566, 168, 8);

            // Overwrites the scale of 3 set above; the premium PC build overrides it again below.
            Tower.scale = 4 * Galvovio.ScreenRationReductionMultiplier.Y;


            if (DebugFlags.IsPremiumPCVersion == true)
            {


                // The premium PC build adds a 768-high blackout and lifts the tower 20 units, then
                // aligns the blackout's Y with the tower base.
                blackout = new BlackOut(768);
                Tower.scale = RenderMath.GetPixelSizeBestMatch(2);

                Tower.vLocation.Y -= 20;
                blackout.vLocation.Y = Tower.vLocation.Y;
            }

          

            // Grass sits at the tower's base Y and shares its scale.
            Grass.scale = Tower.scale;
            Grass.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            Grass.vLocation = new Vector2(0, Tower.vLocation.Y);


        }
        public void UpdateMonsterProgressWorld(float DeltaTme)
        {
            background.UpdateBGImage();

            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTme, true);


        }

        public void DrawMonsterProgressWorld()
        {
            background.DrawBGImage();


            float Total = 0;
            // Each layer tiles until X passes 1024 plus one tile width, stepping GrassWidth - 1 so
            // that neighbouring tiles overlap by a pixel. Example with scale 4: width 672, tiles
            // at 0, 671 and 1342, stopping at 2013.
            float GrassWidth = 168 * Tower.scale;

            if (blackout != null)
            {
                blackout.fAlpha = 0.63f;
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);
            }

            Grass.vLocation.X = 0;
            // Reset on each draw, because the later layers leave scale at six times the tower
            // scale.
            Grass.scale = Tower.scale;
            


            Grass.SetAlpha(0.4f);
            //draw grass

            while (Total < 1024 + GrassWidth)
            {
                Grass.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

                Grass.vLocation.X += GrassWidth -1;
                Total = Grass.vLocation.X;
            }

            Grass.vLocation.X = 0;
            // The second layer is three times as wide and fainter; the third doubles it again to
            // six times, at alpha 0.1.
            Grass.scale = Tower.scale * 3;
            GrassWidth *= 3;
            Total = 0;


            Grass.SetAlpha(0.3f);
            //draw grass

            while (Total < 1024 + GrassWidth)
            {
                Grass.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

                Grass.vLocation.X += GrassWidth -1;
                Total = Grass.vLocation.X;
            }



            Grass.vLocation.X = 0;
            Grass.scale = Tower.scale * 6;
            GrassWidth *= 2;
            Total = 0;


            Grass.SetAlpha(0.1f);
            //draw grass

            while (Total < 1024 + GrassWidth)
            {
                Grass.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

                Grass.vLocation.X += GrassWidth -1;
                Total = Grass.vLocation.X;
            }

            //draw mystic tower
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, 1, 1);
            // Particles are drawn after the grass and before the tower, so the tower covers them.
            Tower.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);



        }
    }
}
