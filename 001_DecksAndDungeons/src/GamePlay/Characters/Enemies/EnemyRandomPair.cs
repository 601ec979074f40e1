/*
 * Pairs an enemy definition with its rarity, copied from the enemy when constructed, and a
 * BlockAdd flag that starts false for callers to set.
 */
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GData;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.Characters.Enemies
{
    class EnemyRandomPair
    {
        public int Rarity = 0;
        public Enmy enemy = null;
        public bool BlockAdd = false;

        public EnemyRandomPair(Enmy _enemy, int TrueSKill, int PlayerLevel)
        {
            enemy = _enemy;
            BlockAdd = false;
            Rarity = enemy.Rarity;

        }
    }
}
