/*
 * Decides whether the PVP menu must be replaced by a sign-in or connection prompt, and runs that
 * prompt when it is needed. The constructor checks for a Pix user ID and for session and server
 * connections, sets IsActive and picks the knight's message. It adds a button only when the ID is
 * missing. Once active, update handles that button and the close button; each starts a screen fade
 * to another game state and sets Exiting so the switch happens once.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;
using Spring.Comms;

namespace DecksAndDungeons.PVPMainMenu.SignIn
{
    class YouMustSignInManager
    {
        CharacterAndTextManager charcter;
        /// <summary>
        /// Read by PVPMainMenuManager right after construction; when it is false the instance is
        /// thrown away.
        /// </summary>
        public bool IsActive = false;

        CloseButton close;

        TextButton textbutton;
        bool Exiting = false;

        bool HasPixID;
        public YouMustSignInManager(Player player)
        {
            bool outgood;
            player.socialmanager.GetUser().GetPixUID(out outgood);
            HasPixID = outgood;
            string text = Localization.GetText(740);

            bool NeedsSessionConnection = false;
            bool NeedsServerConnection = false;
            // The server connection is checked only when the session is connected, so at most one
            // of the two flags is set.
            if (!SpringCommManager.Singleton.IsSessionConnected)
            {

                NeedsSessionConnection = true;
            }
            else
            {
                if (!SpringCommManager.Singleton.ConnectedToServer)
                {
                    NeedsServerConnection = true;
                }
            }
            // && binds tighter than ||, so this reads (has ID and needs session) or needs server.
            // For example, no ID with the server missing shows text 747 and no button. No ID with
            // the session missing falls through to the button branch and keeps text 740.
            if (outgood&& NeedsSessionConnection || NeedsServerConnection)
            {
                IsActive = true;
                if (NeedsSessionConnection)
                    text = Localization.GetText(741);
                else
                    text = Localization.GetText(747);

            }
            else if (!outgood)
            {
                // Only this branch creates the button, so update and draw test it for null.
                textbutton = new TextButton(Localization.GetText(9), 300);
                textbutton.vLocation = new Vector2(512, 100);
                IsActive = true;
            }
            charcter = new CharacterAndTextManager(Characters.CharacterType.PVPKnight,
                     text, 0.7f);
            close = new CloseButton();

        }
        public void UpdateYouMustSignInManager(float DeltaTime, Player player) {


            
            charcter.UpdateCharacterAndTextManager(DeltaTime, true);

            if (textbutton != null)
            {
                if (!Exiting)
                {
                    if (textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        Exiting =true;
                        Game1.screenfade.BeginFade(true);
                        // Without an ID the player goes to settings with ForceToSignIn set; with
                        // one, the player goes to the overworld.
                        if (!HasPixID)
                        {
                            Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                            player.livestats.ForceToSignIn =true;
                        }
                        else
                        {

                            Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                        }
                    }

                }
                
            }
            
            // Closing returns to level select. Exiting stops both the button and the close button
            // from firing again while the fade runs.
            if (!Exiting)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    Exiting = true;
                    Game1.screenfade.BeginFade(true);
                    Game1.SetNextGameState(GAMESTATE.LevelSelectSetUp);

                }
            }
           
        }
        public void DrawYouMustSignInManager() {

            charcter.DrawCharacterAndTextManager(new Vector2(100, 600), AssetContainer.pointspritebatch, false);
            close.DrawCloseButton(Vector2.Zero, 1f);

            if (textbutton != null)
            {
                textbutton.DrawTextButton(Vector2.Zero, 1f);
            }
        }
    }
}
