/*
 * Keeps per-dungeon progress for eleven towers, each a TowerProgress indexed by its DungeonName
 * cast to int. Both constructors go through Create, which builds every tower and unlocks index 0.
 * The loading constructor then overwrites entries from the reader. The completion percentage
 * combines defeated monsters and reputation against a fixed total. Saving writes the tower count
 * first so loading can read entries back in the same order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using DecksAndDungeons.DungeonTiles;


namespace DecksAndDungeons.PlayerDir
{
    class DungeonProgress
    {
        TowerProgress[] towerprogress; 

        public DungeonProgress()
        {
            Create();
        }

        private void Create()
        {
            towerprogress = new TowerProgress[11];

            for (int i = 0; i < towerprogress.Length; i++)
            {
                towerprogress[i] = new TowerProgress((DungeonName)i);
            }

            // Only index 0 is unlocked here; any other tower depends on UnlockNextTower or saved
            // data.
            towerprogress[0].SetUnlocked();
        }

        public void StartedNewRogueFloor(int NewFloor)
        {
            // The floor is recorded against the currently selected dungeon from GameFlags, not a
            // passed-in dungeon.
            towerprogress[(int)GameFlags.SelectedDungeon].StartedNewRogueFloor(NewFloor);
        }

        public void RelockTower(int Index)
        {
            towerprogress[Index].ReLock();
        }

        public void UnlockNextTower(int Tower)
        {
            // Values of 11 or more are ignored; negative values are not checked.
            if (Tower < 11)
            {
                towerprogress[Tower].SetUnlocked();
            }
        }
        public bool WillPlayCutScene(DungeonName dungeon, Player player)
        {
            int percentCatpured = 0;
            if (towerprogress[(int)dungeon].WillPlayCutScene(dungeon, player, GetPercentageComplete(dungeon, player, true, out percentCatpured)))
                return true;
            return false;
        }
        public bool GetIsThisUnlocked(DungeonName dungeon, Player player)
        {
            // A MaxTower of -1 means no cap; otherwise only dungeons numbered below it can report
            // unlocked.
            if (DebugFlags.MaxTower > (int)dungeon || DebugFlags.MaxTower == -1)
            {
                if (towerprogress[(int)dungeon].GetIsThisUnlocked())
                    return true;
            }
            return false;
        }

        public int GetHighestFloorReachedRogue(DungeonName dungeon)
        {
            return towerprogress[(int)dungeon].RogueFloorProgress;
        }

        public int GetPercentageComplete(DungeonName dungeon, Player player, bool AllowDouble, out int PercentCatpured)
        {
            PercentCatpured = 0;
            int AmountDone = 0;
            int AmountCaptured = 0;
            int TotalMonsters = 0;
           
            // Starts at 1, skipping character type 0; each enemy whose profile names this dungeon
            // adds one to the total.
            for (int i = 1; i < (int)DecksAndDungeons.Characters.CharacterType.Count; i++)
            {
                if (EnemyData.GetEnemyProfile((DecksAndDungeons.Characters.CharacterType)i, null).Tower == dungeon)
                    {
                        TotalMonsters++;
                        if(player.petmonsters.HasDefeatedThisMonster[i])
                            AmountDone++;
                        if (player.petmonsters.PetStatus[i] > 0)
                            AmountCaptured++;
                
                    }
            }
            
            int RepLevel = player.stats.GetReputationLevel(true,dungeon);
           
            
            // Integer division gives 3 points per full five levels of RepLevel+1: RepLevel 9 gives
            // 10/5*3 = 6, and RepLevel 3 gives 0.
            AmountDone += (RepLevel + 1) / 5 * 3;

            float percentDone = 0;
            // 18 is the reputation share of the total: with 10 monsters all defeated and RepLevel
            // 29, the result is 28/28, or 100 percent.
            percentDone = (float)AmountDone / (float)(TotalMonsters+18);
         
            if(AmountDone>=TotalMonsters+18){
	            if (AllowDouble) {
		            // Once everything is done, the capture ratio is added above 1, so the result
		            // can reach 200.
		            percentDone = 1.0f + (float)AmountCaptured / (float)TotalMonsters;
		            
	            }
            }

            PercentCatpured =(int)( (float)AmountCaptured / (float)TotalMonsters*100.0f);
           
            return (int)(percentDone * 100.0f);
            
        }

        public void SaveDungeonProgress(GalvoVio.Writer writer)
        {
            writer.WriteInt("t", towerprogress.Length);

            for (int i = 0; i < towerprogress.Length; i++)
            {
                towerprogress[i].SaveTowerProgress(writer);
            }
        }

        public DungeonProgress(GalvoVio.Reader reader, int VersionNumberForLoad)
        {
            int numtowers = 0;
            reader.ReadInt("t", ref numtowers);

            Create();

            // Towers beyond the saved count keep the defaults from Create.
            for (int i = 0; i < numtowers; i++)
            {
                towerprogress[i] = new TowerProgress(reader, VersionNumberForLoad);
            }

        }
    }
}
