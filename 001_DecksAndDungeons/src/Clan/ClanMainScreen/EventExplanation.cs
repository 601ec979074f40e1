/*
 * Shows the guild event help popup: a fixed explanation text over a dimming overlay, with a close
 * button that slides in from the right. The clan main screen creates it when the question mark is
 * pressed, updates it each frame and drops it once the update returns true.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;


namespace DecksAndDungeons.Clan.ClanMainScreen
{
    class EventExplanation
    {
       SimpleTextBox textbox;
       BlackOut blackOut;
       CloseButton close;
       LerpHandler_Float lerper;
       public EventExplanation()
       {
            textbox = new SimpleTextBox("~Here is where you can engage in activities with your guild! ~ (1) Join a guild! ~ (2) Check in daily to get rewards and earn points for your guild! ~ (3) At the end of the event period, get rewards based on your guild's rank!~~", 900, true, 3);
            textbox.Location = new Vector2(512, 384);
            blackOut = new BlackOut(768);
            blackOut.SetAlpha(false, .3f,0,0.8f);
            close = new CloseButton();
            lerper = new LerpHandler_Float();
            // The lerp runs from 1 to 0, so the close button, offset by Value times the screen
            // width, starts one screen to the right and slides into place.
            lerper.SetLerp(true, 1, 0, 3);
       }

        public bool UpdateEventExplanation(float DeltaTime, Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            bool tootalselapsed = textbox.UpdateSimpleTextBox(DeltaTime, player);
            // Only a true result from the textbox ends the popup, and on that frame the overlay
            // and close button are not updated.
            if (tootalselapsed) {
                return  true; 
            }
            blackOut.UpdateColours(DeltaTime);

                bool closetouched = close.UpdateCloseButton(Vector2.Zero, player);
            
            if (closetouched){
                textbox.LerpOff();
                lerper.SetLerp(false, 0, -1, 3);
                // Clearing input stops the same touch from reaching the screen underneath, and the
                // button then slides from 0 to -1, off to the left.
                player.inputmap.ClearAllInput(player);
            }

            



            return false;
        }

        public void DrawEventExplanation()
        {
            blackOut.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
            
                close.DrawCloseButton(new Vector2(lerper.Value * Definitions.OriginalWidth, 0), 1f, AssetContainer.pointspritebatch05);
            
            textbox.DrawSimpleTextBox(Vector2.Zero, 0f, AssetContainer.pointspritebatch05);
        }
    }
}
