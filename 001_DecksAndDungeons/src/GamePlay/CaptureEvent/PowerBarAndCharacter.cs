/*
 * Wraps one side's PowerBar, placing it for the player or the enemy and sliding it on and off
 * screen horizontally. One lerp value is scaled by 1024 and added to CoreLocation to form Offset,
 * which drawing and the bar-bottom queries share. Updates pass the bar's landing and loser signals
 * back to the caller. They also use those signals to recolour the heading and, when the player's
 * side beats an enemy, to change the enemy's name.
 */
using GalvoVio;
using Localization = GalvoVio.Localization;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GenericUI;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    class PowerBarAndCharacter
    {
        public PowerBar powerbar;
        SimpleEnemyRenderer simplecharacterrenderer;
        LerpHandler_Float lerper;
        Vector2 CoreLocation;
        bool Rolling;
        GameObject TextHeading;
        public string OriginakMonsterName;
        public string MonsterName;
        bool IsPlayer;
        PopLerper poplerper;
        LerpHandler_Float SubLerper;
        bool UnityWillWin;

        bool IsOnFinalExit;
        Vector2 Offset;
        /// <summary>
        /// The player's lerp runs between -1 and 0 and the enemy's between 1 and 0, and the enemy
        /// enters 0.25 seconds later. At 1024 pixels per unit, each side starts that far off to its
        /// side. The bar sits 180 right for the player and 180 left for the enemy.
        /// </summary>
        public PowerBarAndCharacter(CharacterType charactertype, int MaxBarContents, bool _IsPlayer, int PowerValue, int Result, bool WillWin, int SKN = 0, CardType netcard = CardType.Count, float FIRST_LuckBasePercentage = 0)
        {
            UnityWillWin = WillWin;
            IsPlayer = _IsPlayer;
            MonsterName = EnemyData.GetEnemyDisplayName(charactertype);
            OriginakMonsterName = MonsterName;
            TextHeading = new GameObject();
            TextHeading.vLocation.Y = -140 * Galvovio.UltraWideSreenUpwardsMultiplier;
            TextHeading.SetAllColours(ColourData.Gold);
            simplecharacterrenderer = new SimpleEnemyRenderer(charactertype, true, SKN, false);
            simplecharacterrenderer.scale = 3f;
            lerper = new LerpHandler_Float();
            CoreLocation = new Vector2(256, 300f * Galvovio.UltraWideSreenUpwardsMultiplier);
            powerbar = new PowerBar(MaxBarContents, PowerValue, Result, IsPlayer, WillWin,netcard,FIRST_LuckBasePercentage);
            powerbar.Location = new Vector2(180, 0);
            // This X is overwritten with 362 on every draw.
            CoreLocation.X = 512f - powerbar.verticalbar.FrameScale.X * 0.5f;

            if (IsPlayer)
            {
                lerper.SetLerp(true, -1.0f, 0, 3.0f);
                CoreLocation.Y = 560f;
            }
            else
            {
                powerbar.Location = new Vector2(-180, 0);
                lerper.SetLerp(true, 1.0f, 0, 3.0f);
                lerper.SetDelay(0.25f);
                CoreLocation.Y = 460f;
            }

            Rolling = false;

            simplecharacterrenderer.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
            simplecharacterrenderer.vLocation.Y = 150;
        }

        public void StartRoll()
        {
            Rolling = true;
            powerbar.StartRoll();
        }

        /// <summary>
        /// SubLerper exists only after LerpOff has been called for a non-player with IsSubdue set,
        /// so this call must come after that one.
        /// </summary>
        public void LerpOffFinal()
        {
            IsOnFinalExit = true;
            SubLerper.SetLerp(false, 0, -3.0f, 3.0f);
        }

        /// <summary>
        /// Slides each side off the way it came in: the player toward -1, the enemy toward 1.
        /// </summary>
        public void LerpOff(bool IsPlayer, bool IsSubdue)
        {
            if (IsPlayer)
            {
                lerper.SetLerp(false, 0, -1.0f, 3.0f, true);
            }
            else
            {
                if (IsSubdue)
                {
                    SubLerper = new LerpHandler_Float();
                    SubLerper.SetLerp(false, 0, 1.0f, 3.0f);
                }
                lerper.SetLerp(false, 0, 1.0f, 3.0f, true);
                

            }


        }

        /// <summary>
        /// A lost capture tints the creature red; a won capture starts a pop instead.
        /// </summary>
        public void ActivateCapture(bool Wiin)
        {
            if (!Wiin)
            {
                simplecharacterrenderer.SetColours(false, 0.3f, Vector3.One, new Vector3(1f, 0f, 0f));
            }
            else
            {
                poplerper = new PopLerper(0, 1.5f, 1.0f, 0.4f, 0.2f, 0);
            }
        }

        /// <summary>
        /// True whenever the current lerp has reached its target, which includes the end of the
        /// entry slide, not only an exit.
        /// </summary>
        public bool HasExited()
        {
            return lerper.Value == lerper.TargetValue;
        }

        public void UpdatePowerBarAndCharacter(float DeltaTime, out bool StartedCOlourChangeForLoser, out bool SwingNetNow)
        {
            powerbar.UpdatePowerBar(DeltaTime, out StartedCOlourChangeForLoser, out SwingNetNow);

            if (this.poplerper != null)
            {
                poplerper.OnUpdate(DeltaTime);
            }

            // When the roll lands and the player's side wins, the enemy's name is replaced by a
            // localized text.
            if (SwingNetNow && UnityWillWin && IsPlayer == false)
            {
                MonsterName = Localization.Localization.GetText(Localization.CommonTexts.FUCKINGSELF);
            }

            if (StartedCOlourChangeForLoser)
            {
                TextHeading.SetColours(true, 0.3f, Vector3.One, new Vector3(1f, 0f, 0f));
            }

            if (SubLerper != null)
            {
                SubLerper.UpdateLerpHandler(DeltaTime);
            }

            lerper.UpdateLerpHandler(DeltaTime);
            simplecharacterrenderer.UpdateColours(DeltaTime);
            TextHeading.UpdateColours(DeltaTime);

        }

        public Vector2 GetBottom()
        {
            return Offset + powerbar.Location + new Vector2(0,150f);
        }

        public float GetMaxBarLength()
        {
            return powerbar.GetMaxBarLength();
        }

        /// <summary>
        /// Recomputes and stores Offset from the current lerp value, so this can be called before
        /// drawing; GetBottom then reuses the stored Offset.
        /// </summary>
        public float GetBottomOfBar()
        {
            Offset = new Vector2(lerper.Value * 1024f, 0) + CoreLocation;
            return powerbar.GetBottomOfBar() + Offset.Y;
        }

        /// <summary>
        /// Only the bar is drawn here, and the X position is pinned to 362 before Offset is built.
        /// </summary>
        public void DrawPowerBarAndCharacter(bool SkipDrawBarAndSTuff)
        {
            CoreLocation.X = 362;
            Offset = new Vector2(lerper.Value * 1024f, 0) + CoreLocation;

            powerbar.DrawPowerBar(Offset, AssetContainer.pointspritebatch05);
        }

    }
}
