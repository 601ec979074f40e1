/*
 * Builds and runs one clickable store tile: a nine-slice background in one of three tints, a top
 * caption, a bottom caption, an optional shard icon, an optional countdown line and an optional
 * attached IAPButtonItem. The constructor picks fonts, scales and offsets from the row layout, the
 * language and the premium-PC flag, and all later layout depends on these choices. Each frame,
 * UpdateBlockyButtonThing must run before DrawBlockyButtonThing: update sets MouseOver and
 * rebuilds the countdown text, and draw uses both and then clears MouseOver. Update returns true
 * only on the frame a release tap lands inside the tile's rectangle.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Localization;
using GalvoVio.Objects;
using DecksAndDungeons.IAPStore.IAPSideBar;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.Pieces
{

    class BlockyButtonThing
    {
        /// <summary>
        /// Created only for single-row tiles that ask for a coin or Quantonium; it stays null
        /// otherwise, and draw and the premium-PC scaling both check for null.
        /// </summary>
        Q_Shard qshard;
        GameObjectNineSlice BG;
        GameObjectNineSlice BGOver;

        public Vector2 Location;
        /// <summary>
        /// Width and height of the tile in unscaled units, used for the background size, the hit
        /// rectangles and the bottom-text position.
        /// </summary>
        Vector2 VSCale;
        SimpleTextHandler simpletext;
        SimpleTextHandler simpletextBum;
        SimpleTextHandler TimeString;

        public bool MouseOver;

        public IAPButtonItem iapbuttonitem;
        /// <summary>
        /// Set only for single-row tiles; draw then recomputes the bottom text's Y from VSCale on
        /// every call, replacing the Y set in the constructor.
        /// </summary>
        bool RepositionBumText;
        bool UseCleanFontForBum;
        bool UseCleanFontForTop;
        public bool DrawSpecialTimeString;
        public bool isQantoniumCost;
        /// <summary>
        /// IsBlue wins over IsYellow when both are true; if neither is set, the third background
        /// region is used.
        /// </summary>
        public BlockyButtonThing(bool IsBlue, bool IsYellow,string WriteThis,string BumWriter, bool isForDualRow = false,bool _UseCleanFontForTop = false,bool _UseCleanFontForBum = true,bool AddCoin = false,bool IsQuantonium = false)
        {
            // Premium-PC builds shrink the spring-font caption scales to 0.6 of their normal size.
            float ScreenMult = 1;
            if (DebugFlags.IsPremiumPCVersion) { ScreenMult = 0.6f; }
            UseCleanFontForTop = _UseCleanFontForTop;
            UseCleanFontForBum = _UseCleanFontForBum;
            if (IsBlue)
            {
                BG = new GameObjectNineSlice(new Rectangle(376, 155, 93, 93), 31, -1);
            }
            else if (IsYellow)
            {
                BG = new GameObjectNineSlice(new Rectangle(564, 155, 93, 93), 31, -1);
            }
            else
            {
                BG = new GameObjectNineSlice(new Rectangle(470, 155, 93, 93), 31, -1);
            }
            BG.scale = 3 * Galvovio.ScreenRationReductionMultiplier.Y;

            // The X of 190 is replaced at once by 240, so a single-row tile starts at 240 by 360,
            // and a dual-row tile at 200 by 290.
            VSCale = new Vector2(190, 360);
            VSCale.X = 240;
            if (isForDualRow)
            {
                VSCale.Y = 290;
                VSCale.X = 200;
            }
            if (UseCleanFontForTop)
            {
                simpletext = new SimpleTextHandler(WriteThis,AssetContainer.CleanFont,true, 0.3f, 4.5f * Galvovio.UltraWideSreenDownardsMultiplier);
            }
            else
            {
                // For non-English text, captions wider than 82 measured units are squeezed to fit.
                // For example, a width of 164 gives 82 / 164 = 0.5, which halves the caption
                // scale.
                float XScaleMultToFit = 1;
                if (PlayerDir.PStats.thislanguage != Language.English)
                {
                    float XSIze = SpringFontUtil.MeasureString(WriteThis, AssetContainer.springFont).X;
                    if (XSIze > 82)
                    {
                        XScaleMultToFit = 82 / XSIze;
                    }
                }
                simpletext = new SimpleTextHandler(WriteThis, true, 0.25f, 4.5f * Galvovio.UltraWideSreenDownardsMultiplier * XScaleMultToFit * ScreenMult);
            }
            
            simpletext.AutoCompleteParagraph();
 
            // Reduces line spacing to 0.8 so wrapped captions stay inside the tile.
            simpletext.paragraph.linemaker.LocalLineHeightMult = 0.8f;

            simpletext.Location = new Vector2(0, 10);

            if (UseCleanFontForBum)
            {
                simpletextBum = new SimpleTextHandler(BumWriter, AssetContainer.CleanFont, true, 0.3f, 0.25f);
                simpletextBum.Location = new Vector2(0, 10);
            }
            else
            {
                float XScaleMultToFit = 1;
                if (PlayerDir.PStats.thislanguage != Language.English)
                {
                    // Like the top caption, but the fit factor comes from the shared helper with a
                    // target length of 180 instead of the inline 82 check.
                    XScaleMultToFit = TextFunctions.GetStringPercentageReScaledToSpecificLength(BumWriter, 180, 4,AssetContainer.springFont,false);
                }
                simpletextBum = new SimpleTextHandler(BumWriter, true, 0.3f, 4 * XScaleMultToFit * ScreenMult);
                simpletextBum.Location = new Vector2(0, 135) * Galvovio.ScreenRatioUpwardsMultiplier.Y* Galvovio.UltraWideSreenDownardsMultiplier;
            }
            
            simpletextBum.AutoCompleteParagraph();
            simpletextBum.paragraph.linemaker.LocalLineHeightMult = 0.8f;
            RepositionBumText = false;
            // Dual-row tiles rebuild the top caption at a fixed scale of 3 in the spring font,
            // which replaces the clean-font choice and the fit scaling above. Both captions then
            // get fixed Y offsets.
            if(isForDualRow)
            {
                 simpletext = new GenericUI.SimpleTextHandler(WriteThis, true, 0.3f, 3);
                    simpletext.AutoCompleteParagraph();
                    simpletext.Location.Y = -110;
                    simpletextBum.Location.Y = 95;
            }
            else
            {
                RepositionBumText = true;
                // A non-short-circuit OR, so either flag is enough to create the shard. The bottom
                // text moves 20 right to make room for the shard at X -90.
                if (AddCoin|IsQuantonium)
                {
                    qshard = new Q_Shard(2 * Galvovio.UltraWideSreenDownardsMultiplier,!IsQuantonium,true,false,false);
                    simpletextBum.Location.X += 20;

                    qshard.vLocation.X = -90;
                    qshard.DrawOrigin.Y += 3;
                }
                simpletextBum.Location.Y = 0;
                // This replaces the earlier BG.scale with one that also includes the ultra-wide
                // upward multiplier.
                BG.scale = 3 * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier;
                VSCale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier;
                simpletext.Location.Y = 40 * Galvovio.ScreenRatioUpwardsMultiplier.Y* Galvovio.UltraWideSreenDownardsMultiplier;
            }
            // The highlight overlay drawn at low alpha over the tile while the pointer hovers.
            BGOver = new GameObjectNineSlice(new Rectangle(658, 155, 93, 93), 31, -1);

            // Premium-PC builds halve the background scale and the vertical offsets, and widen the
            // tile by 70. Update and draw then apply a 0.5 factor to VSCale, so the hit area and
            // drawn size are half of VSCale.
            if (DebugFlags.IsPremiumPCVersion)
            {
                BG.scale *= 0.5f;
                simpletextBum.Location.Y *= 0.5f;
                if (qshard != null)
                {
                    qshard.scale *= 0.5f;
                    qshard.vLocation *= 0.5f;
                }
                simpletext.Location.Y *= 0.5f;
                VSCale.X += 70;
            }
        }

        public void FlashRed()
        {
            // Only tints the background. BG.UpdateColours in the update loop is what carries the
            // tint forward each frame.
            BG.SetPrimaryColours(0.7f, new Vector3(1, 0, 0));
        }

        public bool UpdateBlockyButtonThing(Vector2 Offset, Player player, float DeltaTime)
        {
            // The countdown text is rebuilt every frame and alternates with the slow flash. While
            // the shared alpha is above 0.7 it shows the fixed "COST RESETS:~" label, otherwise
            // the time string from the check-in tracker. The out flag is not used.
            if(DrawSpecialTimeString)
            {
                bool varr;
                string Amount = player.stats.C1checkin.GetTimeUntilNextCheckIn(Game1.timemanager, out varr);

                if (FlashingAlpha.Slow.fAlpha > 0.7f)
                {
                    TimeString = new SimpleTextHandler("COST RESETS:~", true, 0.6f, 3);
                }
                else
                {
                    TimeString = new SimpleTextHandler(Amount, true, 0.6f, 3);
                }
                TimeString.AutoCompleteParagraph();
            }
            float Decrease = 1;
            if (DebugFlags.IsPremiumPCVersion)
            {
                Decrease = 0.5f;
            }
            BG.UpdateColours(DeltaTime);
            if (iapbuttonitem != null)
            {
                iapbuttonitem.UpdateIAPButtonItem(DeltaTime,player);
            }
            // The first touch point is tested against the full VSCale, and the mouse is tested
            // against the size scaled by Decrease. Either hit sets MouseOver, but only when not on
            // a pure controller and only when IAP card decks are not blocked.
            if (MathStuff.CheckPointCollision(true, this.Location + Offset, 1, VSCale.X, VSCale.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    if (!FeatureFlags.BlockIAPCardDecks)
                    {
                        MouseOver = true;
                    }
                }
            }
            else if (MathStuff.CheckPointCollision(true, this.Location + Offset, 1, VSCale.X*Decrease, VSCale.Y * Decrease, MouseStatus.MousePosition))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    if (!FeatureFlags.BlockIAPCardDecks)
                    {
                        MouseOver = true;
                    }
                }
            }
            // The click result comes only from ReleaseTapArray[0]. It ignores MouseOver and the
            // feature flag, so a blocked tile still reports a tap.
            if (MathStuff.CheckPointCollision(true, this.Location + Offset, 1, VSCale.X * Decrease, VSCale.Y * Decrease, player.player.touchinput.ReleaseTapArray[0]))
            {
                return true;
            }
            return false;
        }

        public void DrawBlockyButtonThing(Vector2 Offset, bool UseBatch5 = false)
        {
            // Batch 03 is the default, and UseBatch5 switches the background, the text and the
            // shard to batch 05.
            SpriteBatch SBuse = AssetContainer.pointspritebatch03;
            if (UseBatch5) { SBuse = AssetContainer.pointspritebatch05; }
            float Decrease = 1;
            if (DebugFlags.IsPremiumPCVersion)
            {
                Decrease = 0.5f;
            }
            BG.DrawGameObjectNineSlice(SBuse, AssetContainer.SpriteSheet, this.Location + Offset, VSCale * Decrease);
            if (iapbuttonitem != null)
            {
                iapbuttonitem.DrawIAPButtonItem(Offset + this.Location, SBuse,MouseOver,VSCale);
            }


            // Each caption is drawn twice: a black pass shifted by (2,2) at 1.4 as a shadow, then
            // a white pass at the true position.
            simpletext.paragraph.linemaker.SetAllColours(0,0,0);
            simpletext.DrawSimpleTextHandler(Offset + this.Location + new Vector2(2,2),1.4f,SBuse);

            simpletext.paragraph.linemaker.SetAllColours(1,1,1);
            simpletext.DrawSimpleTextHandler(Offset + this.Location,1,SBuse);
            if (RepositionBumText)
            {
                // Puts the bottom caption near the lower edge. For example, with VSCale.Y 360,
                // Decrease 1 and a multiplier of 1, Y = 180 - 45 = 135.
                simpletextBum.Location.Y = (VSCale.Y * 0.5f)*Decrease;
                simpletextBum.Location.Y -= 45*Galvovio.UltraWideSreenUpwardsMultiplier * Decrease;
            }
            if(DrawSpecialTimeString)
            {
                // The countdown always goes to batch 05, whatever UseBatch5 is.
                TimeString.Location.Y = 0;

                TimeString.paragraph.linemaker.SetAllColours(0,0,0);
                TimeString.DrawSimpleTextHandler(Offset + this.Location, 1.4f, AssetContainer.pointspritebatch05);

                TimeString.paragraph.linemaker.SetAllColours(ColourData.Gold);
                TimeString.DrawSimpleTextHandler(Offset + this.Location + new Vector2(2, 2), 1.4f, AssetContainer.pointspritebatch05);
            }
            SpriteBatch SB = SBuse;
            // Clean-font bottom text goes to the main sprite batch unless batch 05 was requested.
            if (UseCleanFontForBum && !UseBatch5)
            {
               SB = AssetContainer.spriteBatch;
            }
            simpletextBum.paragraph.linemaker.SetAllColours(0, 0, 0);
            simpletextBum.DrawSimpleTextHandler(Offset + this.Location + new Vector2(2, 2*Galvovio.ScreenRatioUpwardsMultiplier.Y), 1.4f, SB);
            simpletextBum.paragraph.linemaker.SetAllColours(1, 1, 1);
            simpletextBum.DrawSimpleTextHandler(Offset + this.Location, 1, SB);

            if(qshard!= null)
            {
                // The shard follows the bottom text's current location, so it moves with the
                // repositioning above.
                qshard.DrawQ_Shard(Offset + this.Location+simpletextBum.Location,SBuse);
            }
            if (MouseOver)
            {
                BGOver.scale = BG.scale;
                BGOver.SetAlpha(0.2f);
                BGOver.DrawGameObjectNineSlice(SBuse, AssetContainer.SpriteSheet, this.Location + Offset, VSCale * Decrease);
            }
            // Cleared after every draw, so the highlight only shows on frames where update
            // detected a hover again.
            MouseOver = false;
        }
    }
}
