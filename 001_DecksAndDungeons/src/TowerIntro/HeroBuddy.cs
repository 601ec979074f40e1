/*
 * Runs a dialogue cutscene between a companion character and, in premium variants, a talking hero,
 * reading lines from player.livestats.CutSceneText. Lines are taken from the front of that list
 * with RemoveAt(0), and NewLineCounter counts how many have been taken. A line goes to the hero
 * when its index is in SpokenByHero and to the companion otherwise. Each tap or press finishes or
 * advances the current speaker's paragraph. When the list runs out, either the card choice (CG)
 * starts or StartedExit is set. With no text at all, a tap after a 0.5 delay exits directly. Every
 * exit path sets SpokenByHero to null.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay;
using GalvoVio;

namespace DecksAndDungeons.TowerIntro
{
    class HeroBuddy
    {

        /// <summary>
        /// character_Buddy exists only when Active is true, and talkinghero only in the premium
        /// variants.
        /// </summary>
        CharacterAndTextManager character_Buddy, talkinghero;

        /// <summary>
        /// Set on every exit path. The owner reads it to tell that the cutscene is over.
        /// </summary>
        public bool StartedExit;

        public CG cg;

        bool Active;
        /// <summary>
        /// Counts time only while inactive, to hold off the exit tap until it reaches 0.5.
        /// </summary>
        float Delay;

        public SimpleEnemyRenderer Hero;

        float NotchOffset;
        bool IsPremiumIntro;

        /// <summary>
        /// This is the index of the next line to take from CutSceneText. It is compared with
        /// SpokenByHero to choose the speaker.
        /// </summary>
        int NewLineCounter;
        bool HeroIsSpeaking, HeroRenderingBlocked;

        public HeroBuddy(Player player, bool IsInGameCutScene, float _NotchOffset, bool BlockTextForPCversion = false)
        {
            NotchOffset = _NotchOffset;

            float Scale = 0.3f;

            // In-game cutscenes also create a Hero sprite. Later, its being non-null selects the
            // in-game layout in DrawHeroBuddy.
            if (IsInGameCutScene)
            {
                Scale = 0.55f;
                Hero = new SimpleEnemyRenderer(Characters.CharacterType.Hero, true, 0, true);
                Hero.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(2, 4));

                IsPremiumIntro = player.livestats.premiumintro;

                if (IsPremiumIntro)
                {
                    talkinghero = new CharacterAndTextManager(Characters.CharacterType.Hero, "", 0.4f, RenderMath.GetPixelSizeBestMatch(2), true);



                    if (player.livestats.SpokenByHero != null && player.livestats.SpokenByHero.Contains(0))
                    {

                        HeroIsSpeaking = true;

                        talkinghero.StartNewTextBox(player.livestats.CutSceneText[0], -1, false);
                        player.livestats.CutSceneText.RemoveAt(0);
                        NewLineCounter++;
                    }
                    else
                    {
                        talkinghero.DeactivateTextBox(true);
                        HeroIsSpeaking = false;
                    }


                    Scale = 0.4f;
                }
            }
            else
            {
                // Outside in-game cutscenes, the talking hero is used only in the premium PC
                // build, and only when some lines are marked for the hero.
                if (DebugFlags.IsPremiumPCVersion && player.livestats.SpokenByHero != null && player.livestats.SpokenByHero.Count > 0)
                {
                    IsPremiumIntro = true;

                    talkinghero = new CharacterAndTextManager(Characters.CharacterType.Hero, "", 0.4f, RenderMath.GetPixelSizeBestMatch(2), true);



                    if (player.livestats.SpokenByHero != null && player.livestats.SpokenByHero.Contains(0))
                    {
                        HeroIsSpeaking = true;

                        talkinghero.StartNewTextBox(player.livestats.CutSceneText[0], -1, false);
                        player.livestats.CutSceneText.RemoveAt(0);
                        NewLineCounter++;
                    }
                    else
                    {
                        talkinghero.DeactivateTextBox(true);
                        HeroIsSpeaking = false;
                    }

                    Scale = 0.4f;
                }
            }

            // Active is decided after the hero may have taken a line. If the hero took the only
            // line, Active is false and no companion is created.
            Active = player.livestats.CutSceneText != null;

            if (Active && player.livestats.CutSceneText.Count == 0)
            {
                Active = false;
            }

            if (Active)
            {
                // The constructor's text argument takes the current first line. If the hero is
                // speaking, that line is not removed here and is shown later by StartNewTextBox.
                character_Buddy = new CharacterAndTextManager(player.livestats.cutscenecharacter, player.livestats.CutSceneText[0],
                    Scale, GameFlags.GetTextBubbleSize(true), player.livestats.FlipBuddy);

                // FlipBuddy applies to this one cutscene and is reset as soon as it is used.
                player.livestats.FlipBuddy = false;

                if (!HeroIsSpeaking)
                {
                    character_Buddy.StartNewTextBox(player.livestats.CutSceneText[0], -1, true);
                    player.livestats.CutSceneText.RemoveAt(0);
                    NewLineCounter++;
                }
                else
                {
                    character_Buddy.DeactivateTextBox(true);
                }

                // A cb value of CardType.Count means there is no card to offer. CG sets both card
                // slots to that value when it is built.
                if (player.livestats.cb != CardType.Count)
                {
                    cg = new CG(player);
                }
            }


            // Blocks whichever speaker holds the first line. ReactivateText unblocks that same
            // speaker later.
            if (BlockTextForPCversion)
            {
                if (!HeroIsSpeaking)
                {
                    if (character_Buddy != null)
                    {
                        character_Buddy.BlockText();
                    }
                }
                else
                {
                    talkinghero.BlockText();
                }
            }
        }

        /// <summary>
        /// Returns true while lines remain queued or the companion's box is on screen. The talking
        /// hero's box is not checked.
        /// </summary>
        public bool StillSpeaking(Player player)
        {
            return player.livestats.CutSceneText.Count > 0 || character_Buddy.TextBoxIsOnScreen();
        }

        public void ReactivateText()
        {
            if (!HeroIsSpeaking)
            {
                character_Buddy.UnBlockText();
            }
            else
            {
                talkinghero.UnBlockText();
            }
        }


        public void UnblockHeroRender()
        {
            HeroRenderingBlocked = false;
        }

        public void BlockHeroRender()
        {
            HeroRenderingBlocked = true;
        }

        public void UpdateHeroBuddy(Player player, float DeltaTime)
        {
            if (Active)
            {
                if (Hero != null)
                {
                    Hero.UpdateSimpleEnemyRenderer(DeltaTime);
                }

                if (talkinghero != null)
                {
                    talkinghero.UpdateCharacterAndTextManager(DeltaTime, true);
                }

                character_Buddy.UpdateCharacterAndTextManager(DeltaTime, true);
                // The companion's scale is refreshed on every update, so changes to the world
                // scale take effect at once.
                character_Buddy.simplecharacterrenderer.scale = Galvovio.WorldOriginandScale.Z;

                // Only the first entry of the touch release array and of the pressed-input array
                // is checked.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0])
                {
                    CharacterAndTextManager catm = character_Buddy;

                    if (HeroIsSpeaking)
                    {
                        catm = talkinghero;
                    }

                    // Only the current speaker's paragraph is tested. When the call returns true,
                    // the dialogue moves on to the next line or to the ending.
                    if (catm.TryToCompleteParagraphe())
                    {
                        if (player.livestats.CutSceneText.Count > 0)
                        {

                            // Both boxes are hidden before one of them starts the next line, so
                            // only one speaker's box is open at a time.
                            if (talkinghero != null)
                            {
                                talkinghero.DeactivateTextBox(true);
                            }

                            character_Buddy.DeactivateTextBox(true);

                            // Worked example: with SpokenByHero {0, 2} and lines A, B, C, the hero
                            // says A in the constructor (counter 1). The companion then says B
                            // here (counter 2), and the hero says C (counter 3). The next
                            // completed paragraph finds the list empty.
                            if (player.livestats.SpokenByHero != null && player.livestats.SpokenByHero.Contains(NewLineCounter))
                            {
                                // If a line is marked for the hero but there is no talking hero,
                                // no box starts, yet the line is still removed below.
                                if (talkinghero != null)
                                {
                                    talkinghero.StartNewTextBox(player.livestats.CutSceneText[0], -1, false);
                                    HeroIsSpeaking = true;
                                }

                            }
                            else
                            {
                                character_Buddy.StartNewTextBox(player.livestats.CutSceneText[0], -1, false);
                                HeroIsSpeaking = false;
                            }


                            // The line is removed only after a box has been started with it,
                            // because both branches read index 0.
                            player.livestats.CutSceneText.RemoveAt(0);
                            NewLineCounter++;
                        }
                        else
                        {
                            // cg.start ignores repeat calls, so extra taps at the end do not
                            // restart the card choice. The exit then comes from UpdateCG below.
                            if (cg != null)
                            {
                                cg.start();
                            }
                            else
                            {
                                StartedExit = true;
                                player.livestats.SpokenByHero = null;
                            }

                            // Both speakers are blocked on either ending branch. ReactivateText
                            // can unblock whichever one is current.
                            character_Buddy.BlockText();
                            if (talkinghero != null)
                            {
                                talkinghero.BlockText();
                            }
                        }
                    }
                }

                if (cg != null)
                {
                    // UpdateCG returns true only on the frame a card is taken, and that ends the
                    // cutscene.
                    if (cg.UpdateCG(player, DeltaTime))
                    {
                        StartedExit = true;
                        player.livestats.SpokenByHero = null;
                    }
                }
            }
            else
            {
                // With no dialogue, input is ignored until Delay reaches 0.5. After that, any tap
                // or press exits.
                Delay += DeltaTime;

                if (Delay >= 0.5f)
                {
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[0])
                    {
                        StartedExit = true;
                        player.livestats.SpokenByHero = null;
                    }
                }
            }
        }

        public void DrawHeroBuddy()
        {
            if (Active)
            {
                // A non-null Hero means an in-game cutscene. The intro layout is in the else
                // branch, which is also the only place the card choice is drawn.
                if (Hero != null)
                {
                    Vector2Int Location = new Vector2Int(2, 2);

                    if (IsPremiumIntro)
                    {
                        // The premium layout does not draw the Hero sprite. The talking hero sits
                        // two tiles below the companion and is raised by 20 scaled pixels.
                        Location = new Vector2Int(11, 6);

                        character_Buddy.DrawCharacterAndTextManager(RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(Location)), AssetContainer.pointspritebatch05, false);

                        if (talkinghero != null && !HeroRenderingBlocked)
                        {
                            talkinghero.DrawCharacterAndTextManager(RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(new Vector2Int(11, 8)) + new Vector2(0, -20 * Galvovio.ScreenRatioUpwardsMultiplier.Y)), AssetContainer.pointspritebatch05, false);
                        }
                    }
                    else
                    {
                        // The sprite is drawn at tile (3, 4), not the (2, 4) set in the
                        // constructor, next to the companion at tile (2, 2).
                        Hero.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(3, 4));
                        Hero.WorldDrawSimpleEnemyRenderer(AssetContainer.pointspritebatch05);

                        character_Buddy.simplecharacterrenderer.scale = Galvovio.WorldOriginandScale.Z;
                        character_Buddy.DrawCharacterAndTextManager(RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(Location)), AssetContainer.pointspritebatch05, false);
                    }
                }
                else
                {
                    // In the premium PC intro, the hero is at tile (11, 1), raised 12 scaled
                    // pixels, with the companion one tile below. Other builds place the companion
                    // at a screen position moved left by the notch offset.
                    if (talkinghero != null && DebugFlags.IsPremiumPCVersion)
                    {
                        if (!HeroRenderingBlocked)
                        {
                            talkinghero.DrawCharacterAndTextManager(RenderMath.TranslateWorldSpaceToScreenSpace
                            (TileMath.GetTileToWorldSpace(new Vector2Int(11, 1))) + new Vector2(0, -12 * Galvovio.ScreenRatioUpwardsMultiplier.Y), AssetContainer.pointspritebatch05, true);
                        }

                        character_Buddy.DrawCharacterAndTextManager(RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(new Vector2Int(11, 2))), AssetContainer.pointspritebatch05, false);
                    }
                    else
                    {
                        character_Buddy.DrawCharacterAndTextManager(new Vector2(200 - NotchOffset, 600), AssetContainer.pointspritebatch05, false);
                    }

                    if (cg != null)
                    {
                        cg.DrawCG();
                    }
                }
            }
        }
    }
}
