/*
 * Pushes the player's current progress for each achievement it tracks to the achievements service
 * in one pass, using the best social type for the platform. Tower progress comes from GETTOWER as
 * a fraction where 1.0 means 100%. The base achievement gets that fraction capped at 1, and above
 * 100% the matching bonus achievement gets the excess. Count-based achievements get a first-time
 * unlock at 1.0 plus a progress value of the count divided by 100. Demo builds report nothing.
 */
using BrasaVel;
using System;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons;
namespace DecksAndDungeons.Utils
{
    class AchievementScrubber
    {
        internal static void ScrubAllAchievements(Player player)
        {
            if (DebugFlags.IsAppleDemoVersion)
            {
                return;
            }

            Spring.Comms.SocialType socialtype = SocialManagerMain.GetBestSocialTypeForThisPlatform();
            float percentcomplete = GETTOWER(player, DungeonName._01_TheImpossibleTower);
            // Example: 130% complete gives 1.3, so ClearTower1 gets 1.0 and ClearTower1PlusBonus
            // below gets 0.3. At 80% it sends 0.8 and makes no bonus call.
            player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower1, Math.Min(1.0f, percentcomplete), socialtype);
            // The bonus is reported only past 100% and is itself capped at 1, so 250% still sends
            // 1.0.
            if (percentcomplete > 1.0f)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower1PlusBonus, Math.Min(1.0f, percentcomplete - 1.0f), socialtype);
            }
            percentcomplete = GETTOWER(player, DungeonName._02_TheUnderGarden);
            player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower2, Math.Min(1.0f, percentcomplete), socialtype);
            if (percentcomplete > 1.0f)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower2PlusBonus, Math.Min(1.0f, percentcomplete - 1.0f), socialtype);
            }
            percentcomplete = GETTOWER(player, DungeonName._03_TheFrozenCollapse);
            player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower3, Math.Min(1.0f, percentcomplete), socialtype);
            if (percentcomplete > 1.0f)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower3PlusBonus, Math.Min(1.0f, percentcomplete - 1.0f), socialtype);
            }
            percentcomplete = GETTOWER(player, DungeonName._04_AridTower);
            player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower4, Math.Min(1.0f, percentcomplete), socialtype);
            if (percentcomplete > 1.0f)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower4PlusBonus, Math.Min(1.0f, percentcomplete - 1.0f), socialtype);
            }
            percentcomplete = GETTOWER(player, DungeonName._05_TheTowerOfForesight);
            player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower5, Math.Min(1.0f, percentcomplete), socialtype);
            if (percentcomplete > 1.0f)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.ClearTower5PlusBonus, Math.Min(1.0f, percentcomplete - 1.0f), socialtype);
            }
            // Reputation is checked for Tower 1 only, and only a full unlock at Level5 or above is
            // reported; lower levels send nothing.
            if (player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= (int)RepLevel.Level5)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.Reach5StarReputation, 1.0f, socialtype);
            }
            if (player.stats.TotalMonsersEverCaught > 0)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.CatchFirstMonster, 1.0f, socialtype);
            }
            if (player.stats.TotalMonsersEverCaught > 0)
            {
                // Progress is the count over 100 and is not capped here: 45 catches give 0.45 and
                // 250 give 2.5. The raw count is passed as a further argument.
                percentcomplete = player.stats.TotalMonsersEverCaught / 100.0f;
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.CatchXXXMonsters, percentcomplete, socialtype, (int)player.stats.TotalMonsersEverCaught);
            }
            if (player.stats.TotalBreeds > 0)
            {
                // Breeds, fusions and duel wins follow one pattern: any count above zero unlocks
                // the first-time achievement at 1.0, then reports the count over 100 together with
                // the count itself.
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.BredFirstBred, 1.0f, socialtype);
                percentcomplete = player.stats.TotalBreeds / 100.0f;
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.BredXteenBreds, percentcomplete, socialtype, (int)player.stats.TotalBreeds);
            }
            if (player.stats.TotalCardFusions > 0)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.FusedFirstCard, 1.0f, socialtype);
                percentcomplete = player.stats.TotalCardFusions / 100.0f;
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.FusedXXXCards, percentcomplete, socialtype, (int)player.stats.TotalCardFusions);
            }
            if (player.pvpstuff.TotalPVPWinsEver > 0)
            {
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.WonFirstDuel, 1.0f, socialtype);
                percentcomplete = player.pvpstuff.TotalPVPWinsEver / 100.0f;
                player.socialmanager.Achievements.AchievementProgressMade((int)AchievementName.WonXXXDuels, percentcomplete, socialtype, (int)player.pvpstuff.TotalPVPWinsEver);
            }
        }

        /// <summary>
        /// The result of GetPercentageComplete is divided by 100 to give the fraction used above,
        /// so 100 becomes 1.0. The out value is discarded.
        /// </summary>
        private static float GETTOWER(Player player, DungeonName dungeonname)
        {
            int gotten;
            return player.stats.dungeonProgress.GetPercentageComplete(dungeonname, player, true, out gotten) / 100.0f;
        }
    }
}
