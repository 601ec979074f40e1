/*
 * Redeems a promo code. The constructor refuses a code the user has already tried, or refuses when
 * there is no server connection; otherwise it sends the redeem request and waits with dismissal
 * blocked and no buttons. Update then polls the shared server results for a redeem result, maps
 * its error to one of three messages and adds an OK button. After that, any button press closes
 * the popup.
 */
using GalvoVio;
using Spring.UI.Localization;
using BrasaVel.ServerQuery;

namespace Spring.UI.Popup.CodeEntry
{
    class CodeEntryPopup : PopupDialogBase
    {
        bool IsWaiting;
        string Code;

        public CodeEntryPopup(string code, BrasaVel.SocialManagerMain socialmanager) : base(TextDB.GetText(StringID.Waiting), 512, 384)
        {
            // Checked first, so a repeated code never reaches the server even when a connection
            // exists.
            if (socialmanager.GetUser().promocodecontainer.HasAlreadytriedThisCode(code) == true)
            {
                IsWaiting = false;
                this.SetBlockDismiss(false);
                this.SetMessage("You have already redeemed this code!");
                AddButton(TextDB.GetText(StringID.OK), true);
                return;
            }


            if (Comms.SpringCommManager.Singleton.ConnectedToServer)
            {
                Code = code;
                // The message stays at the Waiting text passed to the base, and no button is
                // added, so the user can only wait.
                ServerQueryManager.TryToRedeemCode(code, socialmanager.GetUser());
                IsWaiting = true;
                this.SetBlockDismiss(true);
            }
            else
            {
                IsWaiting = false;
                this.SetBlockDismiss(false);
                this.SetMessage(TextDB.GetText(StringID.NoServerConnectionRetry));
                AddButton(TextDB.GetText(StringID.OK), true);
            }
        }

        public override void UpdatePopUp(GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);

            if (IsWaiting == true)
            {
                  // Walks backwards so RemoveAt is safe; any RedeemCode result is taken, without
                  // comparing it to Code.
                  for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                  {
                      if (ServerRequestPublicStatue.serversresults[i].serverrequesttype ==  CurrentServerRequestType.RedeemCode)
                      {
                          if( ServerRequestPublicStatue.serversresults[i].error == BrasaVel.ServerCommunicationErrorType.NONE)
                          {
                                SetMessage("You have successfully claimed your redemption code.");
                          }
                          else if( ServerRequestPublicStatue.serversresults[i].error == BrasaVel.ServerCommunicationErrorType.UID_CLAIMED)
                          {
                                SetMessage("The code you entered is not valid or has already been claimed.");
                          }
                          else
                          {
                               SetMessage("Your code redemption has failed, please try again later.");
                          }


                           IsWaiting = false;
                           AddButton(TextDB.GetText(StringID.OK), true);
                           this.SetBlockDismiss(false);

                          ServerRequestPublicStatue.serversresults.RemoveAt(i);
                      }

                  }

            }
            else
            {
                int ButtonResult = -1;
                // Buttons are polled only once waiting has ended.
                UpdatePopUpButtons(player, deltaTime, out ButtonResult);

                if (ButtonResult > -1)
                {
                    this.Deactivate();
                }
            }



        }
    }
}
