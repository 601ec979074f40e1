/*
 * Shows a framed panel with the hero sprite, an XP bar, and text for XP earned, level and HP, all
 * shifted sideways by an exit lerp. Each update advances the XPUpBar; every rank it completes
 * moves CurrentHPIndex forward and starts a pop on the HP text. The caller polls tryToComplete,
 * which can also switch on triple speed, and calls LerpOff to slide the panel off to the left.
 */
using DecksAndDungeons.Characters;
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.Results.XPDisplay
{
    class CharacterAndXPBar
    {
        XPUpBar xpupbar;
        public Vector2 LocationTopMiddle;
        SimpleCharacterRenderer Character;
        PopLerper poplerp;
        /// <summary>
        /// HP is indexed by ranks gained, so it needs at least EndingRank minus StartingRank plus
        /// one entries.
        /// </summary>
        int[] HP;
        int CurrentHPIndex;
        public bool IsSpeedUp;
        int XPTotalEarned;
        LerpHandler_Float exitlerper;
        GameObjectNineSlice FrameForWHoleThing;
        public CharacterAndXPBar(float StartingFullness, int StartingRank, int EndingRank, float EndingFullness
            , CharacterType character, int[] _HP,int _XPTotalEarned)
        {
            exitlerper = new LerpHandler_Float();
            XPTotalEarned = _XPTotalEarned;
            xpupbar = new XPUpBar(StartingFullness, StartingRank, EndingRank, EndingFullness);
            LocationTopMiddle = new Vector2(512f, 200f * Galvovio.UltraWideSreenDownardsMultiplier);
            Character = new SimpleCharacterRenderer(character);
            Character.vLocation.Y = 200f;
            Character.scale = 2f;
            HP = _HP;
            CurrentHPIndex = 0;
            IsSpeedUp = false;
            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7, -1);
            FrameForWHoleThing.scale = 2f;
        }

        public void LerpOff()
        {
            exitlerper.SetLerp(false, 0f, -1f, 3, false);
        }

        /// <summary>
        /// Speed-up only latches on; nothing here turns it off. The return value is whether the bar
        /// has finished.
        /// </summary>
        public bool tryToComplete(bool WillSpeedUp)
        {
            if (!IsSpeedUp && WillSpeedUp)
            {
                IsSpeedUp = true;
            }

            return xpupbar.GetIsComplete();
        }

        public void UpdateCharacterAndXPBar(float DeltaTime)
        {
            exitlerper.UpdateLerpHandler(DeltaTime);

            float Multiplier = 1f;
            if (IsSpeedUp)
            {
                Multiplier = 3f;
            }

            // True means one rank was just completed. The HP index moves to that rank's value and
            // its text pops.
            if (xpupbar.UpdateXPUpBar(DeltaTime * Multiplier))
            {
                CurrentHPIndex++;
                poplerp = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            }

            Character.UpdateSimpleCharacterRenderer(DeltaTime);
            if (poplerp != null)
                poplerp.OnUpdate(DeltaTime);

        }

        public void DrawCharacterAndXPBar(bool DrawHero)
        {
            Vector2 Lerpoffset = new Vector2(exitlerper.Value * 1024f, 0);

            FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Lerpoffset + LocationTopMiddle + new Vector2(0f, -20), new Vector2(230, 130 * Galvovio.UltraWideSreenUpwardsMultiplier));


            xpupbar.DrawXPUpBar(AssetContainer.pointspritebatch03, Lerpoffset + LocationTopMiddle);

            float PopScale = 1f;
            if (poplerp != null)
            {
                PopScale = poplerp.CurrentValue;
                // Overshoot above 1 is halved, so a pop of 1.5 draws at 1.25. Values of 1 or less
                // are used unchanged.
                if (PopScale > 1)
                {
                    PopScale = (PopScale - 1f) * 0.5f + 1f;
                }
            }


            // This gives 40 times the ratio minus 1: at ratio 1 the XP text sits at -65, and at
            // 1.5 it moves up to -85.
            float AddOnSetMultip = GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y * (40);
            AddOnSetMultip -= 40;

            TextFunctions.DrawTextWithDropShadow(string.Format(GalvoVio.Localization.Localization.GetText(142), XPTotalEarned),
                3f, Lerpoffset + new Vector2(-97, -(AddOnSetMultip + 65)) + LocationTopMiddle, Color.Goldenrod, 0.8f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            // Ranks count from 0, so rank 0 is shown as LVL: 1.
            TextFunctions.DrawTextWithDropShadow("LVL: " + (xpupbar.CurrentRankDisplayed + 1).ToString(), 3f, Lerpoffset + new Vector2(-97, -35 * Galvovio.ScreenRatioUpwardsMultiplier.Y) + LocationTopMiddle, Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            TextFunctions.DrawTextWithDropShadow("HP: " + HP[CurrentHPIndex].ToString(), 3f * PopScale, Lerpoffset + new Vector2(-97, 10 * Galvovio.ScreenRatioUpwardsMultiplier.Y) + LocationTopMiddle, Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            if (DrawHero)
                Character.DrawSimpleCharacterRenderer(AssetContainer.pointspritebatch03, Lerpoffset + LocationTopMiddle, AssetContainer.SpriteSheet);
        }
    }



    /// <summary>
    /// Loops the character's frames from its down-facing base rectangle, centred on its location.
    /// </summary>
    class SimpleCharacterRenderer : AnimatedGameObject
    {
        public SimpleCharacterRenderer(CharacterType charactertype)
        {
            CharacterInfo info = CharacterData.GetCharacterInfo(charactertype);
            DrawRect = info.Base_Down;
            SetUpSimpleAnimation(info.Frames, 0.2f);
            SetDrawOriginToCentre();
        }

        public void UpdateSimpleCharacterRenderer(float DeltaTime)
        {
            this.UpdateAnimation(DeltaTime);
        }

        public void DrawSimpleCharacterRenderer(SpriteBatch spritebatch, Vector2 Offset, Texture2D texture)
        {
            this.Draw(spritebatch, texture, Offset);

        }
    }
}
