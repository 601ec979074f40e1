/*
 * Keeps a countdown string for an event's end time and draws it under a fixed heading. The clan
 * main screen calls the update each frame, and a true return means the event is over, after which
 * that screen reloads the event view.
 */
using System;
using DecksAndDungeons.Events.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Clan.ClanMainScreen
{
    //This draws the information about when the event ends.
    class EventInfoDisplay
    {
        private string EventEndsIn;
        private string TimeLeft;
        private Event thisEvent;
        
        public EventInfoDisplay(Event _thisEvent, Player player)
        {
            thisEvent = _thisEvent;
            EventEndsIn = "Event Ends In";
        }
        public bool UpdateEventInfoDisplay(Player player, float DeltaTime)
        {
            bool istimesafe;
            DateTime timenow = Game1.timemanager.GetDateTimeNow(out istimesafe);
            // If the clock can't be trusted, the text shows Time Error and the event is never
            // treated as over.
            if (istimesafe)
            {
                DateTime ends = thisEvent.EndTime;
                // An end time equal to now counts as over.
                if (ends > timenow)
                {
                    TimeLeft = TimeUtils.GetDifferenceInTimeAsString(ends, timenow);
                }
                else
                {
                    TimeLeft = "Event Over";
                    return true;
                }

            }
            else
            {
                TimeLeft = "Time Error";
            }

            return false;

        }

        public void DrawEventInfoDisplay(Vector2 offset)
        {
           
            // The heading and the countdown share an x of 675 and sit 40 pixels apart, both
            // shifted by the slide offset.
            Vector2 Lower = new Vector2(675, 600);
            TextFunctions.DrawJustifiedText(EventEndsIn,3, Lower+offset,Color.Goldenrod,1, AssetContainer.springFont, AssetContainer.pointspritebatch03);
            Lower.Y += 40;
            TextFunctions.DrawJustifiedText(TimeLeft, 3, Lower + offset, Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch03);

        }
    }
}
