/*
 * Runs the challenge room, either offering a new challenge or paying out completed ones on a
 * return visit, and reports when the room is finished. The constructor picks the mode from whether
 * the selected map room already has an accepted challenge. Each frame the update drives the accept
 * dialog, which is told whether the hero buddy is still speaking. It returns true once a choice is
 * settled. Otherwise it updates the hero buddy and re-centres the world origin and scale. Drawing
 * mirrors the same revisit split.
 */
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TowerIntro;
using DecksAndDungeons.TowerIntro.ChallengeAccept;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.SpecialRooms.ChallengeRoom
{
    /// <summary>
    /// Holds the dialog, hero buddy and revisit helper for the room's lifetime. The room is done
    /// when the update returns true.
    /// </summary>
    class ChallengeRoomManager
    {
        HeroBuddy herobuddy;
        ChallengeAcceptManager challengeaccept;
        bool IsRevisit;
        RevisitManager revisitmanager;
        /// <summary>
        /// Seconds accumulated after an accepted payout choice, used as a one-second pause before
        /// the reward is given.
        /// </summary>
        float HoldDelay;

        public ChallengeRoomManager(Player player)
        {
            // A room whose challenge was already accepted counts as a revisit. That path sets up
            // return-visit cutscene text spoken by Summer.
            if (MapSeedData.GetSelectedRoom().AcceptedChallenge)
            {
                player.livestats.CutSceneText = new System.Collections.Generic.List<string>();
                player.livestats.CutSceneText.Add("You made it back!~Well...that's disappointing!");
                player.livestats.cutscenecharacter = DecksAndDungeons.Characters.CharacterType.Summer;
                IsRevisit = true;
                // RevisitManager throws if no rogue challenges are complete, so a revisit needs at
                // least one finished challenge.
                revisitmanager = new RevisitManager(player);
                challengeaccept = new ChallengeAcceptManager(player, true, true);
            }
            else
            {
                IsRevisit = false;
                // A first visit rolls the challenge on the player before the accept dialog is
                // shown.
                PlayerDir.Challenges.ChallengeData.GetAndSetChallenge(player);
                challengeaccept = new ChallengeAcceptManager(player, true, true);
            }
            herobuddy = new HeroBuddy(player, true, 0f, false);
            if (!IsRevisit)
            {
                // A first visit ends up using this dialog, built with the third argument false
                // instead of true.
                challengeaccept = new ChallengeAcceptManager(player, true, false);
            }
        }

        public bool UpdateChallengeRoomManager(float DeltaTime, Player player)
        {
            if (IsRevisit)
            {
                revisitmanager.UpdateRevisitManager(player, DeltaTime);
                // The dialog reports true once the player has answered.
                if (challengeaccept.UpdateDrawChallengeAccept(player, DeltaTime, herobuddy.StillSpeaking(player)))
                {
                    if (challengeaccept.Accepted)
                    {
                        // The pause counts up by frame time, so the payout fires on the first
                        // frame after one full second has passed.
                        if (HoldDelay < 1)
                        {
                            HoldDelay += DeltaTime;
                        }
                        else if (player.livestats.RogueChallengesComplete > 0)
                        {
                            // The payout is 100 gc per completed challenge: 3 completed gives 300.
                            // Afterwards the count, next challenge, coins and room claim are all
                            // reset so the payout cannot repeat.
                            player.stats.Givegc(100 * player.livestats.RogueChallengesComplete);
                            player.livestats.RogueChallengesComplete = 0;
                            player.livestats.NextChallenge = null;
                            challengeaccept.ResetCoins(player);
                            MapSeedData.ClaimedChallenge();
                            player.livestats.ChallengeLevel = false;
                            player.livestats.NextChallenge = null;
                            // The current challenge is cleared by setting it to the enum's Count
                            // member.
                            PlayerLiveStats.CurentChallenge = PlayerDir.Challenges.Summer_ChallengeType.Count;
                            return true;
                        }
                    }
                    else
                    {
                        // Declining on a revisit ends the room with no payout.
                        return true;
                    }
                }
                
              
            }
            else
            {
                if (challengeaccept.UpdateDrawChallengeAccept(player, DeltaTime, herobuddy.StillSpeaking(player)))
                {
                    if (challengeaccept.Accepted)
                    {
                        // Accepting flags the run as a challenge level and marks the map room, so
                        // the next entry takes the revisit path.
                        player.livestats.ChallengeLevel = true;
                        MapSeedData.AcceptedChallenge();
                    }
                    else
                    {
                        MapSeedData.RejectedChallenge();
                    }
                    return true;
                }
            }
            // This is reached only on frames where the room is not finishing. The world origin is
            // set to the play centre and the scale to the best pixel size for 2.
            herobuddy.UpdateHeroBuddy(player, DeltaTime);
            Vector2 ok = TileMath.GetPlayCenter();
            Galvovio.WorldOriginandScale.X = ok.X;
            Galvovio.WorldOriginandScale.Y = ok.Y;
            Galvovio.WorldOriginandScale.Z = RenderMath.GetPixelSizeBestMatch(2f);
            return false;
        }

        public void DrawChallengeRoomManager()
        {
            herobuddy.DrawHeroBuddy();
            if (IsRevisit)
            {
                revisitmanager.DrawRevisitManager();
                challengeaccept.DrawChallengeAccept();
            }
            else
            {
                challengeaccept.DrawChallengeAccept();
            }
            
        }
    }
    class RevisitManager
    {
        public RevisitManager(Player player)
        {
            if (player.livestats.RogueChallengesComplete <= 0)
            {
                throw new System.Exception("ihusef");
            }
        }

        public void UpdateRevisitManager(Player player, float DeltaTime)
        {

        }

        public void DrawRevisitManager()
        {

        }
    }
}
