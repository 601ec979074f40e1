/*
 * Shows a tappable overworld button that opens the land-buying setup, but only when the home
 * layout already holds at least GameFlags.BuyLandThreshold monster pens. The constructor decides
 * once whether the button is active and picks a sprite region by language. UpdateBuyMoreLandButton
 * fades the button in only in the main overworld view, hit-tests the first released tap and
 * switches game state. DrawBuyMoreLandButton reprojects the stored world position before drawing.
 * While inactive, both methods do nothing.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Overworld.BuyMoreLand
{
    class BuyMoreLandButton : GameObject
    {
        /// <summary>
        /// World-space anchor; vLocation holds its screen-space projection, recomputed each frame
        /// so the button stays on its tile as the view moves.
        /// </summary>
        Vector2 Location;
        public BuyMoreLandButton(Player player)
        {   
            
            // Activity is fixed here; adding pens later does not activate an existing button until
            // a new one is constructed.
            if (player.homelayout.GetTotalMonsterPens() >= GameFlags.BuyLandThreshold)
            {
                this.bActive = true;
                if (PlayerDir.PStats.thislanguage == GalvoVio.Localization.Language.English)
                {
                    DrawRect = new Rectangle(521, 922, 56, 70);
                }
                else
                {
                    DrawRect = new Rectangle(578, 922, 49, 70);
                }

                SetDrawOriginToCentre();
                // Anchored at tile column 18, one row past UsableYHeight.
                this.Location = GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(18,
                    DecksAndDungeons.PlayerDir.HomeLayout.UsableYHeight + 1));
                SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.BottomLeft);
            }
            else
            {
                this.bActive = false;
            }
        }

        public void UpdateBuyMoreLandButton(Player player,float DeltaTime)
        {
            if (bActive)
            {
                if(OverworldManager.overworldmode != OverworldMode.MainView)
                {
                    // Comparing fTargetAlpha keeps the 0.2-second fade from being restarted every
                    // frame.
                    if(fTargetAlpha != 0.0f)
                    {
                        SetAlpha(false, 0.2f, 1f, 0f);
                    }
                }
                else
                {
                    if (fTargetAlpha != 1.0f)
                    {
                        SetAlpha(false, 0.2f, 0f, 1f);
                    }
                }

                UpdateColours(DeltaTime);

                if (OverworldManager.overworldmode == OverworldMode.MainView)
                {
                    vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(Location);

                    // The test point is lifted by half the scaled, ratio-adjusted height; e.g.
                    // height 70, scale 1, multiplier 1 moves it 35 units up.
                    if (MathStuff.CheckPointCollision(true,this.vLocation- new Vector2(0f,DrawRect.Height*scale*Galvovio.ScreenRatioUpwardsMultiplier.Y*0.5f), scale, DrawRect.Width, DrawRect.Height*Galvovio.ScreenRatioUpwardsMultiplier.Y,
                        player.player.touchinput.ReleaseTapArray[0]) == true)
                    {
                        // The tap slot is not cleared here.
                        Game1.SetNextGameState(GAMESTATE.BuyLandSetUp);
                        Game1.ForceSwitchToNextGameState = true;
                    }
                }
            }
        }

        public void DrawBuyMoreLandButton()
        {
            if (bActive)
            {
                // Projected again here so drawing is right even on frames where Update skipped the
                // projection outside the main view.
                vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(Location);
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
            }
        }

    }
}
