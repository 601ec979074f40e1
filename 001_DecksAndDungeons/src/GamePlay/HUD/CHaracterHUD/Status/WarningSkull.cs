/*
 * Decides whether an enemy's coming attacks could kill the hero and, if they could, draws a
 * bobbing skull above the enemy's tile. SetUpSkull must run first to fix the per-hit damage and
 * the attack count. WillDraw then replays those hits against copies of the hero's health, shield
 * and absorb, and DrawWarningSkull draws only when it returns true.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;
using DecksAndDungeons.GamePlay.Characters.AI;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons;


namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Status
{
    class WarningSkull : GameObject
    {

        /// <summary>
        /// Advanced on every update, even while inactive; its CurrentOffset drives the vertical bob
        /// in both DrawWarningSkull and GetDrawLoc.
        /// </summary>
        SinSocillator sinny;

        int SpriteHeight;
        int MaxDamage;
        int MaxAttacks;

        AttackMoveCycler REF_attackcycler;

        public WarningSkull(int _SpriteHeight)
        {
            SpriteHeight = _SpriteHeight;

            sinny = new SinSocillator(.5f, 1f);

            DrawRect = new Rectangle(0, 168, 13, 13);
            SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            SetAlpha(false, 1f, 1f, 0);
            SetColourDelay(1f);

            // Overrides only the vertical origin set by SetDrawOriginToPoint; DrawWarningSkull
            // sets it to 8 again before every draw.
            DrawOrigin.Y = 8;
        }

        public void SetUpSkull(int _MaxDamage, AttackMoveCycler attackcycler,ElementType element)
        {

            REF_attackcycler = attackcycler;

            // The profile's maximum is capped at moves per turn plus opportunist attacks, and -1
            // also takes that sum; for example, -1 with 2 moves and 1 opportunist attack gives 3
            // simulated hits.
            MaxAttacks = REF_attackcycler.REF_enemyprofile.MaximumAttacksIncludingOpportunist;
            if ((MaxAttacks > (REF_attackcycler.REF_enemyprofile.TotalMovesPerTurn + REF_attackcycler.REF_enemyprofile.OpportunistAttacks)) || (MaxAttacks == -1))
            {
                MaxAttacks = REF_attackcycler.REF_enemyprofile.TotalMovesPerTurn + REF_attackcycler.REF_enemyprofile.OpportunistAttacks;
            }


            MaxDamage = _MaxDamage;
        }

        public void UpdateWarningSkull(float DeltaTime)
        {
            sinny.UpdateSinOscillator(DeltaTime);

            if (bActive == true)
            {
                UpdateColours(DeltaTime);
            }
        }

        /// <summary>
        /// Works on local copies, so hero state is not changed. Each hit passes through absorb,
        /// then shield, then health, and the first hit that leaves health at zero or below returns
        /// true. With MaxAttacks at 0, as before SetUpSkull runs, the loop is skipped and the
        /// result is false.
        /// </summary>
        public bool WillDraw()
        {
            int CurHero = HeroManager.CurrentHP;
            int CurShield = HeroManager.CurrentShield;
            int CurAbsorb = HeroManager.CurrentAbsorb;
            int Healed_Overflow = 0;

            for (int i = 0; i < MaxAttacks; i++)
            {
                int ActualDamageToApply = MaxDamage;
                int DamageRecieve = MaxDamage;


                if (PlayerDir.PlayerLiveStats.CurentChallenge == PlayerDir.Challenges.Summer_ChallengeType.DoubleStrengthEnemies)
                {

                    // The double-strength challenge doubles the received damage, and absorb can
                    // turn all of the doubled hit into healing, as CharacterStatus.DoDamage does.
                    DamageRecieve = DamageRecieve * 2;


                }



                // Absorb takes damage first and turns what it takes into healing capped at
                // MaxHealth: a 5 damage hit against 3 absorb leaves 2 damage, empties absorb and
                // heals 3.
                if (CurAbsorb > 0)
                {
                    int DamageBeforeAbsorb = DamageRecieve;
                    DamageRecieve -= CurAbsorb;

                    int AbsorbedDamage = ActualDamageToApply - DamageRecieve;

                    if (DamageRecieve < 0) { DamageRecieve = 0; }
                    AbsorbedDamage = DamageBeforeAbsorb - DamageRecieve;


                    if (AbsorbedDamage > 0) { CurAbsorb -= AbsorbedDamage; }
                    if (CurAbsorb < 0) { CurAbsorb = 0; }

                    CurHero += AbsorbedDamage;


                    if (CurHero > HeroManager.MaxHealth)
                    {
                        int heroOverFlowDamage = CurHero - HeroManager.MaxHealth;
                        CurHero = HeroManager.MaxHealth;

                        AbsorbedDamage -= heroOverFlowDamage;
                        if (AbsorbedDamage < 0) { AbsorbedDamage = 0; }

                        if (heroOverFlowDamage > 0)
                        {
                            Healed_Overflow = heroOverFlowDamage;
                        }
                    }





                }







                // The shield soaks what remains, with Healed_Overflow reused to hold the blocked
                // amount: 2 damage against 1 shield lets 1 through and drops the shield to 0.
                if (CurShield > 0)
                {
                    int OldDamage = DamageRecieve;

                    DamageRecieve -= CurShield;

                    if (DamageRecieve < 0) { DamageRecieve = 0; }

                    Healed_Overflow = OldDamage - DamageRecieve;


                    if (Healed_Overflow > 0) { CurShield -= Healed_Overflow; }

                    if (CurShield < 0) { CurShield = 0; }
                }


                CurHero -= DamageRecieve;

                if (CurHero <= 0)
                {
                    return true;
                }
            }


            return false;

        }

        public void DrawWarningSkull(Vector2 TileCentre, float ALphaMultiplier = 1f)
        {

            if (WillDraw() == true)
            {
                DrawOrigin.Y = 8;

                Vector2 DrawLoc = RenderMath.TranslateWorldSpaceToScreenSpace(TileCentre);
                // Lifts the skull by the sprite height plus 5 world units above the tile centre,
                // scaled by the world scale and the upward screen ratio.
                DrawLoc.Y -= ((SpriteHeight + 5) * Galvovio.WorldOriginandScale.Z) * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                scale = Galvovio.WorldOriginandScale.Z;
                fAlpha = .8f * ALphaMultiplier;
                // Adds five times the oscillator's current offset vertically, so the skull bobs.
                Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, DrawLoc + new Vector2(0, 5 * sinny.CurrentOffset));
            }
        }

        /// <summary>
        /// Gives the same position DrawWarningSkull uses, bob included, but skips the WillDraw
        /// check, so it returns a position even when the skull is hidden.
        /// </summary>
        public Vector2 GetDrawLoc(Vector2 TileCentre)
        {

            Vector2 DrawLoc = RenderMath.TranslateWorldSpaceToScreenSpace(TileCentre);
            DrawLoc.Y -= ((SpriteHeight + 5) * Galvovio.WorldOriginandScale.Z) * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            return (DrawLoc + new Vector2(0, 5 * sinny.CurrentOffset));
        }


    }
}
