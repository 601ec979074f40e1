/*
 * A purchase button that pairs a label with a price button and a currency shard icon, framed by a
 * nine-slice box. By default it checks and spends the player's PC balance; after MakeSoft it
 * checks and spends GC and shows a coin icon. Each frame UpdatePCButton refreshes affordability
 * and hover, then returns true when a release tap lands inside the box and the cost has been paid.
 * If the player can't afford it, the same tap sends them to the store instead, except in premium
 * or demo builds. DrawPCButton renders the frame, label, button and shard, then clears the hover
 * flag, so update must run before each draw.
 */
using DecksAndDungeons.IAPStore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Localization = GalvoVio.Localization;
using GalvoVio.Input;

namespace DecksAndDungeons.GenericUI
{
    class PCButton
    {

        TextButton button;
        bool CanAfford;
        GameObjectNineSlice nineslicer;
        GameObjectNineSlice MouseOverObj;
        string MainText;
        GameObject TXT;
        bool Darken;
        public Vector2 Location;

        Vector2 BBScale;
        bool MouseOver;
        float EXTRA;
        int _Cost;
        int CCS;
        Q_Shard qShard;
        bool IsSimple;
        bool soft;
        public PCButton(Player player, int Cost, string Main, bool _Darken, bool _IsSimple = false, int Length = 150)
        {
            IsSimple = _IsSimple;
            _Cost = Cost;
            // CCS holds the cost times -3. Dividing it by -3 when spending recovers the cost; for
            // example, a cost of 40 gives -120, which turns back into 40.
            CCS = Cost * -3;
            EXTRA = 100f;
            Darken = _Darken;
            MainText = Main;
            button = new TextButton("    " + Localization.Localization.GetText(Localization.TextEnum.BUYMENUQUANTONIUMPART) + " " + Cost.ToString()+" ", Length);
            TXT = new GameObject();
            TXT.SetAllColours(ColourData.Gold);
            TXT.scale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                TXT.scale = RenderMath.GetPixelSizeBestMatch(2f);
            }
            button.SetVScale(new Vector2(button.GetVSCAle().X, 37f * Galvovio.UltraWideSreenUpwardsMultiplier));
            // BBScale is both the hit box and the frame size: the button size plus 112 wide and 16
            // tall.
            BBScale = button.GetVSCAle() + new Vector2(EXTRA + 12, 16);
            CanAfford = player.stats.GetPC(true) >= _Cost;

            SetCanAfford();

            qShard = new Q_Shard(2f, false,false,false,false);

            // Wider buttons shift the shard left by half the extra length; for example, a length
            // of 200 puts it at X = -25.
            if (Length > 150)
            {
                qShard.vLocation.X = (Length - 150);
                qShard.vLocation.X *= -.5f;
            }
        }

        /// <summary>
        /// Switches the button to GC pricing. It replaces the shard with a coin icon and recomputes
        /// affordability against GC.
        /// </summary>
        public void MakeSoft(Player player)
        {
            soft = true;
            float shardScale = 2f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                shardScale = RenderMath.GetPixelSizeBestMatch(1f);
            }
            qShard = new Q_Shard(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, shardScale,true,false);

            CanAfford = player.stats.GetGC(true) >= _Cost;

            SetCanAfford();

            qShard.DrawOrigin.X += 10;

        }


        /// <summary>
        /// Besides setting the button red or gold, this rebuilds both nine-slice frames each time,
        /// so the Darken tint is reapplied on every call.
        /// </summary>
        void SetCanAfford()
        {
            if (!CanAfford)
            {
                button.SetRed();
            }
            else
            {
                button.SetGold();
            }

            MouseOverObj = new GameObjectNineSlice(new Rectangle(123, 650, 21, 21), 7, -1);
            nineslicer = new GameObjectNineSlice(new Rectangle(101, 650, 21, 21), 7, -1);
            nineslicer.scale = 2f;
            MouseOverObj.scale = 2f;
            if (Darken)
            {
                nineslicer.SetAllColours(.8f, .8f, .8f);
            }
        }

        public bool UpdatePCButton(Vector2 Offset, Player player)
        {

            // In soft mode, when the stored flag already matches, the else comparison against the
            // negated test is true. SetCanAfford then runs again with the same value, so the
            // frames are rebuilt on every update.
            if (soft)
            {
                if (CanAfford!= player.stats.GetGC(true) >= _Cost)
                {
                    CanAfford = player.stats.GetGC(true) >= _Cost;
                    SetCanAfford();
                }
                else
                {
                    if (CanAfford != player.stats.GetGC(true) < _Cost)
                    {
                        CanAfford = player.stats.GetGC(true) >= _Cost;
                        SetCanAfford();
                    }
                }
            }
            else
            {
                if (CanAfford != player.stats.GetPC(true) >= _Cost)
                {
                    CanAfford = player.stats.GetPC(true) >= _Cost;
                    SetCanAfford();
                }
            }

            Offset += Location;
            

            // A touch or a mouse position inside the box sets hover, unless a controller is in use
            // without a mouse. Nothing here clears the flag; only the draw methods reset it.
            if (MathStuff.CheckPointCollision(true, Offset, 1f, BBScale.X, BBScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    MouseOver = true;
                }
            }

            if (MathStuff.CheckPointCollision(true, Offset, 1f, BBScale.X, BBScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    MouseOver = true;
                }
            }

            button.MouseOver = MouseOver;


            // A purchase is triggered by a release tap, not by a press.
            if (MathStuff.CheckPointCollision(true, Offset, 1f, BBScale.X, BBScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                if (CanAfford)
                {
                    if (soft)
                    {
                        player.stats.SpendGC(CCS / -3);
                    }
                    else
                    {
                        player.stats.SpendPC(CCS / -3);
                    }
                    return true;
                }
                else if (!DebugFlags.IsPremiumPCVersion && !DebugFlags.IsAppleDemoVersion)
                {
                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                    player.livestats.StoreGoToThis = IAPPageType.CurrencyQuantonium;
                    player.livestats.IAPPrevious = GAMESTATE.OverWorldSetUp;
                    Game1.screenfade.BeginFade(true);
                    player.livestats.IAPPrevious = Game1.gamestate;


                }
            }

                return false;
        }

        public void DrawPCButton(Vector2 Offset, SpriteBatch spritebatch,float ALphaMult = 1f)
        {
            Offset += Location;
            // The label starts at the box's left edge plus 5. For example, a button 150 wide gives
            // (150 + 100) * -0.5 + 5 = -120.
            TXT.vLocation.X = (button.GetVSCAle().X + EXTRA) * -.5f;
            TXT.vLocation.X += 5;
            TXT.vLocation.Y = -13;
            if (!IsSimple)
            {
                if (MouseOver)
                {
                    MouseOverObj.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, BBScale);
                }
                else
                {
                    nineslicer.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, BBScale);
                }
            }


            // Simple mode draws no frame or label, only the price button and the shard at their
            // own offsets.
            if (IsSimple)
            {
                button.MouseOver = MouseOver;
                button.DrawTextButton(Offset + new Vector2(EXTRA * .5f, 0), spritebatch,1f);

                qShard.DrawQ_Shard(Offset + new Vector2(0,0), spritebatch,1f,false);

                qShard.scale = 1f;
                MouseOver = false;
                return;
            }

            // Outside English, the label is shrunk to fit the space left of the button: BBScale.X
            // minus the button width minus 20.
            float percentScale = 1f;
            if (PlayerDir.PStats.thislanguage != Localization.Language.English)
            {
                percentScale = TextFunctions.GetStringPercentageReScaledToSpecificLength(MainText, BBScale.X - button.GetVSCAle().X - 20f, TXT.scale, AssetContainer.springFont, false, 1f);
            }

            TextFunctions.DrawTextWithDropShadow(MainText, TXT.scale * percentScale, TXT.vLocation + Offset, TXT.GetColour(), TXT.fAlpha * nineslicer.fAlpha * ALphaMult, AssetContainer.springFont, spritebatch, false);
            MouseOver = false;
            button.DrawTextButton(Offset + new Vector2(EXTRA * .5f, 0), spritebatch,1f);

            // The 30-pixel shift applies only to the shard, because the label and button have
            // already been drawn.
            if (DebugFlags.IsPremiumPCVersion)
            {
                qShard.scale = RenderMath.GetPixelSizeBestMatch(1f) * .5f;
                Offset.X += 30f;
            }
            else
            {
                qShard.scale = 1f;
            }

            qShard.DrawQ_Shard(Offset + new Vector2(-10,0), spritebatch, 1f, false);
        }
   
    }
}
