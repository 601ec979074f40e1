/*
 * Takes the item and enemy managers at construction and exposes a start-of-enemy-turn call and a
 * per-frame update call for spawning.
 */
using DecksAndDungeons.GamePlay.Enemies;
using DecksAndDungeons.GamePlay.Items;

namespace DecksAndDungeons.GamePlay.SpawningSystem
{
    class SpawnManager
    {
        public SpawnManager(ItemsManager itemsmanager, EnemyManager enemymanager)
        {
           
        }

        public void StartNewEnemyTurn()
        {

        }

        public void UpdateSpawnManager()
        {

        }
    }
}
