/*
 * Shows a centred text box whose message comes from a fixed set of event states, plus a "please
 * wait" animation for states that are waiting on something. SetNewTextAndState maps the state to
 * text, localized for server and connection messages and fixed English for the rest, and creates a
 * new wait renderer when needed. SetNewCustomText shows any string under the Custom state. Update
 * and Draw do nothing while the state is None, and they touch the wait renderer only while
 * DoRenderPleaseWait is set.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PVPMainMenu.LeaderBoards;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;

namespace DecksAndDungeons.Clan.Text
{
    class EventTextRenderer
    {
        //used by the center panel renderer to draw a middled texbox

        string TextToWrite = "";

        /// <summary>
        /// Set only by GetBaseTextForThisState and cleared by LerpOff. Whenever it is true,
        /// pleaseWaitRenderer has been created.
        /// </summary>
        bool DoRenderPleaseWait;

        /// <summary>
        /// Centre of a 1024 by 768 layout. Draw adds the caller's offset to this point.
        /// </summary>
        Vector2 textBoxLocation = new Vector2(512f, 384f);
        SimpleTextBox textBox;
        WaitTextRenderer pleaseWaitRenderer;

        EventTextState currentTextState;

        //------------------------------------
        public EventTextRenderer(EventTextState textState = EventTextState.None)
        {
            textBox = new SimpleTextBox("", 500, true, 3f);

            // With the default of None, the box stays empty and nothing updates or draws until a
            // state is set.
            if(textState != EventTextState.None)
            {
                SetNewTextAndState(textState);
            }
        }

        //------------------------------------
        public void UpdateEventTextRenderer(Player player, float DeltaTime)
        {
            if (currentTextState != EventTextState.None)
            {
                textBox.UpdateSimpleTextBox(DeltaTime, player);

                if (DoRenderPleaseWait)
                {
                    pleaseWaitRenderer.UpdateWaitTextRenderer(DeltaTime);
                }
            }
        }

        //------------------------------------
        public void DrawEventTextRenderer(Vector2 offset)
        {
            if (currentTextState != EventTextState.None)
            {
                textBox.DrawSimpleTextBox(textBoxLocation + offset);

                if (DoRenderPleaseWait)
                {
                    pleaseWaitRenderer.DrawWaitTextRenderer();
                }
            }
                
        }

        //------------------------------------
        public void SetNewTextAndState(EventTextState textState)
        {
            currentTextState = textState;

            // GetBaseTextForThisState also sets DoRenderPleaseWait and may create the wait
            // renderer, so it must run before the next update or draw.
            TextToWrite = GetBaseTextForThisState(textState);
            
            textBox.SetNewText(TextToWrite);
        }

        //------------------------------------
        public void SetNewCustomText(string _textToWrite)
        {
            // DoRenderPleaseWait is not changed here, so a wait animation from the previous state
            // keeps showing under the custom text.
            currentTextState = EventTextState.Custom;
            textBox.SetNewText(_textToWrite);
        }

        //------------------------------------
        public void LerpOff()
        {
            // The wait animation stops at once while the box lerps off. currentTextState is
            // unchanged, so the box keeps updating and drawing during the lerp.
            textBox.LerpOff();
            DoRenderPleaseWait = false;
        }

        //------------------------------------
        string GetBaseTextForThisState(EventTextState textState)
        {
            // Reset first so that only the waiting states below turn the animation back on.
            DoRenderPleaseWait = false;
            string start = "";
            switch (textState)
            {
                // Waiting states are WaitingForServer, CheckingIn, RetrievingEventInfo,
                // GettingLeaderboards and EventOutOfSync_PleaseWait. Each one sets the flag before
                // choosing its text.
                case EventTextState.WaitingForServer:
                    DoRenderPleaseWait = true;
                    start = Localization.GetText("TXT_WAITING_FOR_SERVER");
                    break;
                case EventTextState.ServerTimeOut:
                    start = Localization.GetText("TXT_TIMEOUT");
                    break;
                case EventTextState.ServerError:
                    start = Localization.GetText("TXT_SERVERERROR");
                    break;
                case EventTextState.NoInternetOrServerConnection:
                    start = Localization.GetText("TXT_FRAME_MATCHING_NOCONNECT2");
                    break;
                case EventTextState.RetrieveEventSuccess:
                    start = "Retrieved Event Information";
                    break;
                case EventTextState.CheckingIn:
                    DoRenderPleaseWait = true;
                    start = "Checking In";
                    break;
                case EventTextState.CheckInSuccess:
                    start = "Received check in reward!";
                    break;
                case EventTextState.CheckInAlready:
                    start = "You have already checked in today, please come back tomorrow.";
                    break;
                case EventTextState.RetrievingEventInfo:
                    DoRenderPleaseWait = true;
                    start = "Getting Event Information";
                    break;
                case EventTextState.TablesSettingUp:
                    start = "The event is still being set up, please try again in a couple of minutes.";
                    break;
                case EventTextState.ClanNotInSync:
                    start = "There is a sync error, please exit the event page, and try again in a couple of minutes.";
                    break;
                case EventTextState.GettingLeaderboards:
                    DoRenderPleaseWait = true;
                    start = "Retrieving Leaderboards";
                    break;
                case EventTextState.LeaderboardEmpty:
                    start = "There is nobody on the leaderboards at the moment!";
                    break;
                case EventTextState.LeaderboardEmpty_LastEvent:
                    start = "Nobody participated in the last event!";
                    break;
                case EventTextState.EventOutOfSync_PleaseWait:
                    DoRenderPleaseWait = true;
                    start = "Updating Latest Event Data";
                    break;
                case EventTextState.WasNotInClanForOldEvent:
                    start = "Unfortunately, you are unable to claim any rewards as you were not in this guild for the event.";
                    break;
            }

            if(DoRenderPleaseWait)
            {
                // A new renderer on every waiting state, so the animation restarts each time.
                pleaseWaitRenderer = new WaitTextRenderer();
            }

            return start;
        }
        

    }
}
