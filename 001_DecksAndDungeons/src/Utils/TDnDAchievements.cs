/*
 * Nineteen achievements, values 0 to 18, with Count at 19. Tower clears run from 0 to 4 and
 * catch-all-in-tower entries from 14 to 18, so tower n maps to n-1 and to n+13.
 */
namespace DecksAndDungeons.Utils
{
    internal enum TDnDAchievements { 
        ClearTower1, 
        ClearTower2, 
        ClearTower3,
        ClearTower4, 
        ClearTower5, 
        BeatTheFirstBoss, 
        CatchAMonster,
        Catch100Monsters, 
        BreedAMonster, 
        Breed100Monsters,
        FuseAWeapon,
        Fuse100Weapons,
        WinAPVPBattle,
        Win100PVPBattles,
        CatchEmAllInTower1,
        CatchEmAllInTower2,
        CatchEmAllInTower3,
        CatchEmAllInTower4,
        CatchEmAllInTower5,
        Count }
        
}
