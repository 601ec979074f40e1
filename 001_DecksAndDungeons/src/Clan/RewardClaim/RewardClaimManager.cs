/*
 * Claims the guild reward for the event that came before the current one of a master event. If
 * that old event's details are not cached, the constructor fetches them first; otherwise it goes
 * straight to fetching the old leaderboard. The update then moves through GettingOldEventInfo,
 * GettingOldLeaderboard and Finished. The player's rank selects a reward payload. Qualifying
 * rewards are granted, the claim is marked and saved, and the game goes to the reward screen,
 * after which a message and a RewardRow of the prizes appear. The update returns true when the
 * close button is pressed.
 */
using DecksAndDungeons.Clan.Leaderboard;
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Events;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using DecksAndDungeons.RewardScreen;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Characters;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Colour;
using System.Collections.Generic;
using BrasaVel.User.PromoCodes;

namespace DecksAndDungeons.Clan.RewardClaim
{
    class RewardClaimManager
    {
        private EventTextRenderer textRenderer;
        private CurrentEventAction currentState = CurrentEventAction.GettingOldEventInfo;
        private CloseButton close;
        private GetLeaderboardManager getLeaderboardManager;
        private DecksAndDungeons.Events.GetEventManager getEventManager;
        string masterID;
        /// <summary>
        /// Event ID of the previous event, whose reward is being claimed. It is set in the
        /// constructor.
        /// </summary>
        int leaderboardEventID = -1;

        bool QualifiedForReward;

        /// <summary>
        /// Packages decoded from the reward payload. They are kept so RewardRow can show them once
        /// the player returns from the reward screen.
        /// </summary>
        List<RewardPackage> rewardYouQualifiedFor;

        /// <summary>
        /// Set when rewards were granted and the reward screen was requested. It is cleared on
        /// return, so the congratulation text and the row are built only once.
        /// </summary>
        bool OpeningChest = false;
        RewardRow rewardRow;

        /// <summary>
        /// Rank and score copied from the old event's leaderboard, for the result messages.
        /// </summary>
        int rank;
        int score;

        enum CurrentEventAction
        {
            GettingOldEventInfo,
            GettingOldLeaderboard,
            Finished,
        }


        public RewardClaimManager(Player player, string _masterID, LiveServiceEventTYPE _eventType)
        {
            masterID = _masterID;

            textRenderer = new EventTextRenderer(EventTextState.None);

            // Targets the event before the current one; for example, current ID 12 claims event
            // 11. A current ID of 0 gives -1, the value GetLeaderboardManager treats as no
            // specific event.
            leaderboardEventID = player.eventuser.GetThisMasterEvent(masterID).CurrentEventID - 1;

            // The old event must be known locally before its rewards can be read, so a missing one
            // is fetched first.
            if (player.eventuser.GetThisEvent(_masterID, leaderboardEventID) == null)
            {
                getEventManager = new DecksAndDungeons.Events.GetEventManager(_eventType, player, _masterID, leaderboardEventID);
                currentState = CurrentEventAction.GettingOldEventInfo;
            }
            else
            {
                bool blank;
                string pixid = player.socialmanager.GetUser().GetPixUID(out blank);

                getLeaderboardManager = new GetLeaderboardManager(player.eventuser, masterID, pixid, false, leaderboardEventID);
                currentState = CurrentEventAction.GettingOldLeaderboard;
            }
        }


        public bool UpdateRewardClaimManager(Player player, float DeltaTime)
        {
            // The status text is updated in every state, because messages are set both here and by
            // the fetch managers.
            textRenderer.UpdateEventTextRenderer(player, DeltaTime);

            switch (currentState)
            {
                case CurrentEventAction.GettingOldEventInfo:


                    if (getEventManager.UpdateEventManager(player, DeltaTime))
                    {
                        if (getEventManager.Success)
                        {
                            bool blank;
                            string pixid = player.socialmanager.GetUser().GetPixUID(out blank);

                            getLeaderboardManager = new GetLeaderboardManager(player.eventuser, this.masterID, pixid, false, leaderboardEventID);
                            currentState = CurrentEventAction.GettingOldLeaderboard;
                        }
                        else
                        {
                            // On failure only a close button is offered, and the state stays here.
                            close = new CloseButton();
                        }
                    }

                    break;
                case CurrentEventAction.GettingOldLeaderboard:

                    if (getLeaderboardManager.UpdateGetLeaderboardManager(player, DeltaTime))
                    {
                        // If the server reports a newer event than the cached one, the claim stops
                        // here and the clan event view is set up again with a fade.
                        if (player.eventuser.GetThisMasterEvent(masterID).CurrentEventID != player.eventuser.GetThisMasterEvent(masterID).LatestEventIDFromServer)
                        {
                            Game1.SetNextGameState(GAMESTATE.ClanEventViewSetup);
                            Game1.screenfade.BeginFade(true);
                            currentState = CurrentEventAction.Finished;

                        }
                        else if (getLeaderboardManager.Success)
                        {
                            // Finished is set before the outcome is known, so this branch runs
                            // only once.
                            currentState = CurrentEventAction.Finished;

                            var eventie = player.eventuser.GetThisEvent(masterID, leaderboardEventID);
                            rank = eventie.leaderboard.userEntry.Rank;
                            score = eventie.leaderboard.userEntry.Score;


                            // The payload is looked up for any rank, including -1, and an empty
                            // payload means the rank earns nothing.
                            string rewardPayload = eventie.GetRewardPayloadForThisRank(rank);

                            if (rank == -1)
                            {
                                textRenderer.SetNewCustomText("Your guild did not participate in the previous event. Try again in the next event!");
                            }
                            else if (string.IsNullOrEmpty(rewardPayload))
                            {
                                textRenderer.SetNewCustomText("Your guild obtained a rank of " + rank + ", with a total score of " + score + " for the previous event. Unfortunately this does not qualify for any rewards. Try again in the next event.");
                            }
                            else
                            {
                                QualifiedForReward = true;
                            }

                            // A non-qualifying result still counts as claimed, so the same event
                            // is not offered again.
                            if (!QualifiedForReward)
                            {
                                if (close == null)
                                {
                                    player.eventuser.GetThisEvent(masterID, leaderboardEventID).hasClaimedReward = true;
                                    close = new CloseButton();
                                }
                            }
                            else
                            {

                            // These settings describe the reward screen that follows. It is told
                            // to return to the clan event view afterwards.
                            player.livestats.EventRewardType = RewardType.ClanReward;
                            player.livestats.Evr = -1;
                            RewardScreenManager.ReturnToThis = GAMESTATE.ClanEventView;


                            GameFlags.SelectedDungeon = DungeonName._01_TheImpossibleTower;
                            // The state change and the fade are requested first, and the rewards
                            // are granted in the same frame below.
                            Game1.SetNextGameState(GAMESTATE.RewardSetUp);
                            Game1.screenfade.BeginFade(true);

                            cds cd = new cds();
                            // cds.cdsr turns the payload, wrapped in a PromoCode, into reward
                            // packages. Each package is then given to the player.
                            rewardYouQualifiedFor = cd.cdsr(player, new PromoCode("Event Reward", rewardPayload), true, true);
                            for (int i = 0; i < rewardYouQualifiedFor.Count; i++)
                            {
                                rewardYouQualifiedFor[i].Give(player, 0);
                            }

                            // The claim is marked before saving, so a restart cannot grant the
                            // same rewards twice.
                            player.eventuser.GetThisEvent(masterID, leaderboardEventID).hasClaimedReward = true;
                            close = new CloseButton();
                            OpeningChest = true;



                        }
                        // Saves the claimed flag in all three outcomes above: no participation, no
                        // reward, or rewards granted.
                        player.SaveThisPlayer(false, false);

                        }
                        else if (getLeaderboardManager.lastResult == DecksServerResponseType.ResponseWasEmpty)
                        {
                            // An empty board or a player who does not qualify ends the claim for
                            // good. It is marked and saved once, under the close == null guard,
                            // because the fetch keeps returning true.
                            if (close == null)
                            {
                                player.eventuser.GetThisEvent(masterID, leaderboardEventID).hasClaimedReward = true;
                                close = new CloseButton();
                                player.SaveThisPlayer(false, false);
                            }
                        }
                        else if (getLeaderboardManager.lastResult == DecksServerResponseType.PlayerDoesNotQualify)
                        {
                            if (close == null)
                            {
                                player.eventuser.GetThisEvent(masterID, leaderboardEventID).hasClaimedReward = true;
                                close = new CloseButton();
                                player.SaveThisPlayer(false, false);
                            }
                        }
                        else
                        {
                            // Other errors only offer a close button and leave the claim unmarked,
                            // so it can be tried again later.
                            if (close == null)
                            {
                                close = new CloseButton();
                            }
                        }
                    }
                    break;
                case CurrentEventAction.Finished:

                    // Waits until the pending game state is no longer the reward setup or the
                    // reward screen, which means the player has come back from viewing the
                    // rewards.
                    if (OpeningChest && 
                        (Game1.GetNextGameState() != GAMESTATE.Reward && Game1.GetNextGameState() != GAMESTATE.RewardSetUp))
                    {
                        OpeningChest = false;

                        textRenderer.SetNewCustomText("Congratulations! Your guild obtained a rank of " + rank + ", with a total score of " + score + " for the previous event!");

                        // The prize row is centred at x 512 with a gap of 60.
                        rewardRow = new RewardRow(rewardYouQualifiedFor, new Vector2(512, 600), true, 60, true);

                        

                    }

                    if (rewardRow != null)
                    {
                        rewardRow.UpdateRewardRow();
                    }
                    

                    break;
                default:
                    break;
            }

            // The close button can end the screen from any state once it exists.
            if (close != null && close.UpdateCloseButton(Vector2.Zero, player))
            {
                return true;
            }

            

            return false;
        }

        public void DrawRewardClaimManager()
        {
            // The close button is drawn before the text and the state-specific content, so they
            // are layered over it.
            if (close != null)
            {
                close.DrawCloseButton(Vector2.Zero, 1f);
            }

            textRenderer.DrawEventTextRenderer(Vector2.Zero);

            switch (currentState)
            {
                case CurrentEventAction.GettingOldEventInfo:


                    getEventManager.DrawEventManager();

                    break;
                case CurrentEventAction.GettingOldLeaderboard:
                    getLeaderboardManager.DrawGetLeaderboardManager();
                    break;

                case CurrentEventAction.Finished:

                    if (rewardRow != null)
                    {
                        rewardRow.DrawRewardRow(Vector2.Zero, AssetContainer.pointspritebatch03);
                    }
                    break;
                default:
                    break;
            }
        }

    }

    /// <summary>
    /// Lays out reward icons in a horizontal row from a given position. The row can run left or
    /// right and can be centred on that position.
    /// </summary>
    class RewardRow
    {
        List<FreeStuffVersion2> items;
        float Xgap = 60;
        public RewardRow(List<RewardPackage> itemRewards, Vector2 position, bool LeftToRightOrder = true, int _Xgap = 60, bool CenterRow = false)
        {
            // The gap and the 0.25 icon scale are both multiplied by the same ultra-wide factor.
            Xgap = _Xgap * GalvoVio.Galvovio.UltraWideSreenUpwardsMultiplier;

            items = new List<FreeStuffVersion2>();
            int internalWidth = 200;

            float scaleMultiply = 0.25f * GalvoVio.Galvovio.UltraWideSreenUpwardsMultiplier;

            // Width used for centring. With 3 items, a gap of 60 and a factor of 1, it is (60 +
            // 200) × 2 × 0.25 = 130, so every icon shifts by 65. A single item gives 0, so nothing
            // shifts.
            float Xgap_times_scale = (Xgap + internalWidth) * (itemRewards.Count - 1) * scaleMultiply;
            
            for (int i = 0; i < itemRewards.Count; i++)
            {
                FreeStuffVersion2 x = new FreeStuffVersion2(itemRewards[i].rewardtype, itemRewards[i].Total.SmartGetValue(false, 0), internalWidth, scaleMultiply);

                if (LeftToRightOrder)
                {
                    // Icons are spaced by the gap alone. For example, with a gap of 60, items sit
                    // at position.X, +60 and +120 before centring.
                    x.Location = new Vector2(position.X + i * Xgap, position.Y);
                    if (CenterRow)
                    {
                        x.Location.X -= (Xgap_times_scale * 0.5f);
                    }
                }
                else
                {
                    // Right-to-left order steps leftwards from the position, so centring shifts
                    // the icons right instead of left.
                    x.Location = new Vector2(position.X - i * Xgap, position.Y);
                    if (CenterRow)
                    {
                        x.Location.X += (Xgap_times_scale * 0.5f);
                    }
                }

                // Monster and card rewards carry a specific type and level, so their icons are set
                // up from those. Other reward types keep the plain setup.
                if (itemRewards[i].rewardtype == RewardType.SpecificMonster)
                {
                    int thisLevel;

                    CharacterType c = itemRewards[i].GetThisSpecificMonster(out thisLevel);
                    x.SetUpAsMonster(c, thisLevel);

                }
                else if (itemRewards[i].rewardtype == RewardType.SpecificCard)
                {
                    int thisLevel;
                    Cards.CardType c = itemRewards[i].GetThisSpecificCard(out thisLevel);
                    x.SetUpAsCard(c, thisLevel, true);
                }
                items.Add(x);
            }
        }

        public void UpdateRewardRow()
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].UpdateFreeStuffVersion2();
            }
        }
        public void DrawRewardRow(Vector2 offset, SpriteBatch spriteBatch)
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].DrawFreeStuffVersion2(offset, spriteBatch, false);
            }
        }

    }
}
