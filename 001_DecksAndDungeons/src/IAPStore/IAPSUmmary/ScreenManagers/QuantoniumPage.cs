/*
 * Shows the Premium IAP packs as a grid of buy buttons with a QAd panel, and can first cover them
 * with a dimming overlay and a character message. The constructor builds four packs, or six when
 * the player has any completed transaction, and lays them out in two rows. UpdateCardViewManager
 * advances the overlay, the QAd and the buttons each frame. When a button fires, it hands back a
 * new IAPWaitManager through its ref argument. A non-null textbox marks the overlay as showing and
 * blocks purchases until it is dismissed.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.IAPStore.IAPSUmmary.Pieces;
using DecksAndDungeons.Utils;
using DecksAndDungeons.IAPStore.IAPSideBar;
using Microsoft.Xna.Framework;
using Spring;
using GalvoVio;
using GalvoVio.Objects;
using System;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers 
{
    class QuantoniumPage
    {
        /// <summary>
        /// Parallel to iaps: button i buys iaps[i], and both arrays are created with the same
        /// length.
        /// </summary>
        BlockyButtonThing[] blockybuttonthings;

        IAPTYPE[] iaps;
        QAd quad;

        BlackOut blackout;
        CharacterAndTextManager textbox;
        LerpHandler_Float lerper;

        public QuantoniumPage(Player player)
        {                    
            // The overlay objects are created only when HighlightQuantoniumAdvert is set;
            // otherwise textbox, blackout and lerper stay null and the update and draw paths skip
            // them.
            if (player.livestats.HighlightQuantoniumAdvert)
            {
                blackout = new BlackOut(768);

                blackout.SetAlpha(0.7f);

                lerper = new LerpHandler_Float();
                // The lerper's Value sets the message X in DrawCardViewManager as Value * 1024 +
                // 300, so 0 puts it at 300 and 1 at 1324; a Value and TargetValue of 1 is treated
                // as the end of the exit slide.
                lerper.SetLerp(true, 1f, 0f, 3f, false);

                // The message depends on ADisab(): text 639 when it returns true, text 640
                // otherwise.
                if(player.stats.ADisab() == true)
                {
                    textbox = new CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(639), 0.4f, -1f, false);
                }
                else
                {
                    textbox = new CharacterAndTextManager(Characters.CharacterType.Milla, GalvoVio.Localization.Localization.GetText(640), 0.4f, -1f, false);
                }
            }
            bool bonus = false;
            // Any completed transaction unlocks the two extra packs, Premium5 and Premium6.
            if(player.iapuser.CompletedTransactions.entries.Count > 0)
            {
                bonus = true;
                iaps = new IAPTYPE[6];
                blockybuttonthings = new BlockyButtonThing[6];
            }
            else
            {
                iaps = new IAPTYPE[4];
                blockybuttonthings = new BlockyButtonThing[4];
            }
            iaps[0] = IAPTYPE.Premium1;
            iaps[1] = IAPTYPE.Premium2;
            iaps[2] = IAPTYPE.Premium3;
            iaps[3] = IAPTYPE.Premium4;

            if(bonus)
            {
                iaps[4] = IAPTYPE.Premium5;
                iaps[5] = IAPTYPE.Premium6;
            }

            String costd = " ";

            for (int i = 0; i < blockybuttonthings.Length; i++)
            {
                int quan = 0;

                // Pack amounts by index; the default throws, but it cannot be reached because the
                // arrays hold at most six entries.
                switch(i)
                {
                    case 0:
                        quan = 500;
                        break;
                    case 1:
                        quan = 1325;
                        break;
                    case 2:
                        quan = 2900;
                        break;
                    case 3:
                        quan = 5925;
                        break;
                    case 4:
                        quan = 16250;
                        break;
                    case 5:
                        quan = 35000;
                        break;
                    default:
                        throw new Exception("ba");
                }

                // costd is the store price text for pack i, looked up by its IAP identifier.
                costd =  SpringIAP.SpringIAPManager.Instance.GetCostString(AssetContainer.CleanFont, IAPHolder.GetIAPIDentifier(iaps[i]));

                blockybuttonthings[i] = new BlockyButtonThing(true, false, quan.ToString(), costd, true, true);
                blockybuttonthings[i].isQantoniumCost = true;
                int b = i;

                // Indices 0 to 2 form the top row at Y -150 and indices 3 to 5 the bottom row at Y
                // 150, with X = 250 * column - 250. For example, i = 4 gives column 1, so X = 0
                // and Y = 150. With four packs the bottom row holds only i = 3, at X -250.
                blockybuttonthings[i].Location.Y = -150;

                if (b > 2)
                {
                    b -= 3;
                    blockybuttonthings[i].Location.Y = 150;
                }
                blockybuttonthings[i].Location.X = 250 * b;
                blockybuttonthings[i].Location.X -= 250;

                // The icon is picked by casting the index to QuantoniumPageButtons, so that enum's
                // order must match the pack order.
                QuantoniumIcon qi = new QuantoniumIcon((QuantoniumPageButtons)i);

                blockybuttonthings[i].iapbuttonitem = qi;

                blockybuttonthings[i].iapbuttonitem.vLocation.Y = 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }

            quad = new QAd(player);
        }

        public void UpdateCardViewManager(Player player,float DeltaTime, Vector2 Offset, ref IAPWaitManager iapwaitmanager, out bool tryToWatchADvert)
        {
            // The overlay is dropped only after the exit slide finishes and the blackout alpha
            // reaches 0. Clearing both livestats flags stops a later page built for this player
            // from showing it again.
            if(!(textbox == null))
            {                
                lerper.UpdateLerpHandler(DeltaTime);
                textbox.UpdateCharacterAndTextManager(DeltaTime, true);
                blackout.UpdateColours(DeltaTime);            

                if(lerper.TargetValue == 1f && lerper.Value == 1f && blackout.fAlpha == 0f)
                {
                    textbox = null;
                    blackout = null;
                    player.livestats.ShowFreeCardReminder = false;
                    player.livestats.HighlightQuantoniumAdvert = false;
                }
            }
            // Choosing to watch an advert dismisses the overlay at once, without waiting for the
            // exit slide.
            quad.UpdateQAd(player, DeltaTime, out tryToWatchADvert);

            if(tryToWatchADvert)
            {
                textbox = null;
                blackout = null;
                player.livestats.ShowFreeCardReminder = false;
                player.livestats.HighlightQuantoniumAdvert = false;
            }


            // Buttons update even under the overlay, but a press starts a purchase only once
            // textbox is null; if several fire in one frame, the last one's IAPWaitManager is
            // kept.
            for (int i = 0; i < blockybuttonthings.Length; i++)
            {
                if(blockybuttonthings[i].UpdateBlockyButtonThing(Offset, player, DeltaTime))
                {
                    if (textbox == null)
                    {
                        iapwaitmanager = new IAPWaitManager(IAPHolder.GetIAPIDentifier(iaps[i]), player);
                    }
                }
            }

            // A released tap starts the exit: lerper heads to 1 and the blackout fades to 0. The
            // TargetValue check stops repeated taps from restarting it.
            if (textbox != null && player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                if (lerper.TargetValue != 1f)
                {
                    lerper.SetLerp(false, 1f, 1f, 3f, true);
                    blackout.SetAlpha(false, 0.5f, 1f, 0f);
                }
            }
        }

        public void DrawCardViewManager(Vector2 Offset, float XLerp)
        {
            for (int i = 0; i < blockybuttonthings.Length; i++)
            {
                // Hover is suppressed while the overlay is up, since the buttons cannot start a
                // purchase then.
                if(textbox != null)
                {
                    blockybuttonthings[i].MouseOver = false;
                }

                blockybuttonthings[i].DrawBlockyButtonThing(Offset);
            }

            // The blackout and message are issued after the buttons. The QAd is drawn last, with
            // true passed only while the overlay shows.
            if(!(textbox == null))
            {
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
                textbox.DrawCharacterAndTextManager(new Vector2(lerper.Value * 1024f + 300f, 600), AssetContainer.pointspritebatch05);

                quad.DrawQAd(XLerp, true);
                return;
            }

            quad.DrawQAd(XLerp, false);
            
        }
    }
}
