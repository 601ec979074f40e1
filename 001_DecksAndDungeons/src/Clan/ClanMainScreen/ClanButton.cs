using DecksAndDungeons.Clan.Events.PlayerDir;
using DecksAndDungeons.Clan.RewardClaim;
using DecksAndDungeons.Events.PlayerDir;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Clan.ClanMainScreen
{
    class ClanButton : TextButton
    {
        public ClanButtonType buttonType;

        public string MasterEventID;

        string baseText = "";
        Vector2 textoffset = new Vector2(200, 0);
        public ClanButton(ClanButtonType _buttonType, string _mastereventID, string _textToDraw, int _length = 270) : base(_textToDraw, _length)
        {
            this.buttonType = _buttonType;
            this.MasterEventID = _mastereventID;
            this.baseText = _textToDraw;
            
        }

        public bool UpdateClanButton(Player player, float DeltaTime)
        {

            if (buttonType == ClanButtonType.CheckIn)
            {

                // Only check-in events get a countdown. A Check In button whose active event is not
                // a check-in keeps whatever text it already shows.
                if (player.eventuser.GetActiveEvent(this.MasterEventID) is CheckInEvent rugz)
                {
                    bool timer;
                    string until = rugz.dailyCheckIn.GetTimeUntilNextCheckIn(Game1.timemanager, out timer);

                    // When the timer flag is set, the plain label is shown. Otherwise the label
                    // gets the time left, for example "Check In (3h 20m)".
                    if (timer)
                    {
                        this.SetText(baseText);
                    }
                    else
                    {
                        this.SetText(baseText + " (" + until + ")");
                    }
                }



            }

            // A locked button never reports a press.
            if (UpdateTextButton(player,Vector2.Zero,DeltaTime,0f) && !IsLocked)
            {
                return true;
            }

            return false;

        }

        public void DrawClanButton(Vector2 offset)
        {
            DrawTextButton(offset);
        }
    }
}
