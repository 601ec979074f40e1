/*
 * Declares two challenge enums whose names differ by one letter: ChallangeType with three kinds
 * and ChallengeType with one.
 */
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay;
namespace DecksAndDungeons.PlayerDir.BP
{
        internal enum ChallangeType
        {
           
            KillEnemies,CatchEnemies, BeatDungeons,Count
           
            
        }
        internal enum ChallengeType { KillMonsters,Count }
}
