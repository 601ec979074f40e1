/*
 * Uploads the player's chosen monster and shows the progress. The constructor sends the request
 * through ServerRequestManager.UploadMonsterForFriendsToUse. A failure known at once shows an
 * error with a close button; otherwise each update polls
 * player.pvpstuff.UploadMonsterForFriendsResult. On success it copies livestats.UploadPayload into
 * LastMonsterUploadPayLoad and saves the player. Closing after a success fades to the
 * FriendMonsterSetUp state, while closing after a failure returns true so the parent overlay
 * resumes.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Server.SeverQueue;
using Microsoft.Xna.Framework;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.FriendMonster.UpdateYourMonster
{
    internal class UploadYouMonsterWait
    {


        SimpleTextBox textbox;


        /// <summary>
        /// True only after the request was sent without an immediate error, and cleared once any
        /// reply arrives.
        /// </summary>
        bool Waiting;
        /// <summary>
        /// Null while Waiting. Every non-waiting path creates it before Update reads it.
        /// </summary>
        CloseButton close;

        /// <summary>
        /// Decides what closing does: change game state on success, or hand control back to the
        /// parent on failure.
        /// </summary>
        bool WasSuccess;
        public UploadYouMonsterWait(Player player,string PayLoad)
        {
            WasSuccess = false;
            bool Server;
            bool internet;
            ServerRequestManager.UploadMonsterForFriendsToUse(player,out Server,out internet);

            // Either flag means the request failed at once. Waiting stays false, so the close
            // button is live from the first update.
            if (internet | Server)
            {
                textbox = new SimpleTextBox(Localization.Localization.GetText(128), 500, true, 3, true);
                textbox.Location = new Vector2(GalvoVio.Galvovio.defaultScreenWidth / 2, 400);

                close = new CloseButton();
            }
            else
            {
                textbox = new SimpleTextBox(Localization.Localization.GetText(962), 500, true, 3, true);
                textbox.Location = new Vector2(GalvoVio.Galvovio.defaultScreenWidth / 2, 400);

                Waiting = true;
            }

            
        }

        public bool UpdateUploadYouMonsterWait(Player player, float DeltaTime)
        {
            textbox.UpdateSimpleTextBox(DeltaTime, player);
            if(Waiting)
            {
                // Type_None means the server has not answered yet.
                if (player.pvpstuff.UploadMonsterForFriendsResult != DataBinding.GameData.DecksServerResponseType.Type_None)
                {
                    if (player.pvpstuff.UploadMonsterForFriendsResult == DataBinding.GameData.DecksServerResponseType.Success)
                    {
                        // Copied before saving, so the saved payload is the one the server
                        // accepted. The picker's duplicate check compares against this value.
                        player.friendmonsterinfo.LastMonsterUploadPayLoad = player.livestats.UploadPayload;

                        textbox = new SimpleTextBox(Localization.Localization.GetText(749), 500, true, 3, true);
                        textbox.Location = new Vector2(GalvoVio.Galvovio.defaultScreenWidth / 2, 400);

                        Waiting = false;
                        player.SaveThisPlayer(false);

                        
                        WasSuccess = true;
                    }
                    else
                    {
                        textbox = new SimpleTextBox(Localization.Localization.GetText(128), 500, true, 3, true);
                        textbox.Location = new Vector2(GalvoVio.Galvovio.defaultScreenWidth / 2, 400);

                        Waiting = false;
                    }

                    // Created for both outcomes, which ends the waiting phase.
                    close = new CloseButton();
                }
            }
            else
            {
                if(close.UpdateCloseButton(Vector2.Zero,player))
                {
                    if(WasSuccess)
                    {
                        // A success closes through a faded state change. Returning false keeps the
                        // parent on this wait screen until the state switches.
                        Game1.SetNextGameState(GAMESTATE.FriendMonsterSetUp);
                        Game1.screenfade.BeginFade(true);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        
        }
        public void DrawUploadYouMonsterWait()
        {
            // No close button exists while the upload is still waiting.
            if(close!=null)
            {
                close.DrawCloseButton(Vector2.Zero);
            }

            textbox.DrawSimpleTextBox(Vector2.Zero);

        }
    }
}
