/*
 * Applies fire damage from a floor tile item to a character on its tile. Each component holds a
 * fixed fire AttackValues. The two ref counters let several components on a tile share one hit:
 * elemental fire lands once at the biggest damage, and standard fire lands once with a pooled
 * amount. Immune characters get only particles and a sound, and a kill by fire is credited to the
 * player's stats.
 */
using GalvoVio;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.Audio;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    /// <summary>
    /// A component that can be given to a floor tile item to have it set monsters on fire.
    /// Floor tile items are not characters so this component is needed for them to be able to cause damage to monsters that stand on them.
    /// </summary>
    class FireComponent
    {
        AttackValues attackval;

        bool IsElementalFire = false;
        public FireComponent(int Damage, bool _IsElementalFire)
        {
            IsElementalFire = _IsElementalFire;
            CardInfo c = new CardInfo { damageType = DamageType.Fire, Damage = Damage };
            this.attackval = new AttackValues(c);
        }

        /// <summary>
        /// Elemental fire reports 0 unless asked explicitly, so a plain call returns only standard
        /// fire damage.
        /// </summary>
        public int GetDamage(bool GetMeElementalFireDamagePlease = false)
        {
            if(IsElementalFire == false || GetMeElementalFireDamagePlease == true)
                return attackval.GetDamage();
            else
                return 0;
        }

        public void DoDamage(MonsterRenderer character, bool WalkedInToFire, ref int ElementalFireDamage_Biggest, ref int StandardFireDamage)
        {
            // Elemental fire acts only when its damage equals the biggest value passed in. The
            // first match sets the counter to -1, so another component with the same damage on
            // this pass returns early.
            if(IsElementalFire == true) 
            {
                //Aleady dead from scaled fire
                if(GetDamage(true) != ElementalFireDamage_Biggest)
                {
                    return;
                }
                else
                {
                    ElementalFireDamage_Biggest = -1;
                }
            }

            
            bool killedit = false;
            bool IsImmuneToFire = false;

            // Elemental fire is blocked for fire-element enemies, for the hero while the fire
            // immunity status is on, and for fire-element pets. Standard fire passes these three
            // checks.
            if (IsElementalFire == true && character.Ref_characterstatus.Ref_enemyprofile.ref_ENMY != null && character.Ref_characterstatus.Ref_enemyprofile.ref_ENMY.Element == ElementType.Fire)
                IsImmuneToFire = true;
            
            if (IsElementalFire == true && character.IsPlayerCharacter && character.IsPet == false && character.Ref_characterstatus.IsEnemy == false && GamePlayManager.statuseffect.GetHasFireImmunity())
                IsImmuneToFire = true;
            
            if (character.IsPet && character.PET_element == ElementType.Fire && IsElementalFire == true)
                IsImmuneToFire = true;
           

            // The ImmunityToFire dead man skill blocks both kinds of fire for player characters.
            if (IsImmuneToFire == true || (character.IsPlayerCharacter && PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.ImmunityToFire)))
            {
                GamePlayManager.particlemanager.CreateParticles(ParticleType.FireBits, 5, character.vLocation);
                DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(SoundEffectType.FireStarter);
                GamePlayManager.particlemanager.CreateParticles(ParticleType.Immune, 1, character.vLocation, "Immune");
            }
            else
            {
                character.GetIsDead();

                if(IsElementalFire == false)
                {
                    // Standard fire deals the pooled amount once and then zeroes it. Later
                    // standard components on the same pass, or a zero amount, return with no
                    // particles or sound.
                    if(StandardFireDamage > 0)
                    {
                        if (WalkedInToFire == true && StandardFireDamage == 0) //Short rests give only 0 dot so set it to 1
                            StandardFireDamage = 1;
                        AttackValues val = new AttackValues(StandardFireDamage);
                        killedit = character.DoDamage(val, out int throwaway);
                        StandardFireDamage = 0;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    killedit = character.DoDamage(attackval, out int throwaway);
                }


                GamePlayManager.particlemanager.CreateParticles(ParticleType.FireBits, 5, character.vLocation);
                DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(SoundEffectType.FireStarter);


                // A kill is credited only when the hit reported one, the character is dead, and it
                // is not a player character.
                if (killedit == true && character.GetIsDead() == true && character.IsPlayerCharacter == false)
                {
                    PlayerDir.PlayerLiveStats.KilledSomething(character);
                }
            }
        }
    }
}
