/*
 * Shows the rewards table for the player's active event in a panel that slides in from the right
 * and slides back out when closed. The lerp value runs from 1 to 0 on open, and the draw offset is
 * that value times 1024, so 1 means fully off screen. Pressing close starts the reverse lerp.
 * UpdateRewardViewManager returns true once the value reaches exactly 1, which tells the caller
 * the screen is finished.
 */
using DecksAndDungeons.GenericUI;
using GalvoVio;
using Spring.UI.Colour;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Clan.Rewards
{
    class RewardViewManager
    {
        CloseButton close;
        GalvoVio.LerpHandler_Float lerper;

        bool Exiting;

        RewardDisplayTable rewardDisplay;

        //--------------------------------
        public RewardViewManager(string MasterID, Player player)
        {
            //fade
            lerper = new GalvoVio.LerpHandler_Float();
            // The lerp runs from 1 to 0, so the panel starts one screen width to the right and
            // slides in.
            lerper.SetLerp(true, 1f,0f, 3f);


            //grab reward payloads from that user's idea of the active event

            //populate rewards
            TableColourData colourData = new TableColourData(new Vector3(0.15f, 0f, 0f), new Vector3(0.28235295f, 0.28235295f, 0.28235295f), ColourData.Gold, ColourData.Gold, 1f, 0.2f, false, true);
            // Rewards come from the event that eventuser treats as active for this master ID.
            rewardDisplay = new RewardDisplayTable(player,player.eventuser.GetActiveEvent(MasterID).eventRewardPayloads, new Vector2(75, 145),colourData);

            close = new CloseButton();
        }

        //--------------------------------
        public bool UpdateRewardViewManager(Player player, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            if(Exiting)
            {
                // An exact 1f is required, so the panel is fully off screen before the caller is
                // told to leave.
                if(lerper.Value == 1f)
                {
                    return true;
                }
            }


            rewardDisplay.UpdateRewardDisplayTable(player, DeltaTime);

            if (close != null)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    // Guard so repeated close presses do not restart the slide-out.
                    if (!Exiting)
                    {
                        lerper.SetLerp(false, 0f, 1f, 3f);
                        Exiting = true;
                    }
                }
            }

            return false;
        }

        //--------------------------------
        public void DrawRewardViewManager()
        {
            //translate by lerp amount
            Vector2 offset = new Vector2(lerper.Value * 1024,0f);
            // For example, a lerp value of 0.5 shifts the table and the close button 512 units to
            // the right.
            rewardDisplay.DrawRewardDisplayTable(offset);

            //draw close
            if (close != null)
            {
                close.DrawCloseButton(offset, 1.0f);
            }
        }

    }
}
