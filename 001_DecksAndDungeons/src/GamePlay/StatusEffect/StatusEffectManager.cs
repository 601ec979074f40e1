/*
 * Tracks the battle's Mould, Ice and Fire statuses and their visuals. Mould gets an olive overlay
 * and fireflies, Ice gets a white overlay with fog and rising particles, and each activation gets
 * a tappable icon that shows an info message. A pet set through SetPetMonster can block a status:
 * ActivateEffect then drops it from the active list and starts a two-second DeactivationTimer, and
 * UpdateStatusEffectManager fades the effects when that runs out. The constructor replaces the
 * static DeactivationStatuses, so SetPetMonster must be called after it. The Get methods combine
 * the active list, the pet's blocks and the hero's skills.
 */
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.Fog;
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld.NightTime;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.StatusEffect
{
    class StatusEffectManager
    {
        /// <summary>
        /// Full-screen overlay tinted for mould.
        /// </summary>
        BlackOut blackout;
        /// <summary>
        /// Overlay for ice, white by default and turned orange by Defrost.
        /// </summary>
        BlackOut SnowStormBlackOut;
        List<FireFly> fireflies;
        /// <summary>
        /// Statuses in effect. A cured or pet-blocked status is removed from here even when its
        /// icon stays.
        /// </summary>
        List<MainStatus> activestatuses;
        /// <summary>
        /// Set by the first ActivateEffect and never cleared here. It gates updating and drawing of
        /// flies, overlays and fog.
        /// </summary>
        bool Active;

        List<StatusIcon> statusicons;
        bool WillDeactivate;
        /// <summary>
        /// Statuses the pet is blocking. The field is static, so every instance shares it, and the
        /// constructor, SetPetMonster and CheckIfNewEffectIsBlockedByPet each replace it.
        /// </summary>
        static List<MainStatus> DeactivationStatuses; 
        /// <summary>
        /// Raised by SkipNextDamage; nothing in this class clears it.
        /// </summary>
        public bool SkipDMG;

        static FogManager fogmanager;
        /// <summary>
        /// Static flip-flop behind GetHasSnow; the constructor resets it to false.
        /// </summary>
        static bool SKIPTOGGLE;

        static UpwardsParticles upwardsparticles;
        static BuddyAI REF_BuddyAI;
        /// <summary>
        /// Seconds left before a blocked or cured status fades its effects.
        /// </summary>
        float DeactivationTimer;

        public StatusEffectManager()
        {
            SKIPTOGGLE = false;
            if (fogmanager == null)
            {
                fogmanager = new FogManager(false);
            }

            activestatuses = new List<MainStatus>();
            blackout = new BlackOut(768);
            SnowStormBlackOut = new BlackOut(768);
            SnowStormBlackOut.SetAllColours(new Vector3(0.9f, 0.9f, 0.9f));
            SnowStormBlackOut.SetAlpha(0);
            blackout.SetAlpha(0);
            fireflies = new List<FireFly>();
            statusicons = new List<StatusIcon>();
            DeactivationStatuses = new List<MainStatus>();
        }

        /// <summary>
        /// Stores the pet for all instances and rebuilds the block list from empty. Mould, Fire and
        /// Ice are each added once if the pet has a ref_PET and can block them. A null pet or a
        /// null ref_PET leaves the list empty.
        /// </summary>
        internal static void SetPetMonster(BuddyAI _MonsterRenderer)
        {
            DeactivationStatuses = new List<MainStatus>();
            REF_BuddyAI = _MonsterRenderer;

            if (REF_BuddyAI != null)
            {
                if (REF_BuddyAI.ref_PET != null)
                {
                    if (REF_BuddyAI.CheckCanBlockStatus(MainStatus.Mould))
                    {
                        if (DeactivationStatuses.Contains(MainStatus.Mould) == false)
                        {

                            DeactivationStatuses.Add(MainStatus.Mould);
                        }
                    }

                    if (REF_BuddyAI.CheckCanBlockStatus(MainStatus.Fire))
                    {
                        if (DeactivationStatuses.Contains(MainStatus.Fire) == false)
                        {

                            DeactivationStatuses.Add(MainStatus.Fire);
                        }
                    }
                    if (REF_BuddyAI.CheckCanBlockStatus(MainStatus.Ice))
                    {
                        if (DeactivationStatuses.Contains(MainStatus.Ice) == false)
                        {

                            DeactivationStatuses.Add(MainStatus.Ice);
                        }
                    }
                }
            }
        }

        public void RemoveFireFlies()
        {
            fireflies = new List<FireFly>();
        }

        /// <summary>
        /// Ends ice. Non-immune Ice icons are removed and immune ones stay. The snow overlay turns
        /// orange, and with Ice inactive DrawStatusEffectManager draws that overlay in place of fog
        /// while its alpha is above 0.
        /// </summary>
        public void Defrost()
        {
            if (activestatuses.Contains(MainStatus.Ice))
            {
                activestatuses.Remove(MainStatus.Ice);

                SnowStormBlackOut.SetAllColours(1, 0.5f, 0f);
                SnowStormBlackOut.SetAlpha(true, 1, 1, 0);
                for (int i = statusicons.Count - 1; i > -1; i--)
                {
                    if (statusicons[i].mainstatus == MainStatus.Ice && statusicons[i].IsImmune == false)
                    {
                        statusicons.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the status, sets the timer to 2 and deletes each non-immune icon of it. Every
        /// deleted icon also fades the mould overlay from its current alpha and kills all
        /// fireflies.
        /// </summary>
        public void PickedUpImmunity(MainStatus immunity)
        {
            if (activestatuses.Contains(immunity))
            {
                activestatuses.Remove(immunity);
                DeactivationTimer = 2;


                for (int i = statusicons.Count - 1; i > -1; i--)
                {
                    if (statusicons[i].mainstatus == immunity && statusicons[i].IsImmune == false)
                    {
                        statusicons.RemoveAt(i);
                        blackout.SetAlpha(true, 1, blackout.fAlpha, 0);

                        for (int l = 0; l < fireflies.Count; l++)
                        {
                            fireflies[l].KillFly();
                        }
                    }
                }
            }
        }
       
        public void ActivateEffect(MainStatus mainstatus, Vector2Int ImpactLocation)
        {

            // Runs on the first activation and for any status not yet active. A repeat hit of an
            // active status skips the overlay and icon, but still spawns flies and runs the pet
            // check.
            if (Active == false || activestatuses.Contains(mainstatus) == false)
            {
                Active = true;
                switch (mainstatus)
                {
                    case MainStatus.Mould:
                        
                        blackout.SetAllColours(0.5f, 0.5f, 0f);
                        blackout.SetAlpha(false, 0.3f, 0, 0.6f);    
                        break;
                    
                    case MainStatus.Ice:
                        SnowStormBlackOut.SetAllColours(new Vector3(0.9f, 0.9f, 0.9f));
                        SnowStormBlackOut.SetAlpha(false, 0.3f, 0, 0.6f);

                        break;
                }

                // The icon is drawn as immune when the pet can block this status.
                bool islocked = false;
                activestatuses.Add(mainstatus);
                if (REF_BuddyAI != null)
                {
                    if (REF_BuddyAI.CheckCanBlockStatus(mainstatus))
                    {
                        islocked = true;
                    }
                }
                statusicons.Add(new StatusIcon(mainstatus, statusicons.Count, islocked));
                



            }
            Vector2 effectlocation = TileMath.GetTileToWorldSpace(ImpactLocation);

            // Each mould hit adds 5–9 fireflies, since Next's upper bound is exclusive. Each one
            // sits at a random angle up to 2π and a random distance up to 20 from the impact
            // tile's world position.
            if (mainstatus == MainStatus.Mould)
            {
                int liveflies = Game1.Rnd.Next(5, 10);
                for (int i = 0; i < liveflies; i++)
                {
                    fireflies.Add(new FireFly());
                    int len = fireflies.Count - 1;
                    fireflies[len].Position = effectlocation +
                                                 MathStuff.GetRadianToVector(MathStuff.getRandomFloat(0, 6.2831855f)) *
                                                 MathStuff.getRandomFloat(0, 20);
                }
            }
            else if (mainstatus == MainStatus.Ice)
            {
                int liveflies = Game1.Rnd.Next(5, 10);
            }
            // With a pet, a blockable status is taken off the active list at once and the timer is
            // set to 2. A status the pet cannot block is dropped from the block list. A dead pet
            // is then handled by CheckIfNewEffectIsBlockedByPet.
            if (REF_BuddyAI != null)
            {
                if (REF_BuddyAI.CheckCanBlockStatus(mainstatus))
                {
                    DeactivationTimer = 2;

                    if (activestatuses.Contains(mainstatus))
                    {
                        activestatuses.Remove(mainstatus);
                    }
                }
                else
                {
                    if (DeactivationStatuses.Contains(mainstatus))
                    {
                        DeactivationStatuses.Remove(mainstatus);
                    }
                }

                CheckIfNewEffectIsBlockedByPet();
            }
        }
        public void SkipNextDamage()
        {
            SkipDMG = true;

        }
        /// <summary>
        /// Makes every icon flash red.
        /// </summary>
        public void DoDamage()
        {
            for (int i = 0; i < statusicons.Count; i++)
            {
                statusicons[i].DoDamageRenderEffect();
            }
        }
        /// <summary>
        /// True only when mould is active and neither the pet's block nor the GasMask skill covers
        /// it.
        /// </summary>
        public bool GetHasMouldSpores()
        {
            if (DeactivationStatuses.Contains(MainStatus.Mould) ==  false && PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.GasMask) == false)
            {
                return activestatuses.Contains(MainStatus.Mould);
            }
            return false;
        }

        /// <summary>
        /// True while the pet blocks fire and is alive. Once the pet is dead, the entry is removed
        /// on this call and false is returned.
        /// </summary>
        public bool GetHasFireImmunity()
        {
            if (DeactivationStatuses.Contains(MainStatus.Fire))
            {
                if (REF_BuddyAI.IsDead() == true)
                {
                    DeactivationStatuses.Remove(MainStatus.Fire);
                }
                else
                {
                    return true;
                }
                
            }
            return false;
        }
        /// <summary>
        /// Same rule as GetHasMouldSpores, applied to ice with ThermalVest as the covering skill.
        /// </summary>
        public bool GetSnowFalling()
        {

            if (DeactivationStatuses.Contains(MainStatus.Ice) == false && PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.ThermalVest) == false)
            {
                return activestatuses.Contains(MainStatus.Ice);
            }
            return false;
        }
        
        /// <summary>
        /// While ice is in effect, each call flips the static toggle and returns it. After
        /// construction the results go true, false, true, and so on, shared by every caller and
        /// instance.
        /// </summary>
        public bool GetHasSnow()
        {
            if (DeactivationStatuses.Contains(MainStatus.Ice) == false && PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.ThermalVest) == false)
            {

                if (activestatuses.Contains(MainStatus.Ice))
                {
                    SKIPTOGGLE = !SKIPTOGGLE;
                    return SKIPTOGGLE;
                }
            }
            return false;
        }

        public void UpdateStatusEffectManager(float DeltaTime, Player player)
        {
            // The timer runs only while something is blocked. When it crosses 0, the mould overlay
            // fades and every firefly is killed.
            if (DeactivationStatuses.Count > 0)
            {
                if (DeactivationTimer > 0)
                {
                    DeactivationTimer -= DeltaTime;
                    if (DeactivationTimer <= 0)
                    {
                        blackout.SetAlpha(true, 1, blackout.fAlpha, 0);

                        for (int l = 0; l < fireflies.Count; l++)
                        {
                            fireflies[l].KillFly();
                        }
                    }
                }
            }

            // A tapped icon shows one message. With a pet present, the blocked wording is used
            // when the pet or the matching skill covers the status; fire has no skill check.
            // Otherwise, including when there is no pet, the plain wording is used. Each continue
            // moves on to the next icon.
            for (int i = 0; i < statusicons.Count; i++)
            {
                if (statusicons[i].UpdateStatusIcon(DeltaTime, player) == true)
                {
                    bool AddText = false;
                    if (REF_BuddyAI != null)
                    {
                        if (statusicons[i].mainstatus == MainStatus.Mould)
                        {
                            if (REF_BuddyAI.CheckCanBlockStatus(MainStatus.Mould) ||  PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.GasMask) )
                            {
                                AddText = true;
                                GamePlayManager.informationmanager.ActivateInformation(GalvoVio.Localization.Localization.GetText(937));
                                continue;
                            }
                        }
                        if (statusicons[i].mainstatus == MainStatus.Ice)
                        {
                            if (REF_BuddyAI.CheckCanBlockStatus(MainStatus.Ice) ||  PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.ThermalVest))
                            {
                                AddText = true;
                                GamePlayManager.informationmanager.ActivateInformation(GalvoVio.Localization.Localization.GetText(1405));
                                continue;
                            }
                        }
                        if (statusicons[i].mainstatus == MainStatus.Fire)
                        {
                            if (REF_BuddyAI.CheckCanBlockStatus(MainStatus.Fire))
                            {
                                AddText = true;
                                GamePlayManager.informationmanager.ActivateInformation("Fire monsters release unique elemental flames when they attack. ~Your pet monster will continue to shield you from the harmful flames while it is alive.");
                                continue;
                            }
                        }
                    }
                    
                    if (AddText == false)
                    {
                        switch (statusicons[i].mainstatus)
                        {
                            case MainStatus.Mould:
                                GamePlayManager.informationmanager.ActivateInformation(GalvoVio.Localization.Localization.GetText(938));
                                continue;
                            case MainStatus.Ice:
                                GamePlayManager.informationmanager.ActivateInformation(GalvoVio.Localization.Localization.GetText(1406));
                                continue;
                            case MainStatus.Fire:
                                GamePlayManager.informationmanager.ActivateInformation("Fire monsters release unique elemental flames when they attack. Touching them will hurt you and your pet monster! Bring a tamed fire monster into battle to help you shield against the flames.");
                                continue;
                        }
                    }
                }
            }
            // Flies and overlays advance only after a first activation. Fog and rising particles
            // run only while the snow overlay is visible; the particles are created on the first
            // such frame and updated from the next one on.
            if (Active)
            {
                for (int i = 0; i < fireflies.Count; i++)
                {
                    fireflies[i].UPdateFireFlyInGame(DeltaTime);
                }
                blackout.UpdateColours(DeltaTime);
                SnowStormBlackOut.UpdateColours(DeltaTime);

                if (SnowStormBlackOut.fAlpha > 0)
                {

                    fogmanager.UpdateFogManager(DeltaTime);
                    if (upwardsparticles != null)
                    {
                        upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);
                    }
                    else
                    {
                        upwardsparticles = new UpwardsParticles(true);
                    }
                }
            }


        }

        /// <summary>
        /// A dead pet releases every block: the list is emptied. If mould is active, its overlay
        /// fades back in, the fireflies revive, and each immune mould icon is replaced in place by
        /// a normal one.
        /// </summary>
        void CheckIfNewEffectIsBlockedByPet()
        {
            if (REF_BuddyAI.IsDead() == true)
            {
                DeactivationStatuses = new List<MainStatus>();
                if (activestatuses.Contains(MainStatus.Mould))
                {
                    blackout.SetAllColours(0.5f, 0.5f, 0f);
                    blackout.SetAlpha(true, 0.3f, 0, 0.6f);

                    for (int l = 0; l < fireflies.Count; l++)
                    {
                        fireflies[l].ReviveFly();
                    }

                    for (int l = 0; l < statusicons.Count; l++)
                    {
                        if (statusicons[l].mainstatus == MainStatus.Mould && statusicons[l].IsImmune)
                        {
                            StatusIcon newicon = new StatusIcon(MainStatus.Mould, 0, false);
                            newicon.vLocation = statusicons[l].vLocation;
                            statusicons[l] = newicon;
                        } 
                    }
                }
            }
        }

        /// <summary>
        /// Flies and overlays are drawn only after a first activation, but icons are drawn always,
        /// last.
        /// </summary>
        public void DrawStatusEffectManager()
        {
            if (Active)
            {
                for (int i = 0; i < fireflies.Count; i++)
                {
                    fireflies[i].DrawFireFlyInGame(0.7f);
                }
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointBlendBatch02);

                // While ice is active, snow is drawn as fog and particles. Once it is gone, the
                // overlay itself is drawn, and an overlay resting at a non-zero target is set to
                // fade out.
                if (SnowStormBlackOut.fAlpha > 0)
                {
                    if (activestatuses.Contains(MainStatus.Ice) == true)
                    {
                       
                        fogmanager.DrawFogManagerSnow(AssetContainer.pointBlendBatch02,  1);

                       
                        if (upwardsparticles != null)
                        {

                            upwardsparticles.DrawUpwardsParticles(new Vector2(Galvovio.WorldOriginandScale.X, Galvovio.WorldOriginandScale.Y), AssetContainer.pointBlendBatch04, 1, 1);
                        }

                    }
                    else
                    {
                        if (SnowStormBlackOut.fTargetAlpha == SnowStormBlackOut.fAlpha && SnowStormBlackOut.fTargetAlpha != 0)
                        {
                            SnowStormBlackOut.SetAlpha(true, 1, 1, 0);

                        }
                        SnowStormBlackOut.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);
                    }
                }
            }

            for (int i = 0; i < statusicons.Count; i++)
            {
                statusicons[i].DrawStatusIcon();
            }
        }
    }
}
