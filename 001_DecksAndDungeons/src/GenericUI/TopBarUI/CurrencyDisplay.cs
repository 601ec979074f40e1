/*
 * Draws one currency counter in the top bar and reports when the player taps it. The counter is a
 * nine-slice frame, a shard icon for the chosen reward type, and the amount. The constructor fixes
 * position, width and icon offset per reward type, and picks text and icon scales, with extra
 * scaling on the premium PC build. Each frame, UpdateCurrencyDisplay should run before
 * DrawCurrencyDisplay. Update reads the amount from player stats, advances the slide lerp and sets
 * MouseOver once the slide has settled; draw consumes MouseOver to paint the highlight frame once.
 * Update and draw use the same scaler and Voffset rule, so the mouse hit box matches the drawn
 * frame on PC.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using GalvoVio.Localization;
using GalvoVio.Input;

namespace DecksAndDungeons.GenericUI.TopBarUI
{
    class CurrencyDisplay
    {
        //Frame around currency amount
        GalvoVio.GameObjectNineSlice Frames;

        //Frame when_mouseover
        GalvoVio.GameObjectNineSlice FramesMouseOver;

        //where the qshard sits
        public Vector2 Location;

        //the qshard instance
        Q_Shard qshard;

        /// <summary>
        /// Vertical slide for the whole counter. Draw adds Value * 250 pixels, so -1 sits 250
        /// pixels above the resting place and 0 is at rest. Hit tests only run while Value is
        /// exactly 0.
        /// </summary>
        GalvoVio.LerpHandler_Float lerper;

        //The currency amount
        public int CUrrecnyValue;

        //What currency it will display
        BattlePassDisplay.RewardType reward;

        //Will be horrible hard coded and tweaked.
        public float Widtss;
        /// <summary>
        /// Horizontal offset from Location to the shard icon. The amount text is drawn 20 pixels
        /// right of it, or 10 for the max label.
        /// </summary>
        float TOff;
        /// <summary>
        /// Only the Pill and Merc branches of the update set this. When true, draw shows a
        /// localized label in yellow-green instead of the number.
        /// </summary>
        bool Max;

        //Mouseover for popup purposes
        public bool MouseOver = false;

        //Pop up will block mouse over opening
        public bool blockmousover = false;

        //Always gona be use scales. Cheap hard coded way
        float ScaleIsThree;
        float ScaleIsOne;
        float ScaleIsTwo;

        /// <summary>
        /// Only matters on the premium PC build: it doubles the three scales and keeps the frame at
        /// full width instead of shrinking it to 60%.
        /// </summary>
        bool MakeBigOnPC = false;

        /// <summary>
        /// Once ForceString is called, this text replaces both the number and the max label in
        /// every draw. No method here sets UseOverrdeString back to false.
        /// </summary>
        string NewString;
        bool UseOverrdeString = false;

        //Constructor needs to know what currecny count to display
        public CurrencyDisplay(BattlePassDisplay.RewardType _reward, bool _MakeBigOnPC = false)
        {                       
            //Font hack for PC
            MakeBigOnPC = _MakeBigOnPC;
            // Off PC these stay 1, 2 and 3. In draw, ScaleIsThree sizes the amount text and
            // ScaleIsOne sizes the shard icon.
            ScaleIsThree = 3;
            ScaleIsOne = 1;
            ScaleIsTwo = 2;
            if (DebugFlags.IsPremiumPCVersion)
            {
                ScaleIsTwo = RenderMath.GetPixelSizeBestMatch(2);
                ScaleIsThree = RenderMath.GetPixelSizeBestMatch(1);
                ScaleIsOne = RenderMath.GetPixelSizeBestMatch(1);
                // On PC, ScaleIsOne is half the best match for 1; all three are then doubled when
                // MakeBigOnPC is set.
                ScaleIsOne *= 0.5f;
                if(MakeBigOnPC == true)
                {
                    ScaleIsTwo *= 2;
                    ScaleIsThree *= 2;
                    ScaleIsOne *= 2;
                }            
            }

            //El hard cod a stashus
            reward = _reward;

            Widtss = 150;
            TOff = -60;
            



            // The icon's scale is overwritten with ScaleIsOne before every draw, so the value
            // given here does not last.
            qshard = new Q_Shard(reward,2,true,false);
            Frames = new GalvoVio.GameObjectNineSlice(new Rectangle(13,23,9,9), 3);
            FramesMouseOver = new GalvoVio.GameObjectNineSlice(new Rectangle(23, 23, 9, 9), 3);
            //Slab that sits in top right frame
            Location = new Vector2(412, 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier);

            //Quick fire to get q in correct spot
            if (reward == BattlePassDisplay.RewardType.Q)
            {
                // Worked example for Q: X 242 with the default width 150 and icon offset -60 puts
                // the icon at 182 and the text at 202.
                Location.X = 242;
            }

            lerper = new GalvoVio.LerpHandler_Float();
            // Starts at -1 and moves toward 0, so a new counter slides down into place and ignores
            // input until it arrives.
            lerper.SetLerp(true, -1, 0, 3);

            Frames.scale = 2;
            if (DebugFlags.IsPremiumPCVersion)
            {              
                // The mouse-over frame copies this scale further down, so that copy must stay
                // after this PC override.
                Frames.scale = RenderMath.GetPixelSizeBestMatch(1.5f);
            }


            //Yet more hardcoding of positioning
            if (reward == BattlePassDisplay.RewardType.Pill)
            {
                // Pill, Merc and Dust use narrower frames and smaller icon offsets. For example,
                // Pill at 712 with offset -22 puts its text at 712 - 22 + 20 = 710.
                Location.X = 712;
                Widtss = 80;
                TOff = -22;
            }
            if (reward == BattlePassDisplay.RewardType.Merc)
            {
                Location.X = 812;
                Widtss = 80;
                TOff = -22;
            }
            if (reward == BattlePassDisplay.RewardType.Dust)
            {
                Location.X = 932;
                Widtss = 120;
                TOff = -42;
            }

            FramesMouseOver.scale = Frames.scale;



        }

        public void LerpOnAutoComplete()
        {
            // Sets both lerp values to 0, so the counter is treated as already at rest and accepts
            // input on the next update.
            lerper.SetLerp(true, 0, 0, 3, true);
        }

        //Update, is there currency to display and what is currency amount
        //Returns true if the currency display was tapped
        public bool UpdateCurrencyDisplay(float DeltaTime, Player player)
        {
            // Same as the offset overload with no extra shift.
            return UpdateCurrencyDisplay(DeltaTime, player, Vector2.Zero);
        }
        public bool UpdateCurrencyDisplay(float DeltaTime, Player player, Vector2 OFFSET)
        {
            float scaler = 1;
            Vector2 Voffset = Vector2.Zero;
            if (DebugFlags.IsPremiumPCVersion)
            {
                if (MakeBigOnPC != true)
                {
                    // On PC without MakeBigOnPC the width shrinks to 60%, and Voffset moves it
                    // left by half the removed width. For example, Widtss 150 gives width 90 and
                    // Voffset.X = (150 - 90) * -0.5 = -30.
                    scaler = 0.6f;
                    Voffset.X = (Widtss - Widtss * scaler) * -0.5f;
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);

            // The amount is re-read from stats on every update. Any reward type not matched below
            // falls through to GetGC.
            if (reward == BattlePassDisplay.RewardType.Q)
            {
                CUrrecnyValue = player.stats.GetPC();
            }
            else if (reward == BattlePassDisplay.RewardType.Pill)
            {
                CUrrecnyValue = player.stats.GetPills();
                // Once either capped currency reaches 99, Max is set, and it clears again when the
                // count drops below 99.
                Max = CUrrecnyValue >= 99;
            }
            else if (reward == BattlePassDisplay.RewardType.Merc)
            {
                CUrrecnyValue = player.stats.GetAutoPlay();
                Max = CUrrecnyValue >= 99;
            }
            else if (reward == BattlePassDisplay.RewardType.Dust)
            {
                CUrrecnyValue = player.stats.GetQDst();
            }
            else if(reward == BattlePassDisplay.RewardType.MonsterKey)
            {
                CUrrecnyValue = player.stats.GetMonkey();
            }
            else
            {
                CUrrecnyValue = player.stats.GetGC();
            }

            // No hover or tap is accepted while the counter is still sliding.
            if (lerper.Value == 0)
            {                
                // A mouse X at or below 0 counts as no pointer. The hit box is the frame width by
                // 45 pixels, scaled by the screen ratio. Draw clears MouseOver, so the highlight
                // needs a fresh hit every frame.
                if (MouseStatus.MousePosition.X > 0 && MathStuff.CheckPointCollision(true, Location + OFFSET +Voffset, 1, Widtss * scaler, 45 * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition) == true)
                {
                    MouseOver = true;
                }

                // A held touch inside the box also lights the highlight.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0 && MathStuff.CheckPointCollision(true, Location + OFFSET, 1, Widtss * scaler, 45 * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]) == true)
                {
                    MouseOver = true;
                }

                // A release tap with X above 0 counts as a tap this frame.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    // Under direct control, any release tap makes the update return false before
                    // the hit test.
                    if(DebugFlags.IsUsingDirectControl)
                    {
                        Console.WriteLine("QuantumDustPopUpBlocked");
                        return false;
                    }
                    
                    if (MathStuff.CheckPointCollision(true, Location + OFFSET, 1, Widtss * scaler, 45 * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]) == true)
                    {
                        // Clears the player's input before returning true, so the caller receives
                        // the tap as consumed here.
                        player.inputmap.ClearAllInput(player);
                        return true;
                    }
                }
            }

           

            return false;
        }

        //Draw the currency 
        public void DrawCurrencyDisplay()
        {
            // Draws at Location with no extra offset.
            DrawCurrencyDisplay(Vector2.Zero);
        }

        public void ForceString(string _NewString)
        {
            UseOverrdeString = true;
            NewString = _NewString;
        }
        public void DrawCurrencyDisplay(Vector2 Offset)
        {
            // Offset becomes the absolute position: caller offset plus Location plus the slide,
            // which is 250 pixels up at Value -1.
            Offset += Location + new Vector2(0,  lerper.Value * 250);

            float scaler = 1;
            Vector2 Voffset = Vector2.Zero;
            if (DebugFlags.IsPremiumPCVersion)
            {
                if (MakeBigOnPC != true)
                {
                    scaler = 0.6f;
                    Voffset.X = (Widtss - Widtss * scaler) * -0.5f;
                } 
            }

            // The frame is Widtss * scaler wide and 30 * scaler tall, with the height scaled by
            // both screen multipliers.
            Frames.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset + Voffset, new Vector2(Widtss * scaler, 30 * scaler * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));

            qshard.scale = ScaleIsOne;
            qshard.DrawQ_Shard(Offset + new Vector2(TOff, 0), AssetContainer.pointspritebatch05, 1, false);
            // Text priority: a forced string wins over the max label, which wins over the plain
            // number.
            if (UseOverrdeString == true)
                TextFunctions.DrawTextWithDropShadow(NewString, ScaleIsThree, Offset + new Vector2(TOff + 20, -3.3333f * ScaleIsThree * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05);
            else if(Max == true)
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(511), 2.5f, Offset + new Vector2(TOff + 10, -10.0f*Galvovio.ScreenRatioUpwardsMultiplier.Y),Color.YellowGreen, 1,AssetContainer.springFont, AssetContainer.pointspritebatch05);
            else
                TextFunctions.DrawTextWithDropShadow(CUrrecnyValue.ToString(), ScaleIsThree, Offset + new Vector2(TOff + 20, -3.3333f * ScaleIsThree * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05);

            // MouseOver is cleared only when the highlight actually draws. While blockmousover is
            // set it stays true and shows as soon as the block lifts.
            if(MouseOver == true && blockmousover == false)
            {
                MouseOver = false;
                FramesMouseOver.fAlpha = 0.5f;
                FramesMouseOver.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset + Frames.vLocation + Voffset, new Vector2(Widtss * scaler, 30 * scaler * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier));
            }

         

        }
    }
}
