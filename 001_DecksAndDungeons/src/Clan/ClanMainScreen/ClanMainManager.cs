using DecksAndDungeons.DataBinding.GameData;
using GalvoVio;
using Microsoft.Xna.Framework;
using Spring.Comms;
using DecksAndDungeons.Clan.Text;
using DecksAndDungeons.Events.PlayerDir;
using DecksAndDungeons.Events;
using DecksAndDungeons.GenericUI;


namespace DecksAndDungeons.Clan.ClanMainScreen
{
    //The point of this is to initialise the clan buttons view


    class ClanMainManager
    {

        private ClanButtons clanButtons;
        private LerpHandler_Float lerper;
        private EventInfoDisplay eventInfoDisplay;
        private QuestionMarkButton questionMarkButton;
        private EventExplanation eventExplanation;
        private FancyEventImage fancyImage;
        private CloseButton closeButton;
        private CurrentState currentState;
        private EventTextRenderer noConnectionText;
        private GetEventManager getEventManager;
        private string MasterID;
        private LiveServiceEventTYPE EventType;
        private bool Exiting;

        public ClanMainManager(Player player, string MasterEventID, LiveServiceEventTYPE eventType)
        {
            EventType = eventType;
            MasterID = MasterEventID;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);

            bool isConnected = SpringCommManager.Singleton.IsSessionConnected;

            if (!isConnected)
            {
                noConnectionText = new EventTextRenderer(Text.EventTextState.NoInternetOrServerConnection);
                currentState = CurrentState.NoInternet;
                closeButton = new CloseButton();
                
                return;
            }

            bool hasPIX;
            var user = player.socialmanager.GetUser().GetThisSocialPair(SocialType.PIX, out hasPIX);

         
            bool hasClan;
            var clan = player.socialmanager.GetUser().Partylists.GetThisParty(PartyType.Clan, out hasClan);
            if (hasClan)
            {
                if (clan.GetClanDescriptor().playerrole == PartyUserRole.PENDING)
                {
                    hasClan = false;
                }
            }

            bool EventWasNullSoWeNeedToAskServer = false;
            if (isConnected && hasPIX && hasClan)
            {
                var masterEvent = player.eventuser.GetThisMasterEvent(MasterEventID);
                var activeEvent = player.eventuser.GetActiveEvent(MasterEventID);
                
                if (masterEvent == null||activeEvent==null)
                {
                    EventWasNullSoWeNeedToAskServer = true;
                }
                else if(masterEvent != null && masterEvent.LatestEventIDFromServer !=masterEvent.CurrentEventID)
                {
                    EventWasNullSoWeNeedToAskServer = true;
                }

                if (EventWasNullSoWeNeedToAskServer)
                {
                    //Code to get the latest event info!
                    getEventManager = new GetEventManager(eventType,player, MasterEventID,-1);
                    currentState = CurrentState.FetchingEventData;
                }
            }

            if(EventWasNullSoWeNeedToAskServer==false)
            CreateClanMainButtons( player,  MasterEventID,  eventType, hasPIX,  hasClan);
        
        }

        void CreateClanMainButtons(Player player, string MasterID, LiveServiceEventTYPE eventType, bool hasPIX, bool hasClan)
        {

            clanButtons = new ClanButtons(player, MasterID, eventType, hasPIX, hasClan);
            questionMarkButton = new QuestionMarkButton();
            
            questionMarkButton.vLocation = new Vector2(400, 80);
            Event activeEvent = player.eventuser.GetActiveEvent(MasterID);
            if (activeEvent != null)
            {
                eventInfoDisplay = new EventInfoDisplay(activeEvent, player);
                fancyImage = new FancyEventImage(activeEvent.eventID);
                fancyImage.vLocation = new Vector2(670, 300 + 35);
            }

            closeButton = new CloseButton();
            currentState = CurrentState.MainButtonDisplay;
        }



        public bool UpdateClanMainScreen(Player player, float DeltaTime, out int buttonClicked)
        {
            buttonClicked = -1;
            lerper.UpdateLerpHandler(DeltaTime);
            switch (currentState)
            {
                case CurrentState.NoInternet:
                    noConnectionText.UpdateEventTextRenderer(player, DeltaTime);
                    break;
                case CurrentState.FetchingEventData:

                    bool Complete = getEventManager.UpdateEventManager(player, DeltaTime);

                    if (Complete)
                    {
                        if (getEventManager.Success)
                        {
                            CreateClanMainButtons(player, MasterID, EventType, true, true);
                        }

                        else
                        {
                            if (closeButton == null)
                            {
                                closeButton = new CloseButton();
                            }
                        }
                    }
                    break;

                case CurrentState.MainButtonDisplay:

                    if (Exiting == false)
                    {
                        if (eventExplanation != null)
                        {
                            bool close = eventExplanation.UpdateEventExplanation(DeltaTime, player);
                            if (close)
                            {
                                eventExplanation = null;
                            }
                        }
                        else
                        {
                            bool clicked = questionMarkButton.UpdateQuestionMarkButton(Vector2.Zero, player);
                            if (clicked)
                            {
                                eventExplanation = new EventExplanation();

                            }
                            if (eventInfoDisplay != null)
                            {
                                bool timeisupvoid = eventInfoDisplay.UpdateEventInfoDisplay(player, DeltaTime);
                                if (timeisupvoid)
                                {
                                    Game1.SetNextGameState(GAMESTATE.ClanEventViewSetup);
                                    Game1.screenfade.BeginFade(true);
                                    Exiting = true;
                                }
                            }

                            if (fancyImage != null)
                            {
                                fancyImage.UpdateFancyEventImage(DeltaTime);
                            }

                            buttonClicked = clanButtons.UpdateClanButtons(player, DeltaTime);

                        }
                    }


                    break;
                default:
                    break;
            }

#if !SAMSUNG
            if (closeButton != null)
            {
                bool clicked = closeButton.UpdateCloseButton( Offset: Vector2.Zero,  player);
                if (clicked)
                {
                    return true;
                }
            }
#endif
            return false;
        }

        public string GetMasterIDofButton(int buttonIndex)
        {
            return clanButtons.buttons[buttonIndex].MasterEventID;
        }




        public ClanButtonType GetButtonType(int buttonIndex)
        {
            return clanButtons.buttons[buttonIndex].buttonType;
        }





        public void LerpOff()
        {
            lerper.SetLerp(false, 0, 1, 3);
        }

        public void LerpIn()
        {
            lerper.SetLerp(true, 1, 0, 3);
        }
        public void RefreshButtons(Player player)
        {
            clanButtons.Refresh(player);

            MasterEvent master = player.eventuser.GetThisMasterEvent(MasterID);

            if (master.LatestEventIDFromServer != master.CurrentEventID)
            {
                Game1.SetNextGameState(GAMESTATE.ClanEventViewSetup);
                Game1.screenfade.BeginFade(true);
            }
        }

        public bool GetLerpOffIsComplete()
        {
            return (lerper.Value == 1);
        }

        private enum CurrentState
        {
            NoInternet,
            FetchingEventData,
            MainButtonDisplay
        }

        public void DrawClanMainScreen()
        {
            Vector2 lerpOffSet = new Vector2(lerper.Value * Definitions.OriginalWidth, 0);
            switch (currentState)
            {

                case CurrentState.NoInternet:
                    noConnectionText.DrawEventTextRenderer(Vector2.Zero);
                    break;
                case CurrentState.FetchingEventData:
                    getEventManager.DrawEventManager();
                    break;
                case CurrentState.MainButtonDisplay:

                    if (eventInfoDisplay != null)
                    {
                        eventInfoDisplay.DrawEventInfoDisplay(lerpOffSet);
                    }

                    if (fancyImage != null)
                    {
                        fancyImage.DrawFancyEventImage( offset:lerpOffSet);
                    }

                    

                    clanButtons.DrawClanButtons(lerpOffSet);

                    questionMarkButton.DrawQuestionMarkButton(lerpOffSet);

                    if (eventExplanation != null)
                    {
                        eventExplanation.DrawEventExplanation();
                    }

                    break;
                default:
                    break;
            }

            if (closeButton != null)
            {
                closeButton.DrawCloseButton(new Vector2(lerper.Value* Definitions.OriginalWidth, 0));
            }
        }
    }
}
