using System.Collections.Generic;
using DecksAndDungeons.Clan.Text;
using Microsoft.Xna.Framework;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Events;
using DecksAndDungeons.Events.PlayerDir;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Server.SeverQueue;
using GalvoVio;
using DecksAndDungeons.Clan.RewardClaim;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Utils;
using DecksAndDungeons.RewardScreen;
using DecksAndDungeons.DungeonTiles;
using BrasaVel.User.PromoCodes;


namespace DecksAndDungeons.Clan.CheckIn
{
    class CheckInManager
    {
        private string MasterID;
        private EventTextRenderer textRenderer;
        

        private CurrentEventAction currentState;
        private CloseButton close;


        RewardRow rewardRow;
        bool OpeningChest;



        List<BattlePassDisplay.RewardPackage> rewards;

        private enum CurrentEventAction
        {
            CheckingIn,
            TriedCheckingIn,
            CheckInSuccess
        }


        public CheckInManager(Player player, string _masterID, LiveServiceEventTYPE eventtype)
        {
            MasterID = _masterID;
            textRenderer = new EventTextRenderer(EventTextState.None);
            SendCheckInRequestToServer(player);
            currentState = CurrentEventAction.CheckingIn;
            OpeningChest = false;
        }

        public void DoLocalCheckIn(Player player,bool GetReward)
        {
            currentState = CurrentEventAction.TriedCheckingIn;
            CheckInEvent checkevent = player.eventuser.GetActiveEvent(MasterID) as CheckInEvent;
            bool ok = false;
            if (checkevent != null)
            {
                ok = checkevent.dailyCheckIn.TryToCollect(Game1.timemanager, true);
            }


            if (ok&&GetReward)
            {
                //get the reward!
                player.livestats.EventRewardType = BattlePassDisplay.RewardType.ClanReward;
                player.livestats.Evr = -1;
                RewardScreenManager.ReturnToThis = GAMESTATE.ClanEventView;
                GameFlags.SelectedDungeon = DungeonName._01_TheImpossibleTower;
                Game1.SetNextGameState(GAMESTATE.RewardSetUp);
                Game1.screenfade.BeginFade(true);
                //give the player the rewards!
                cds clandailystuff = new cds();
                rewards = clandailystuff.cdsr(player, new PromoCode("Check In Reward", player.eventuser.temp_payload[0].Payload), true, true);
                for (int i = 0; i < rewards.Count; i++)
                {
                    rewards[i].Give(player, 0);
                }
                //clear the payload once the rewards are given
                player.eventuser.temp_payload = null;
                OpeningChest = true;
            }

            player.SaveThisPlayer();
        }


        void SendCheckInRequestToServer(Player player)
        {
            bool NoInternet;
            bool WasLocalBad;
            bool isSafe;
            string UID = player.socialmanager.GetUser().GetPixUID(out isSafe);
            ServerRequestManager.SubmitLiveServiceCheckIn(player.eventuser, MasterID, UID, out NoInternet, out WasLocalBad);
            if (NoInternet || WasLocalBad)
            {
                //Write fail!
                textRenderer.SetNewTextAndState(EventTextState.NoInternetOrServerConnection);
                close = new CloseButton();
            }
            else
            {
                //Write Success!!!
                textRenderer.SetNewTextAndState(EventTextState.CheckingIn);

            }

        }







        public bool UpdateCheckInManager(Player player, float DeltaTime)
        {
            textRenderer.UpdateEventTextRenderer(player, DeltaTime);



            if (currentState == CurrentEventAction.CheckingIn)
            {
                if (player.eventuser.SubmitCheckInResponseResult != DecksServerResponseType.Type_None)
                {
                    if (player.eventuser.SubmitCheckInResponseResult == DecksServerResponseType.Success)
                    {
                        DoLocalCheckIn(player,true);
                        currentState = CurrentEventAction.CheckInSuccess;
                    }
                    else if (player.eventuser.SubmitCheckInResponseResult == DecksServerResponseType.ServerTimeOut)
                    {
                        currentState = CurrentEventAction.TriedCheckingIn;
                        textRenderer.SetNewTextAndState(EventTextState.ServerTimeOut);
                    }
                    else if (player.eventuser.SubmitCheckInResponseResult == DecksServerResponseType.WeRecievedRewardAlready)
                    {
                        
                        DoLocalCheckIn(player,false);
                        textRenderer.SetNewTextAndState(EventTextState.CheckInAlready);
                    }

                    else if (player.eventuser.SubmitCheckInResponseResult == DecksServerResponseType.ThisclanUsersClanDataIsdifferentFromExpected)
                    {
                        textRenderer.SetNewTextAndState(EventTextState.ClanNotInSync);
                        player.socialmanager.GetUser().GetParty(Spring.Comms.PartyType.Clan);
                    }
                    else if (player.eventuser.SubmitCheckInResponseResult == DecksServerResponseType.EventNotFound || player.eventuser.SubmitCheckInResponseResult == DecksServerResponseType.NoEventActive)
                    {
                        currentState = CurrentEventAction.TriedCheckingIn;
                        textRenderer.SetNewTextAndState(EventTextState.TablesSettingUp);
                    }
                    else
                    {
                        currentState = CurrentEventAction.TriedCheckingIn;
                        textRenderer.SetNewTextAndState(EventTextState.ServerError);
                    }

                    close = new CloseButton();
                    player.eventuser.SubmitCheckInResponseResult = DecksServerResponseType.Type_None;
                }
            }

            else if (currentState == CurrentEventAction.CheckInSuccess)
            {
                if (OpeningChest)
                {
                    if (Game1.GetNextGameState() != GAMESTATE.RewardSetUp &&
                   Game1.GetNextGameState() != GAMESTATE.Reward)
                    {
                        //Draw the reward packages!
                        //Display the text to tell player to click the close button
                        rewardRow = new RewardRow(rewards, new Vector2(Definitions.OriginalWidth / 2, 500), false, 60, true);
                        textRenderer.SetNewTextAndState(EventTextState.CheckInSuccess);
                        OpeningChest = false;
                    }
                }
            }
            textRenderer.UpdateEventTextRenderer(player, DeltaTime);

#if !SAMSUNG
            if (close != null)
            {
                bool clicked = close.UpdateCloseButton(Vector2.Zero, player);
                if (clicked)
                {
                    return true;
                }
            }
#endif

            return false;
        }


        public void DrawCheckInManager()
        {
            textRenderer.DrawEventTextRenderer(Vector2.Zero);

            if (close != null)
            {
                close.DrawCloseButton(Vector2.Zero);
            }

            if (rewardRow != null)
            {
                rewardRow.DrawRewardRow(Vector2.Zero, AssetContainer.pointspritebatch03);
            }
        }


    }
}
