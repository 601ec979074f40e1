/*
 * Shows the restore-purchases screen and drives one restore attempt from start to result. A text
 * box animates in first, and only when that animation finishes is the restore requested, once.
 * Each later update polls the purchase manager until the attempt ends, then swaps in a success,
 * failure or invalid-product message. After a failure to start or a finished result, a back button
 * appears; pressing it re-checks purchases and slides the button out, and the update reports "go
 * back" once that slide reaches 1.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace DecksAndDungeons.Settings.Restore
{
    /// <summary>
    /// Use this to control the restore purchases menu
    /// </summary>
    class RestoreManager
    {

        /// <summary>
        /// Set when the restore request could not even be started; after that, polling is skipped
        /// and only the back button is handled.
        /// </summary>
        bool failedToStart;
        CloseButton backbutton;
        SimpleTextBox textbox;
        /// <summary>
        /// Set once the finished result has been read and shown, so the result is only fetched
        /// once; it starts as the C# default, false.
        /// </summary>
        bool validated;
        /// <summary>
        /// Set after the single restore request is made, whether or not it started.
        /// </summary>
        bool started;
        /// <summary>
        /// Drives the back button's exit slide; update returns true only once its value reaches
        /// exactly 1.
        /// </summary>
        GalvoVio.LerpHandler_Float lerper;
        public RestoreManager(Player player)
        {
            started = false;
            failedToStart = false;
            backbutton = new CloseButton();
           
            textbox = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(768), 800, true, 3, true);
            textbox.Location = new Vector2(512, 200);
            lerper = new GalvoVio.LerpHandler_Float();
        }
        /// <summary>
        /// Use this to update the Restore Managers, returns true if you should go back
        /// </summary>
        /// <param name="DeltaTime"></param>
        public bool UpdateRestoreManager(float DeltaTime, Player player)
        {
            
             lerper.UpdateLerpHandler(DeltaTime);

            textbox.UpdateSimpleTextBox(DeltaTime, player);

            if (!started)
            {

                // The request waits until the text box's animation completes, so the intro text is
                // fully shown first.
                if (textbox.LerpOnComplete())
                {
                    if (!SpringIAP.SpringIAPManager.Instance.TryRestorePurchases(player.iapuser))
                    {
                        failedToStart = true;
                        textbox.SetNewText(GalvoVio.Localization.Localization.GetText(769));
                    }

                    started = true;
                }

            }else
            {
                
                 // Once either end state is reached, this branch returns every frame, so the
                 // polling below never runs again.
                 if (failedToStart||validated)
                {
                    if (backbutton.UpdateCloseButton(Vector2.Zero,  player))
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.menuWooshLite);

                        Utils.IAPHolder.CheckPurchases(SpringIAP.SpringIAPManager.Instance, player);

                        // Prevents repeated presses from restarting the slide while it is already
                        // heading to 1.
                        if (lerper.TargetValue!=1)
                        lerper.SetLerp(false, 0, 1, 3, true);

                    }


                    return lerper.Value == 1;
                }
                // The parameterless overload acts as a poll; the out/ref overload below is only
                // called once the attempt has ended.
                if (!SpringIAP.SpringIAPManager.Instance.IsStillTryingToRestorePurchases()&&!validated)
                {
                    
                    bool _RestorePurchasesBackSuccesful;
                    List<string> invalidProductIds = new List<string>();

                    SpringIAP.SpringIAPManager.Instance.IsStillTryingToRestorePurchases(out _RestorePurchasesBackSuccesful, ref invalidProductIds);
                    
                    if (_RestorePurchasesBackSuccesful)
                    {
                       
                        textbox.SetNewText(GalvoVio.Localization.Localization.GetText(770));
                    }

                    else
                    {
                        

                        if (invalidProductIds.Count == 0)
                        {
                            textbox.SetNewText(GalvoVio.Localization.Localization.GetText(771));
                        }
                        else
                        {
                            
                            // Each invalid id's display name is appended after a "~", e.g. ids a
                            // and b give text772 + "~" + name(a) + "~" + name(b).
                            string s = GalvoVio.Localization.Localization.GetText(772);
                            foreach (string id in invalidProductIds)
                            {
                                s += "~" + Utils.IAPHolder.GetIAPDisplayName(id);
                            }

                            textbox.SetNewText(s);
                        }


                    }
                    validated = true;
                }

            }
            return false;
        }


        /// <summary>
        /// draws restore manager
        /// </summary>
        public void DrawRestoreManager()
        {
            // The back button moves right by value × 1024 pixels as the exit slide runs; the text
            // box stays in place.
            Vector2 slided = new Vector2(lerper.Value * 1024, 0);
            if (failedToStart||validated)
            {
                backbutton.DrawCloseButton(slided, 1);
            }

                textbox.DrawSimpleTextBox(Vector2.Zero);
        }
    }
}
