using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpringIAP;
using SpringIAP.Purchase;

namespace DecksAndDungeons.IAPStore
{
    /// <summary>
    /// Overlay that starts one purchase (or a restore, for IAPStoreManager.RESTORE_IDENTIFIER) and
    /// waits for the platform's answer. IsActive is false once the answer is in: a success sets
    /// IsDone_DontWaitForInput so the store checks purchases at once; anything else leaves a message
    /// up until the player taps. An already owned item asks for a restore through startRestore.
    /// </summary>
    class IAPWaitManager
    {
        public bool IsActive;
        public bool IsDone_DontWaitForInput;
        public bool startRestore;
        bool IsRestore;
        SimpleTextBox textbox;
        BlackOut blackout;

        public IAPWaitManager(string identifier, Player player)
        {
            IsRestore = identifier == IAPStoreManager.RESTORE_IDENTIFIER;
            blackout = new BlackOut();

            if (IsRestore)
            {
                IsActive = SpringIAPManager.Instance.TryRestorePurchases(player.iapuser);
            }
            else
            {
                IsActive = IAPHolder.TryToPurchase(SpringIAPManager.Instance, player, identifier);
            }

            // Please wait while the request is out; an error at once if it could not start.
            SetText(IsActive ? 125 : 128, !IsActive);
        }

        void SetText(int textID, bool showicon)
        {
            textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(textID), 500, true, 3, showicon);
            textbox.Location = new Vector2(GalvoVio.Galvovio.defaultScreenWidth / 2, 400);
        }

        public void UpdateIAPWaitManager(float DeltaTime, Player player)
        {
            textbox.UpdateSimpleTextBox(DeltaTime, player);

            if (!IsActive)
            {
                return;
            }

            if (IsRestore)
            {
                if (!SpringIAPManager.Instance.IsStillTryingToRestorePurchases())
                {
                    IsActive = false;
                    IsDone_DontWaitForInput = true;
                }
                return;
            }

            PurchaseState result;
            if (!SpringIAPManager.Instance.GetisStillWaiting(out result))
            {
                SpringIAPManager.Instance.ClientHasFinishedWaiting();
                IsActive = false;

                switch (result)
                {
                    case PurchaseState.PurchaseSuccess:
                    case PurchaseState.NoServerConnection_UnvallidatedSuccess:
                    case PurchaseState.Restored:
                        IsDone_DontWaitForInput = true;
                        break;
                    case PurchaseState.PlayerCancellled:
                        SetText(127, true);
                        break;
                    case PurchaseState.TimeOut:
                        SetText(129, true);
                        break;
                    case PurchaseState.AlreadyOwned:
                        SetText(130, true);
                        startRestore = true;
                        break;
                    default:
                        SetText(128, true);
                        break;
                }
            }
        }

        public void DrawIAPWaitManager(Vector2 Offset, SpriteBatch spritebatch)
        {
            blackout.DrawBlackOut(Offset, spritebatch, 0.7f);
            textbox.DrawSimpleTextBox(Offset);
        }
    }
}
