/*
 * Builds one tile of a monster collection grid: an enemy sprite in a nine-slice frame, sized and
 * tinted once in the constructor from the player's progress. The constructor decides whether the
 * monster counts as unlocked (defeated, caught, PVP or a forced boss unlock), only seen, or
 * unknown, and darkens the sprite for the latter cases. A tile built for tower results can also
 * start an unlock animation and write the defeat into the player's record. UpdateCollectedMonster
 * advances that animation and reports a release tap inside the tile. DrawCollectedMonster draws
 * the frame, the selection highlight and then either the animation, a "?" placeholder or the plain
 * sprite, all at Location plus the caller's Offset.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons;

using DecksAndDungeons.Characters;


namespace DecksAndDungeons.Collection
{
    class CollectedMonster
    {
        /// <summary>
        /// Set by the owner; when true the tile gets a 0.6-alpha background and a gold frame.
        /// </summary>
        public bool Selected;
        public Vector2 Location;

        Enemy_Data.SimpleEnemyRenderer simplerenderer;

        /// <summary>
        /// -1 means no level label is drawn; otherwise the label shows the value plus one, so 0 is
        /// drawn as "L1".
        /// </summary>
        int MnstrLevel=-1;

        public bool IsUnlocked;

        public bool Seen;


        GameObjectNineSlice FrameForWHoleThing;

        public CharacterType thismonster;

        GameObject SelectedBG;

        /// <summary>
        /// Tile width and height in pixels, shared by the frame size, the tap hit box and the
        /// corner positions of the text labels.
        /// </summary>
        Vector2 Vscale;

        public bool IsPlayingUnlockAnimation;
        /// <summary>
        /// Runs from 0 to 1 at half of DeltaTime per update, so it reaches 1 once the summed
        /// DeltaTime is 2; drawing uses it as both fade-in alpha and shrink factor.
        /// </summary>
        float AnimationTmer;

        bool IsForTowerResults;


        /// <summary>
        /// True only for a locked tower-results tile whose reputation requirement is already met;
        /// such a tile is drawn as a pulsing silhouette with a "?".
        /// </summary>
        bool NotDefeatedYet;
        
        

        public CollectedMonster(CharacterType _thismonster, Player player, bool IsPVP=false, bool _IsForTowerResults = false, bool IsForcedUnlockBoss=false, bool IsBossVariant=false, bool ForceNewlyUnlocked=false, int Skin=0, bool RescaleForPC = false)
        {


            // Multiply scales the sprite, highlight and tile size, and Multiply2 scales the frame;
            // RescaleForPC halves the first.
            float Multiply = 1f;

            float Multiply2 = 2f;




            if (RescaleForPC)
            {
                if (_IsForTowerResults)
                {
                    Multiply2 = RenderMath.GetPixelSizeBestMatch(1f);
                }

                Multiply = 0.5f;

            }

            IsForTowerResults = _IsForTowerResults;
            
            thismonster = _thismonster;

            IsUnlocked = false;

            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            FrameForWHoleThing.scale = Multiply2;

            if (RescaleForPC)
            {
                FrameForWHoleThing.scale = RenderMath.GetPixelSizeBestMatch(1f)*0.5f;
            }


            simplerenderer = new Enemy_Data.SimpleEnemyRenderer(thismonster, true, Skin,false);

            if (IsForTowerResults)
            {

              
                // Types at or past CharacterType.Count are not looked up in
                // HasDefeatedThisMonster; they count as unlocked only when IsForcedUnlockBoss is
                // set, and animate only when ForceNewlyUnlocked is also set.
                if(_thismonster >= CharacterType.Count)
                {
                    IsUnlocked = false;

                    if (IsForcedUnlockBoss)
                    {
                        IsUnlocked = true;

                        if (ForceNewlyUnlocked)
                        {
                            IsPlayingUnlockAnimation = true;
                        }
                    }

                }
                else if (player.petmonsters.HasDefeatedThisMonster[(int)_thismonster] == true)
                {

                    IsUnlocked = true;
                }else if(DecksAndDungeons.PlayerDir.PlayerLiveStats.MonstersDefeatedThisBattle !=null)
                {
                    // A kill in the current battle unlocks the tile, starts the animation and
                    // records the defeat on the player, so a tile built later for the same monster
                    // takes the branch above and shows no animation.
                    if(DecksAndDungeons.PlayerDir.PlayerLiveStats.MonstersDefeatedThisBattle[(int)thismonster] >0)
                    {
                        IsUnlocked = true;
                        IsPlayingUnlockAnimation = true;
                        player.petmonsters.HasDefeatedThisMonster[(int)_thismonster] =  true;
                    }
                }


                if (!IsUnlocked)
                {

                    // A locked tile whose selected-dungeon reputation level is at least the
                    // enemy's RepLock (and is not a boss variant) is drawn as a half-transparent
                    // grey silhouette. For example, level 3 against RepLock 2 gives grey, while
                    // level 1 against RepLock 2 gives solid black.
                    if(player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon) >= EnemyData.GetEnemyProfile(_thismonster, null).ref_ENMY.RepLock && IsBossVariant == false)
                    {


                        simplerenderer.SetAlpha(0.5f);
                        simplerenderer.SetAllColours(0.5f, 0.5f, 0.5f);

                        NotDefeatedYet = true;

                    }
                    else
                    {
                        simplerenderer.SetAllColours(0f, 0f, 0f);
                    }


                }

            }
            else if (player.petmonsters.HasCaughtThisArLeastOnce(thismonster) || IsPVP)
            {
                // Outside tower results, catching the monster once or being in PVP shows it in
                // full colour; a seen-only monster is drawn at 0.2 alpha, and an unknown one is
                // drawn as a black silhouette.
                IsUnlocked = true;


            }
            else if (player.petmonsters.HasSeenThisMonster(thismonster))
            {
                simplerenderer.SetAlpha(0.2f);
                Seen = true;
            }
            else
            {
                simplerenderer.SetAllColours(0f, 0f, 0f);
            }

            SelectedBG = new GameObject();
            SelectedBG.DrawRect = Game1.WhitePixelRect;
            SelectedBG.SetDrawOriginToCentre();
            SelectedBG.SetAlpha(0.2f);

            // Base sizes are a 3x sprite, a 130-wide tile whose height is scaled by the vertical
            // screen ratio, and a 124 highlight, all times Multiply. With RescaleForPC the tile
            // becomes 65 wide.
            simplerenderer.scale = 3f * Multiply;
            Vscale = new Vector2(130f, 130f * Galvovio.ScreenRatioUpwardsMultiplier.Y)*Multiply;

            SelectedBG.scale = 124f * Multiply;

            // PVP takes precedence over tower results: it halves the sizes again times the
            // ultrawide multiplier and replaces the frame scale outright, while tower results
            // halve every size.
            if (IsPVP)
            {
                FrameForWHoleThing.scale = 1f*Galvovio.UltraWideSreenUpwardsMultiplier;
                SelectedBG.scale *= 0.5f*Galvovio.UltraWideSreenUpwardsMultiplier;
                simplerenderer.scale *= 0.5f*Galvovio.UltraWideSreenUpwardsMultiplier;
                Vscale *= 0.5f * Galvovio.UltraWideSreenUpwardsMultiplier;
            }
            else if (IsForTowerResults)
            {
                float Scale2 = 0.5f;
                FrameForWHoleThing.scale *= Scale2;
                SelectedBG.scale *= Scale2;
                simplerenderer.scale *= Scale2;
                Vscale *= Scale2;
            }


            

        }



        public void SetAsPVP(PlayerDir.PVP.Mnstr mnstr)
        {
        }



        /// <summary>
        /// Shrinks the sprite and tile to about two thirds and turns on the level label; each
        /// further call shrinks them again.
        /// </summary>
        public void SetForSellAndMove(int Level)
        {
            MnstrLevel = Level;
            simplerenderer.scale *= 0.666f;
            Vscale *= 0.66666f;
        }



        /// <summary>
        /// Returns true when this frame's first release tap falls in the Vscale box at Location
        /// plus Offset. Tower-results tiles never report taps, and the unlock timer advances
        /// whether or not a tap happens.
        /// </summary>
        public bool UpdateCollectedMonster(Player player, Vector2 Offset, float DeltaTime)
        {

            if (IsPlayingUnlockAnimation)
            {
                if(AnimationTmer < 1f)
                {
                    AnimationTmer += 0.5f*DeltaTime;

                    // Clamps the timer so the overshoot of the last step never pushes the scale
                    // factor below the base size.
                    if (AnimationTmer > 1f)
                    {
                        AnimationTmer = 1f;
                    }
                }


            }





            // Only a release whose X is positive is treated as a tap this frame.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                if (IsForTowerResults == false)
                {
                   

                    if (MathStuff.CheckPointCollision(true, Location + Offset, 1f, Vscale.X, Vscale.Y, player.player.touchinput.ReleaseTapArray[0]))
                    {
                        return true;
                    }
                }
            }

            return false;


        }



        public void DrawCollectedMonster(Vector2 Offset)
        {

            if (this.Selected)
            {
                SelectedBG.fAlpha = 0.6f;
                SelectedBG.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset);
                FrameForWHoleThing.SetAllColours(ColourData.Gold);
                FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset,Vscale);
                FrameForWHoleThing.SetAllColours(Vector3.One);
            }
            else
            {
                FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset, Vscale);
            }


            // Draws the sprite three times, starting at 3x, 4x and 5x the base scale and shrinking
            // to 1x as the timer reaches 1, each faded in by the timer. At timer 0.5 the copies
            // are 2x, 2.5x and 3x at alpha 0.5. The base scale is restored after every copy so the
            // change never accumulates.
            if (IsPlayingUnlockAnimation)
            {

                float scale = simplerenderer.scale;

                simplerenderer.scale = scale * (1f + (1f - AnimationTmer) * 2f);
                simplerenderer.fAlpha = AnimationTmer;
                simplerenderer.DrawSimpleEnemyRenderer(Location + Offset);

                simplerenderer.scale = scale;

                simplerenderer.scale = scale * (1f + (1f - AnimationTmer) * 3f);
                simplerenderer.fAlpha = AnimationTmer;
                simplerenderer.DrawSimpleEnemyRenderer(Location + Offset);

                simplerenderer.scale = scale;

                simplerenderer.scale = scale * (1f + (1f - AnimationTmer) * 4f);
                simplerenderer.fAlpha = AnimationTmer;
                simplerenderer.DrawSimpleEnemyRenderer(Location + Offset);

                

                simplerenderer.scale = scale;

                float NewSizeie = 2f;

                if (DebugFlags.IsPremiumPCVersion)
                {
                    NewSizeie = RenderMath.GetPixelSizeBestMatch(1f);
                }



                

                // The flashing gold caption sits at the tile's top-right corner, half of Vscale
                // right of and above Location.
                TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(949), NewSizeie, Location + Offset + new Vector2(Vscale.X * 0.5f, -Vscale.Y * 0.5f), Color.Goldenrod, GalvoVio.Objects.FlashingAlpha.Fast.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch03, false,true);



                // Returning here skips the level label and the normal sprite while the animation
                // plays.
                return;
            }




            {

                if (MnstrLevel > -1)
                {

                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        // The PC build uses the pixel-matched size and springFont; other builds
                        // use CleanFont at 0.15, each placed just inside the top-right corner.
                        TextFunctions.DrawTextWithDropShadow("L" + (MnstrLevel + 1).ToString(), RenderMath.GetPixelSizeBestMatch(1f), Location + Offset + new Vector2(Vscale.X * 0.42f, -Vscale.Y * 0.43f), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03,false,true);

                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow("L" + (MnstrLevel + 1).ToString(), 0.15f, Location + Offset + new Vector2(Vscale.X * 0.45f, -Vscale.Y * 0.45f), Color.White, 1f, AssetContainer.CleanFont, AssetContainer.pointspritebatch03,false,true);

                    }



                }

                if (IsUnlocked == false && IsForTowerResults && NotDefeatedYet)
                {
                    // Alpha pulses at 0.3 plus 0.3 times the medium flashing value, and this alpha
                    // stays on the renderer after the draw.
                    simplerenderer.fAlpha = GalvoVio.Objects.FlashingAlpha.Medium.fAlpha * 0.3f;

                    simplerenderer.fAlpha += 0.3f;

                    simplerenderer.DrawSimpleEnemyRenderer(Location + Offset);


                    TextFunctions.DrawTextWithDropShadow("?", 2f, Location + Offset + new Vector2(Vscale.X * 0.5f, -Vscale.Y * 0.5f), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, true);

                    return;
                }



                simplerenderer.DrawSimpleEnemyRenderer(Location + Offset);
            }
        }
    }
}
