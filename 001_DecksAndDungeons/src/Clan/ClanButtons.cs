/*
 * Builds the vertical list of buttons for the guild event menu and greys out the ones the player
 * cannot use right now. The constructor chooses the button set from three things: whether the
 * player is signed in, whether they are in a clan, and the event type. It stacks the buttons 80
 * units apart starting at (200, 160), then runs Refresh so the disabled states are right before
 * the first draw. Each frame, UpdateClanButtons reports which button fired, and DrawClanButtons
 * draws every button with a shared offset.
 */
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Events.PlayerDir;
using DecksAndDungeons.Server.SeverQueue;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace DecksAndDungeons.Clan
{
    class ClanButtons
    {
        /// <summary>
        /// List order is both the top-to-bottom layout order and the index that UpdateClanButtons
        /// returns.
        /// </summary>
        public List<ClanMainScreen.ClanButton> buttons;

        //--------------------------------------------------------------------------
        public ClanButtons(Player player, string MasterEventID, LiveServiceEventTYPE eventtype, bool hasPIX, bool hasClan)
        {
            buttons = new List<ClanMainScreen.ClanButton>();

            //not signed in
            if (!hasPIX)
            {
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.SignIn, "", GetClanButtonString(Clan.ClanButtonType.SignIn), 270));
            }
            else if (!hasClan)
            {
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.CreateOrJoinClan, "", GetClanButtonString(Clan.ClanButtonType.CreateOrJoinClan), 270));
            }
            else if(eventtype == LiveServiceEventTYPE.CHECKIN_EVENT)
            {
                // Buttons tied to the event carry MasterEventID so Refresh can look that event up
                // later. ViewClan gets an empty ID because it does not depend on the event.
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.CheckIn, MasterEventID, GetClanButtonString(Clan.ClanButtonType.CheckIn), 270));
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.ViewClan, "", GetClanButtonString(Clan.ClanButtonType.ViewClan), 270));
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.ViewLeaderboard, MasterEventID, GetClanButtonString(Clan.ClanButtonType.ViewLeaderboard), 270));
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.ViewRewards, MasterEventID, GetClanButtonString(Clan.ClanButtonType.ViewRewards), 270));
                buttons.Add(new ClanMainScreen.ClanButton(Clan.ClanButtonType.ClaimRewards, MasterEventID, GetClanButtonString(Clan.ClanButtonType.ClaimRewards), 270));
            }

            Vector2 BoundsStart = new Vector2(200, 160);
            for (int i = 0; i < buttons.Count; i++)
            {
                // Every button starts from the same base point and is pushed down 80 per index.
                // For example, index 3 ends up at (200, 400).
                buttons[i].vLocation = BoundsStart;
                buttons[i].vLocation.Y += 80 * i;
            }

            // Applied at once so a finished check-in or an already claimed reward shows as greyed
            // out on the first frame.
            Refresh(player);
        }


        //--------------------------------------------------------------------------
        public void Refresh(Player player)
        {
            // This pass only ever disables buttons and never re-enables them.
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].buttonType == Clan.ClanButtonType.CheckIn)
                {
                    //check if we've already checked in for this event, gray out
                    if (! player.eventuser.AbleToDoDailyCheckInForThisEvent(LiveServiceEventTYPE.CHECKIN_EVENT, buttons[i].MasterEventID))
                    {
                        buttons[i].Disable(true);
                        buttons[i].SetLockedAlpha(0.5f);
                    }
                }
                else if(buttons[i].buttonType == Clan.ClanButtonType.ClaimRewards)
                {
                    //if the player has already claimed the previous event's reward - grey out 
                    Event latestOldEvent = player.eventuser.GetThisEvent(buttons[i].MasterEventID,player.eventuser.GetThisMasterEvent(buttons[i].MasterEventID).CurrentEventID - 1 );
                    if(latestOldEvent != null)
                    {
                        if(latestOldEvent.hasClaimedReward)
                        {
                            buttons[i].Disable(true);
                            buttons[i].SetLockedAlpha(0.5f);
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------------------
        private string GetClanButtonString(Clan.ClanButtonType btn)
        {
            // Maps each button type to its label. The clan buttons use the word "Guild".
            switch (btn)
            {
                case Clan.ClanButtonType.CheckIn:
                    return "Check In";

                case Clan.ClanButtonType.ViewClan:
                    return "View Guild";

                case Clan.ClanButtonType.ViewLeaderboard:
                    return "Leaderboard";

                case Clan.ClanButtonType.SignIn:
                    return "Sign In";

                case Clan.ClanButtonType.CreateOrJoinClan:
                    return "Create/Join Guild";

                case Clan.ClanButtonType.ViewRewards:
                    return "Rewards";

                case Clan.ClanButtonType.ClaimRewards:
                    return "Claim Rewards";
            }
            // Any type not listed above gets an empty label.
            return "";
        }

        //--------------------------------------------------------------------------
        public int UpdateClanButtons(Player player, float DeltaTime)
        {
            // Buttons are updated in order, and the loop stops at the first one that reports true,
            // so later buttons are not updated on that frame.
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].UpdateClanButton(player, DeltaTime))
                {
                    return i;
                }
            }
            // -1 means no button fired, which is also the result for an empty list.
            return -1;
        }

        //--------------------------------------------------------------------------
        public void DrawClanButtons(Vector2 offset)
        {
            // Each button applies the same offset, so the whole column moves together.
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawClanButton(offset);
            }
        }

    }
}
