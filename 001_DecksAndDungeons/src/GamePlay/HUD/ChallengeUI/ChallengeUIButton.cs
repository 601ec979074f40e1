/*
 * Shows the current challenge's icon on the HUD, with a remaining-count label for two challenge
 * types. Each update advances a pop animation, recounts the remaining value and moves the slide
 * lerper. It reports a tap only when the lerper rests at 0. Drawing shifts the icon, hover overlay
 * and text vertically by lerper.Value × 100: −1 lifts them 100 pixels and 0 leaves them at
 * vLocation. The exit and revert methods retarget the lerper toward −1 or 0.
 */
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Challenges;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Input = GalvoVio.Input;
using GalvoVio.Lerp;

namespace DecksAndDungeons.GamePlay.HUD.ChallengeUI
{
    class ChallengeUIButton : GameObject
    {
        LerpHandler_Float lerper;
        public Summer_ChallengeType challenge;
        int LastValue;
        PopLerper poppy;
        Color clr;
        bool MouseOver = false;
        GameObject MouseOverObj;

        /// <summary>
        /// " " means no label; drawing skips the text while it holds this value, as it does for
        /// every challenge type except the two counted ones.
        /// </summary>
        string TEXT = " ";
        public ChallengeUIButton(Summer_ChallengeType challengetype)
        {
            clr = Color.Gold;
            poppy = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            challenge = challengetype;
            DrawRect = GetRect(challengetype);
            scale = 1.5f;
            SetDrawOriginToCentre();
            // -1 marks that no count has been read yet, so the first read sets the label without
            // restarting the pop.
            LastValue = -1;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1f, 0, 3f);
            vLocation = new Vector2(300f, 40f);

            // The premium PC layout adds a half-second delay before the slide and moves the icon.
            // It also uses pixel-matched scale.
            if (DebugFlags.IsPremiumPCVersion)
            {
                lerper.Delay = .5f;
                vLocation = new Vector2(350f, 25f);
                scale = RenderMath.GetPixelSizeBestMatch(1f);
            }

            MouseOverObj = new GameObject(this);
            SetAllColours(new Vector3(255, 250, 222) / 255);
        }

        /// <summary>
        /// Any type not listed, including Count, falls back to the last rectangle.
        /// </summary>
        internal static Rectangle GetRect(Summer_ChallengeType challengetype)
        {
            switch (challengetype)
            {
                case Summer_ChallengeType.PetMustSurvive:
                    return new Rectangle(977, 229, 23, 21);
                case Summer_ChallengeType.ForcedDeck:
                    return new Rectangle(960, 229, 16, 22);
                case Summer_ChallengeType.NoHP:
                    return new Rectangle(1001, 229, 20, 20);
                case Summer_ChallengeType.HalfEnergy:
                    return new Rectangle(751, 88, 14, 18);
                case Summer_ChallengeType.MustDestroyEveryCrate:
                    return new Rectangle(1001, 818, 18, 25);
                case Summer_ChallengeType.TakeDamageThisManyTimes:
                    return new Rectangle(739, 901, 21, 24);
                case Summer_ChallengeType.DoubleStrengthEnemies:
                    return new Rectangle(938, 336, 19, 21);
            }

            return new Rectangle(1005, 798, 19, 19);
        }
        public void UpdateChallengeUIButtonDuringExit(float DeltaTime)
        {
            // SetLerp is only called when the target changes, so repeated calls each frame do not
            // restart the slide.
            if (lerper.TargetValue != -1f)
            {
                lerper.SetLerp(false, 0, -1f, 3, true);
            }
            lerper.UpdateLerpHandler(DeltaTime);
        }
        public void RevertTheLerps()
        {
            if (lerper.TargetValue != 0f)
            {
                lerper.SetLerp(false, 0, 0f, 3, true);
            }
        }
        /// <summary>
        /// Reads the global PlayerLiveStats.CurentChallenge rather than this button's challenge
        /// field when picking what to count.
        /// </summary>
        public bool UpdateChallengeUIButton(float DeltaTime, Player player)
        {
            poppy.OnUpdate(DeltaTime);

            switch (PlayerLiveStats.CurentChallenge)
            {
                case Summer_ChallengeType.MustDestroyEveryCrate:
                    if (LastValue == -1)
                    {
                        LastValue = CurrentMapStatus.CountDestructablesOnMap();
                        TEXT = LastValue.ToString();
                    }
                    else
                    {
                        int Value = CurrentMapStatus.CountDestructablesOnMap();
                        if (Value != LastValue)
                        {
                            LastValue = Value;
                            // A changed value gets a fresh PopLerper, which restarts the scale pop
                            // applied to the text size.
                            poppy = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
                            TEXT = LastValue.ToString();
                        }
                    }
                    // Zero or below turns the label green and replaces the number with "OK"; this
                    // runs on every update, so the number never shows again while the value stays
                    // there.
                    if (LastValue <= 0)
                    {
                        clr = Color.GreenYellow;
                        TEXT = "OK";
                    }
                    break;

                case Summer_ChallengeType.TakeDamageThisManyTimes:
                    if (LastValue == -1)
                    {
                        // Remaining hits = target damage count − damage taken so far, so TGTDmg 5
                        // with 2 taken shows "3".
                        LastValue = player.livestats.NextChallenge.TGTDmg - player.livestats.DamageTakenThisGameByHero;
                        TEXT = LastValue.ToString();
                    }
                    else
                    {
                        int Value = player.livestats.NextChallenge.TGTDmg - player.livestats.DamageTakenThisGameByHero;
                        if (Value != LastValue)
                        {
                            LastValue = Value;
                            poppy = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
                            TEXT = LastValue.ToString();
                        }
                    }
                    if (LastValue <= 0)
                    {
                        clr = Color.GreenYellow;
                        TEXT = "OK";
                    }
                    break;

            }


            lerper.UpdateLerpHandler(DeltaTime);
            // Hover and tap are only tested when the slide rests exactly at 0, so the icon cannot
            // be hit while it is moving in or out. The tap test uses the first multi-touch tap.
            if (lerper.Value == 0)
            {
                MouseOver = MathStuff.CheckPointCollision(true, this.vLocation, scale * 2, (float)DrawRect.Width, (float)DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, Input.MouseStatus.MousePosition);
                return MathStuff.CheckPointCollision(true, this.vLocation, scale * 2, (float)DrawRect.Width, (float)DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]);
            }
            return false;

        }

        public void DrawChallengeUIButton()
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, new Vector2(0f, lerper.Value * 100));

            if (MouseOver)
            {
                MouseOverObj.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, new Vector2(0f, lerper.Value * 100));
                // Cleared after drawing, so the hover overlay only appears while
                // UpdateChallengeUIButton keeps detecting the mouse.
                MouseOver = false;
            }

            if (TEXT != " ")
            {
                TextFunctions.DrawJustifiedText(TEXT, (3f) * poppy.CurrentValue, vLocation + new Vector2(30, 0) + new Vector2(0f, lerper.Value * 100), clr, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03, true, false);
            }
        }
    }
}
