/*
 * Holds the HUD buttons for the active challenge and forwards update, exit-slide, revert and draw
 * calls to them. The list is only created when the game is in normal mode, a challenge other than
 * Count is current and the player's ChallengeLevel flag is set; it then holds a single button.
 * Otherwise Active stays false and the list stays null. Update, exit and draw check Active before
 * touching it, and revert checks for null.
 */
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Challenges;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.GamePlay.HUD.ChallengeUI
{
    class ChallengeUIManager
    {
        List<ChallengeUIButton> challenges;
        bool Active = false;
        public ChallengeUIManager(Player player)
        {

            // All three conditions must hold, and the nested ifs apply them in order.
            if (PlayerLiveStats.GameMode == GameType.Normal)
            if (PlayerLiveStats.CurentChallenge != Summer_ChallengeType.Count)
                if (player.livestats.ChallengeLevel)
                {
                    Active = true;
                    this.challenges = new List<ChallengeUIButton>();
                    this.challenges.Add(new ChallengeUIButton(PlayerLiveStats.CurentChallenge));

                }
        }

        public void UpdateChallengeUIManagerDuringExit(float DeltaTime)
        {
            if (Active)
            for (int i = 0; i < challenges.Count; i++)
            {
                challenges[i].UpdateChallengeUIButtonDuringExit(DeltaTime);
            }
        }
        public void RevertTheLerps()
        {
            if (challenges != null)
            {
                for (int i = 0; i < challenges.Count; i++)
                {
                    challenges[i].RevertTheLerps();
                }
            }
        }
        /// <summary>
        /// Returns Count when nothing was tapped or the manager is inactive. If more than one
        /// button reports a tap, the last one in the list wins.
        /// </summary>
        public Summer_ChallengeType UpdateChallengeUIManager(Player player, float DeltaTime)
        {
            Summer_ChallengeType result = Summer_ChallengeType.Count;
            if (Active)
            {
                for (int i = 0; i < challenges.Count; i++)
                {
                    if (challenges[i].UpdateChallengeUIButton(DeltaTime, player))
                    {
                        result = challenges[i].challenge;
                    }
                }
            }
            return result;
        }


        public void DrawChallengeUIManager()
        {
            if (Active)
            for (int i = 0; i < challenges.Count; i++)
            {
                challenges[i].DrawChallengeUIButton();
            }
        }

    }
}
