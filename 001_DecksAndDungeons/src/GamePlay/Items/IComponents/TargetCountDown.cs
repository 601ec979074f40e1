/*
 * Shows a world-space number that counts down a target's remaining turns. The number pops in size
 * at each turn start or pulse, then its alpha changes. A TurnsRemaining of -1 marks an eternal
 * flame that never counts down and always reports alive.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    internal class TargetCountDown : GameObject
    {
        public int TurnsRemaining;
        bool LaunchedByPlayer;
        PopLerper poplerper;

        public bool IsFire;
        public bool HasBeenDisabled = false;

        public bool BlockDrawCountDown = false;

        public TargetCountDown(int TurnsUntilEnd, bool IsCountDownNotLife, bool LaunchedOnPlayerTurn, bool _BlockDrawCountDown)
        {
            BlockDrawCountDown = _BlockDrawCountDown;
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            this.LaunchedByPlayer = LaunchedOnPlayerTurn;
            this.TurnsRemaining = TurnsUntilEnd;
        }
        public void SetEternalFlame()
        {
            this.HasBeenDisabled = false;
            this.TurnsRemaining = -1;
        }
        public bool StartTurn(bool IsEnemyTurn)
        {
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            this.SetAlpha(1f);
            // A countdown launched on the player's turn ticks on enemy turns, and the other way
            // round; -1 and 0 never tick. With 2 turns launched by the player, two enemy turns
            // give 1 and then 0, and the second returns true.
            if (IsEnemyTurn == this.LaunchedByPlayer && this.TurnsRemaining > 0)
            {
                this.TurnsRemaining--;
                if(TurnsRemaining == 0)
                {
                    this.HasBeenDisabled = true;
                    return true;
                }
            }
            return false;
        }

        public void DoRenderPulse()
        {
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            this.SetAlpha(1f);
        }
        public void UpdateTargetCountDown(float DeltaTime)
        {
            poplerper.OnUpdate(DeltaTime);
            // Once the pop completes and the target alpha is not zero, SetAlpha is given 0.5 and
            // the current alpha, with a colour delay of 1.
            if (poplerper.HasCompleted == true && fTargetAlpha != 0f)
            {
                this.SetAlpha(true, 0.5f, fAlpha); 
                SetColourDelay(1f);
            }

            this.UpdateColours(DeltaTime);
        }
        public bool IsAlive()
        {
            return (this.TurnsRemaining > 0 || this.TurnsRemaining == -1);
        }
        public void DrawTargetCountDown(Vector2 Location)
        {
            if (BlockDrawCountDown == true)
                return;

            // Fire countdowns are hidden while the EndlessFire skill is held.
            if(IsFire == true)
            {
                if(PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.EndlessFire))
                {
                    return;
                }
            }
            Location = RenderMath.TranslateWorldSpaceToScreenSpace(Location);

            // Text size is world scale Z × 0.1 × the pop value, so the number grows and settles
            // with each pop.
            GalvoVio.TextFunctions.DrawJustifiedText(this.TurnsRemaining.ToString() ?? "", Galvovio.WorldOriginandScale.Z * 0.1f * this.poplerper.CurrentValue, Location, Color.White, this.fAlpha, AssetContainer.CleanFont, AssetContainer.pointspritebatch, true, false);
        }
    }
}
