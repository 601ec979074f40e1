/*
 * Lists run-challenge rules. Count is 8, the number of rules before it; PetKillAll through
 * DisabledWeapons follow at 9 to 14, outside 0 to 7.
 */
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Projectiles;
using Microsoft.Xna.Framework;
using DecksAndDungeons.MonstersKills;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Tutorials;
namespace DecksAndDungeons.PlayerDir.Challenges
{
        internal enum Summer_ChallengeType
        {
            /// <summary>
            /// PetMustSurvive is 0, so an unset challenge reads as this rule; the enum has no None
            /// member.
            /// </summary>
            PetMustSurvive,
            ForcedDeck,
            NoHP, //can take just 1 hit
            HalfEnergy,//less energy
            MustDestroyEveryCrate,
            TakeDamageThisManyTimes,
            DoubleStrengthEnemies,
            HalfAttackSTrength,//less attack
            Count,
            PetKillAll,
            GivenPet_Escort,
            LessCardDeck,
            MustCaptureMonsters,
            NoRangedWeapons,
            DisabledWeapons
            
             
        }
}
