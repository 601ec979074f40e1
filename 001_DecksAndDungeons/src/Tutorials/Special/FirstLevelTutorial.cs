/*
 * Scripts the first dungeon level as a six-step state machine (Index 0 to 5). Each step waits for
 * a board condition at a fixed tile (2,2) to (6,2) or for card selection, then changes
 * FeatureFlags to allow only the next action. UpdateFirstLevelTutorial is called every frame and
 * returns true once GameOverNow has reported the battle's end through a static flag.
 * DrawFirstLevelTutorial draws a blackout, a finger pointer at a tile for the current step, and a
 * text box. On the premium PC build it picks a keyboard/mouse or controller variant of that box.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using static GalvoVio.RenderMath;

using DecksAndDungeons.GamePlay.HUD.CardHUD;
using DecksAndDungeons.PlayerDir;
using GalvoVio.Localization;

namespace DecksAndDungeons.Tutorials.Special
{
    class FirstLevelTutorial
    {
        DecksAndDungeons.GenericUI.SimpleTextBox simpletextbox;
        DecksAndDungeons.GenericUI.SimpleTextBox simpletextbox_controller;

        /// <summary>
        /// The premium PC build replaces the default scale of 3 with GetPixelSizeBestMatch(2) and
        /// narrows the box width from 800 to 600.
        /// </summary>
        float TextScale = 3f;

        int Index;
        float Timer;
        GenericUI.BlackOut blackout;

        float WITDH = 800;
        public FirstLevelTutorial()
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                TextScale = GetPixelSizeBestMatch(2);
            }
       

            fingerpointer = new GenericUI.FingerPointer(0);


            // The game-over flag is static, so it is cleared here so that one left over from an
            // earlier battle cannot end this tutorial at once.
            GameOverrred = false;
            CardCounter = 0;
            FeatureFlags.BlockPlayerRotation = true;
            FeatureFlags.BlockMapTap = true;

            FeatureFlags.InGameCardsDisabled = true; //disables shuffle and card decks!
            FeatureFlags.InGameStaminaDisabled = true;
            FeatureFlags.InGameShuffleBttonBlocked = true; // stops display of deck cards in a pop up. This is different to the in game button
            FeatureFlags.InGameDungeonProgressUIBlocked = true; //very important bit here!
            FeatureFlags.BlockQuitGame = true;
            FeatureFlags.OnlyAllowMoveRight = true;

            FeatureFlags.BlockAttacks = true;
            Index = 0;


            if (DebugFlags.IsPremiumPCVersion)
            {
                WITDH = 600;
            }

            if (DebugFlags.IsPremiumPCVersion)
            {
                // Only the premium PC build creates the controller box here. On other builds it
                // stays null until step 1, and the draw only reads it on the premium PC path.
                simpletextbox_controller = new GenericUI.SimpleTextBox("Use the Left Stick to move.", WITDH, true, TextScale, true);
                simpletextbox = new GenericUI.SimpleTextBox("Press the WASD keys, or click on the arrow icon to move.", WITDH, true, TextScale, true);
            }
            else
            {
                simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(78), WITDH, true, TextScale, true);
            }


        }

        /// <summary>
        /// Static so that GameOverNow can be called without a reference to this instance. WasWin
        /// and CardCounter are kept for other code to read.
        /// </summary>
        static bool GameOverrred;
        static internal bool WasWin;
        static internal int CardCounter;
        internal static void GameOverNow(bool _WasWin)
        {
            WasWin = _WasWin;
            GameOverrred = true;
        }

        /// <summary>
        /// returns bool as to whether the battle is over
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="player"></param>
        /// <returns></returns>
        public bool UpdateFirstLevelTutorial(ref float DeltaTime, Player player)
        {

            if (blackout != null)
            {
                blackout.UpdateColours(DeltaTime);
            }


            // Step 0 re-asserts BlockMapTap every frame and waits until tile (2,2) holds a monster
            // renderer.
            if (Index == 0)
            {
                FeatureFlags.BlockMapTap = true;
                if (GamePlay.CurrentMapStatus.GetThisTile(2, 2).monsterrenderer != null)
                {

                    Index = 1;
                    blackout = new GenericUI.BlackOut(768);
                    blackout.SetAlpha(false, 0.4f, 0, 0.8f);
                    FeatureFlags.BlockPlayerMovement = true;
                    FeatureFlags.InGameStaminaDisabled = false;

                    simpletextbox_controller = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(79), WITDH, true, TextScale, true);
                    simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(79), WITDH, true, TextScale, true);
                }
                fingerpointer.UpdateFingerPointer(DeltaTime);
            }
            if (Index == 1)
            {
                Timer += DeltaTime;
                // Step 1 ends on the first of three things: a tap after more than 1 second, a
                // press on input slot 0, or 7 seconds passing. For example, a tap at 0.5 seconds
                // is ignored, and the step ends by itself at 7 seconds.
                if ((Timer > 1f && player.player.touchinput.ReleaseTapArray[0].X > 0) || player.inputmap.PressedThisFrame[0] || Timer > 7f)
                {
                    Index = 2;
                    simpletextbox = null;
                    simpletextbox_controller = null;
                    FeatureFlags.BlockPlayerMovement = false;
                    player.player.touchinput.ReleaseTapArray[0].X = 10000;
                    // Fades the blackout out while movement is freed for the walk to tile (3,2).
                    blackout.SetAlpha(true, 0.3f, 1, 0);

                    fingerpointer = new GenericUI.FingerPointer(0.5f);
                }
            }
            if (Index == 2)
            {
                fingerpointer.UpdateFingerPointer(DeltaTime);
                // Step 2 ends when tile (3,2) gets a monster renderer. Movement and attacks are
                // then locked again and cards are enabled.
                if (GamePlay.CurrentMapStatus.GetThisTile(3, 2).monsterrenderer != null)
                {
                    FeatureFlags.BlockMapTap = true; //stops player from moving again!

                    Index = 3;
                    fingerpointer = new GenericUI.FingerPointer(0.5f);
                    FeatureFlags.BlockAttacks = true;
                    FeatureFlags.BlockPlayerMovement = true;
                    FeatureFlags.InGameCardsDisabled = false;

                    simpletextbox_controller = new GenericUI.SimpleTextBox("Use the L and R buttons to cycle through your cards, and A to select a card to use. Each weapon works differently.~Try attacking the pot.", WITDH, true, TextScale, true);
                    simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(80), WITDH, true, TextScale, true);
                }
            }
            if (Index == 3)
            {
                fingerpointer.UpdateFingerPointer(DeltaTime);
                // The card pointer is shown only while (3,2) is occupied. The selection check
                // below can still turn it off in the same frame.
                if (GamePlay.CurrentMapStatus.GetThisTile(3, 2).monsterrenderer != null)
                {
                    FeatureFlags.DrawPointerAtCard = true;
                }
                else
                {
                    FeatureFlags.DrawPointerAtCard = false;
                }
                // Controller players may pick any card (-1). Other players must pick card 2.
                if (GameFlags.IsUsingController)
                {
                    FeatureFlags.ForceThisCard = -1;
                }
                else
                {
                    FeatureFlags.ForceThisCard = 2;
                }
                // Attacks are allowed only for the right selection. For example, with
                // ForceThisCard 2 and SelectedCard 0 they stay blocked. With a controller, any
                // SelectedCard other than -1 unblocks them.
                if ((FeatureFlags.ForceThisCard != -1 && GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard == FeatureFlags.ForceThisCard)
                    || (FeatureFlags.ForceThisCard == -1 && GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard != -1))
                {
                    FeatureFlags.BlockAttacks = false;
                    FeatureFlags.DrawPointerAtCard = false;
                }
                else
                {
                    FeatureFlags.BlockAttacks = true;
                }

                // Once tile (4,2) stops counting as blocked, the step ends and the forced card,
                // attack block, right-only movement and movement block are all cleared.
                if (!GamePlay.CurrentMapStatus.IsThisBlocked(new Vector2Int(4, 2), true, false, false))
                {
                    FeatureFlags.ForceThisCard = -1;
                    Index = 4;
                    FeatureFlags.BlockAttacks = false;
                    FeatureFlags.OnlyAllowMoveRight = false;
                    FeatureFlags.BlockPlayerMovement = false;
                    simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(81), WITDH, true, TextScale, true);
                    // Both fields point at one box, so either draw path shows the same text.
                    simpletextbox_controller = simpletextbox;
                }
            }

            // Step 4 waits for the player character itself to stand on tile (5,2). Another monster
            // there does not count.
            if (Index == 4 && GamePlay.CurrentMapStatus.GetThisTile(5, 2).monsterrenderer != null &&
                 GamePlay.CurrentMapStatus.GetThisTile(5, 2).monsterrenderer.IsPlayerCharacter)
            {
                Index = 5;
                fingerpointer = new GenericUI.FingerPointer(0.5f);

                FeatureFlags.BlockPlayerMovement = true;

                simpletextbox = new GenericUI.SimpleTextBox(GalvoVio.Localization.Localization.GetText(818), WITDH, true, TextScale, true);
                simpletextbox_controller = simpletextbox;

            }
            if (Index == 5)
            {

                if (GameFlags.IsUsingController)
                {
                    FeatureFlags.ForceThisCard = -1;
                }
                else
                {
                    // Step 5 forces card 1 for non-controller players, using the same selection
                    // gate as step 3. In this step the card pointer is shown whenever the
                    // selection does not qualify.
                    FeatureFlags.ForceThisCard = 1;
                }
                if ((FeatureFlags.ForceThisCard != -1 && GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard == FeatureFlags.ForceThisCard)
                    || (FeatureFlags.ForceThisCard == -1 && GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard != -1))
                {
                    FeatureFlags.BlockAttacks = false;
                    FeatureFlags.DrawPointerAtCard = false;
                }
                else
                {
                    FeatureFlags.DrawPointerAtCard = true;
                    FeatureFlags.BlockAttacks = true;
                }


                fingerpointer.UpdateFingerPointer(DeltaTime);
            }

            // Text boxes update every frame, whatever the step.
            if (simpletextbox != null)
            {
                simpletextbox.UpdateSimpleTextBox(DeltaTime, player);
            }
            if (simpletextbox_controller != null)
            {
                simpletextbox_controller.UpdateSimpleTextBox(DeltaTime, player);
            }

            // Checked last, so the step logic above still runs on the frame the battle ends. Map
            // taps are freed and the flag is consumed before returning true.
            if (GameOverrred)
            {
                FeatureFlags.BlockMapTap = false;
                GameOverrred = false;

                return true;
            }
            return false;
        }

        GenericUI.FingerPointer fingerpointer;
        public void DrawFirstLevelTutorial()
        {
            // Nothing is drawn while the game is paused or an information popup is open.
            if (!GameFlags.GamePaused && !GamePlay.GamePlayManager.informationmanager.PopUpIsActive)
            {
                if (blackout != null)
                {
                    blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);
                    // While the blackout is visible, the fatigue display is drawn after it so that
                    // it appears above the darkening.
                    if (blackout.fAlpha > 0)
                    {
                        GamePlay.HUD.HUDManager.fatiguemanager.DrawFatigueManager();
                    }
                }

                if (Index == 0)
                {
                    fingerpointer.DrawFingerPointer(RenderMath.TranslateWorldSpaceToScreenSpace(GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(2, 2))));
                }
                else if (Index == 2)
                {
                    fingerpointer.DrawFingerPointer(RenderMath.TranslateWorldSpaceToScreenSpace(GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(3, 2))));
                }
                else if (Index == 3 && GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard == 2 && GamePlay.CurrentMapStatus.GetThisTile(3, 2).monsterrenderer != null)
                {
                    fingerpointer.DrawFingerPointer(RenderMath.TranslateWorldSpaceToScreenSpace(GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(4, 2))));
                }
                // In step 4 the text box is hidden while a capture HUD exists or a popup is
                // active.
                if (Index != 4 || (GamePlay.HUD.HUDManager.captureHUD == null && !GamePlay.GamePlayManager.informationmanager.PopUpIsActive))
                {

                    if (simpletextbox != null)
                    {
                        if (DebugFlags.IsPremiumPCVersion)
                        {
                            // A mouse or a last keyboard press selects the keyboard text.
                            // Otherwise the controller text is shown. Other builds draw the single
                            // box a little higher, at y 100 instead of 120.
                            if (GameFlags.IsUsingMouse || GameFlags.LastButtonPressWasWithKeyboard)
                            {
                                simpletextbox.DrawSimpleTextBox(new Vector2(512, 120));
                            }
                            else
                            {
                                simpletextbox_controller.DrawSimpleTextBox(new Vector2(512, 120));
                            }
                        }
                        else
                        {
                            simpletextbox.DrawSimpleTextBox(new Vector2(512, 100));
                        }
                    }
                }
                // In step 5 the pointer targets tile (6,2) only once card 1 is selected.
                if (Index == 5 && GamePlay.HUD.CardHUD.CardHUDManager.SelectedCard == 1)
                {
                    fingerpointer.DrawFingerPointer(RenderMath.TranslateWorldSpaceToScreenSpace(GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(6, 2))));
                }
            }
        }
    }
}
