/*
 * Registers the game's achievements through the social manager's InitializeGoogePlay, and runs
 * that registration again when fewer achievements are loaded than the game defines.
 * SetUpAchievements builds a list indexed by AchievementName, so each enum value's integer is the
 * position of its ID in the list. It passes that list with an empty leaderboard list.
 */
using System;
using System.Collections.Generic;
using BrasaVel;
namespace DecksAndDungeons.Utils
{
    class AchievementSetUp
    {
        public static void CheckAchievementLoadedOK(SocialManagerMain socialmanager)
        {
            // Compares the achievement count for the platform's best social type with
            // AchievementName.TotalAchievements. The whole setup is repeated only when the count
            // is lower; an equal or higher count leaves everything as it is.
            if (socialmanager.GetUser().Achievements.GetTotalAchievements(SocialManagerMain.GetBestSocialTypeForThisPlatform()) < (int)AchievementName.TotalAchievements)
            {
                SetUpAchievements(socialmanager);
            }
        }
        public static void SetUpAchievements(SocialManagerMain socialmanager)
        {
            List<String> achievementIds = new List<String>();
            // Filling every slot with "NULL" first sizes the list to TotalAchievements, so the
            // indexed assignments below do not throw on an empty list. Any enum value not assigned
            // below keeps "NULL".
            for (int i = 0; i < (int)AchievementName.TotalAchievements; i++)
            {
                achievementIds.Add("NULL");
            }
            // No leaderboards are registered; this list stays empty.
            List<String> leaderboardIds = new List<String>();

            //Clear Tower 1
            achievementIds[(int)AchievementName.ClearTower1] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_1";
            //Clear Tower 2
            achievementIds[(int)AchievementName.ClearTower2] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_2";
            //Clear Tower 3
            achievementIds[(int)AchievementName.ClearTower3] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_3";
            //Clear Tower 4
            achievementIds[(int)AchievementName.ClearTower4] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_4";
            //Clear Tower 5
            achievementIds[(int)AchievementName.ClearTower5] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_5";
            //Find more than 100% in Tower 1
            achievementIds[(int)AchievementName.ClearTower1PlusBonus] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_1_PLUS_BONUS";
            //Find more than 100% in Tower 2
            achievementIds[(int)AchievementName.ClearTower2PlusBonus] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_2_PLUS_BONUS";
            //Find more than 100% in Tower 3
            achievementIds[(int)AchievementName.ClearTower3PlusBonus] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_3_PLUS_BONUS";
            //Find more than 100% in Tower 4
            achievementIds[(int)AchievementName.ClearTower4PlusBonus] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_4_PLUS_BONUS";
            //Find more than 100% in Tower 5
            achievementIds[(int)AchievementName.ClearTower5PlusBonus] = "YOUR_ACHIEVEMENT_ID_CLEAR_TOWER_5_PLUS_BONUS";
            //Gain 5 star reputation with Tower 1
            achievementIds[(int)AchievementName.Reach5StarReputation] = "YOUR_ACHIEVEMENT_ID_REACH_5_STAR_REPUTATION";
            //Catch first monster
            achievementIds[(int)AchievementName.CatchFirstMonster] = "YOUR_ACHIEVEMENT_ID_CATCH_FIRST_MONSTER";
            //Catch 100 monsters
            achievementIds[(int)AchievementName.CatchXXXMonsters] = "YOUR_ACHIEVEMENT_ID_CATCH_100_MONSTERS";
            //Breed first monster in Breed Pen
            achievementIds[(int)AchievementName.BredFirstBred] = "YOUR_ACHIEVEMENT_ID_BREED_FIRST_MONSTER";
            //Breed 100 monsters
            achievementIds[(int)AchievementName.BredXteenBreds] = "YOUR_ACHIEVEMENT_ID_BREED_100_MONSTERS";
            //Fuse first monster
            achievementIds[(int)AchievementName.FusedFirstCard] = "YOUR_ACHIEVEMENT_ID_FUSE_FIRST_MONSTER";
            //Fuse 100 monsters
            achievementIds[(int)AchievementName.FusedXXXCards] = "YOUR_ACHIEVEMENT_ID_FUSE_100_MONSTERS";
            //Win first online monster duel
            achievementIds[(int)AchievementName.WonFirstDuel] = "YOUR_ACHIEVEMENT_ID_WIN_FIRST_DUEL";
            //Win 100 online monster duels
            achievementIds[(int)AchievementName.WonXXXDuels] = "YOUR_ACHIEVEMENT_ID_WIN_100_DUELS";

            // Each call rebuilds both lists from scratch, so a repeated setup sends the same IDs
            // again.
            socialmanager.InitializeGoogePlay(achievementIds, leaderboardIds);
        }
    }
}
