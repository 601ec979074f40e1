/*
 * Runs a short rate-the-game conversation with one character and two buttons. Index is the stage:
 * 0 shows the opening line until a tap completes it, and 1 asks yes or no with buttons that slide
 * in. At 2, a follow-up's Yes either opens the mobile store or sends an email. At 3, a closing
 * line is shown with a close button. UpdateRateOurGameWorld returns true when the player picks No
 * at stage 2 or closes at stage 3. The owning popup then slides itself out.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.Overworld.PopUp.RateOurGame
{
    class RateOurGameWorld
    {
        CharacterAndTextManager character;
        List<string> tetx;
        /// <summary>
        /// Stage counter from 0 to 3. Only ever increases.
        /// </summary>
        int Index = 0;
        TextButton Yes;
        TextButton No;
        /// <summary>
        /// Slide position of the Yes and No buttons in screen widths. They respond only at exactly
        /// 0.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// Slide-in for the close button. It is only advanced once stage 3 is reached.
        /// </summary>
        LerpHandler_Float closelerper;

        /// <summary>
        /// Set when Yes is picked at stage 1. At stage 2 it chooses opening the store over sending
        /// an email.
        /// </summary>
        bool IsRateGame;
        CloseButton close;
        public RateOurGameWorld()
        {
            // The text bubble size is from GameFlags, passing true rather than the false used by
            // ImportantPopUp.
            character = new CharacterAndTextManager(Characters.CharacterType.Gonky, Localization.GetText(1324), 0.5f, GameFlags.GetTextBubbleSize(true), false);
            Yes = new TextButton(Localization.GetText(68), 250);
            No = new TextButton(Localization.GetText(69), 250);

            Yes.vLocation = new Vector2(870, 650);
            No.vLocation = new Vector2(550, 650);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);


            closelerper = new LerpHandler_Float();
            closelerper.SetLerp(true, 1, 0, 3, false);

        }
        public bool UpdateRateOurGameWorld(float DeltaTime,Player player) {
            bool returnbool = false;
            // At every stage except 1, a tap tries to complete the current paragraph. Only at
            // stage 0 does a completed paragraph move on.
            if (player.player.touchinput.ReleaseTapArray[0].X>0 && Index != 1)
            {
                if (character.TryToCompleteParagraphe())
                {
                    if (Index == 0)
                    {
                        Index++;
                        if (Index == 1)
                        {
                            //no buttons
                            character.StartNewTextBox(Localization.GetText(1325),-1);
                        }
                    }
                }
            }

            // Until stage 1 the lerper is held at 1, so the buttons stay off screen while the
            // opening line plays.
            if (Index > 0)
            {
                //YOU CAN NO WLONGER IGNORE THIS
                lerper.UpdateLerpHandler(DeltaTime);
            }

            // Button input is only checked while the buttons are in place.
            if (lerper.Value == 0)
            {
               
                if (Index == 1)
                {
                    if (Yes.UpdateTextButton(player, new Vector2(), DeltaTime))
                    {
                        IsRateGame = true;
                        Index = 2;
                        character.StartNewTextBox(Localization.GetText(1326), -1);
                        Yes.SetText(Localization.GetText(1314));
                        No.SetText(Localization.GetText(445));
                    }
                    else if (No.UpdateTextButton(player, new Vector2(), DeltaTime))
                    {
                        Index = 2;
                        character.StartNewTextBox(Localization.GetText(1327), -1);
                        Yes.SetText(Localization.GetText(1328));
                        No.SetText(Localization.GetText(445));
                    }
                    // Re-runs the 1-to-0 slide, so the relabelled buttons come back in before they
                    // can be pressed.
                    if (Index == 2)
                    {
                        lerper.SetLerp(true, 1, 0, 3, true);
                    }

                }
                else if (Index == 2)
                {
                    if(IsRateGame)
                    {
                        if (Yes.UpdateTextButton(player, new Vector2(), DeltaTime))
                        {
                            //program to open store review thing
                            GalvoVio.AppStoreLinker.OpenAppStore(GalvoVio.ExternalLinks.MobileStore, true);
                            Index++;
                            character.StartNewTextBox(Localization.GetText(1329), -1);
                            // Slides the buttons out from 0 to 1, which also stops their input,
                            // and creates the close button for stage 3.
                            lerper.SetLerp(true, 0,1, 3, true);
                            close = new CloseButton();
                               
                        }
                        else if (No.UpdateTextButton(player, new Vector2(), DeltaTime))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (Yes.UpdateTextButton(player, new Vector2(), DeltaTime))
                    {
                        //send email
    Utils.DND_Emailer.SendEmail(player,false,false);
                        Index++;//show close button
                        close = new CloseButton();
                        character.StartNewTextBox(Localization.GetText(1330), -1);
                        lerper.SetLerp(true, 0, 1, 3, true);
                    }
                    else if (No.UpdateTextButton(player, new Vector2(), DeltaTime))
                    {
                        return true;
                    }
                }
            }
            }

            // closelerper was started at construction but only advances from here, so the close
            // button slides in after stage 3 begins.
            if (Index == 3)
            {
                if (close != null)
                {
                    closelerper.UpdateLerpHandler(DeltaTime);
                    if (closelerper.Value == 0 && close.UpdateCloseButton(new Vector2(), player))
                    {
                        return true;
                    }
                }
            }



            // Text animation runs after button handling. Frames that return early skip it.
            character.UpdateCharacterAndTextManager(DeltaTime, true);
            return returnbool;
        }

        public void DrawRateOurGameWorld(Vector2 Offset)
        {

            character.DrawCharacterAndTextManager(Offset + new Vector2(100, 500), AssetContainer.pointspritebatch05, false);

            // At rest, the buttons use the popup's Offset. While sliding, they use only their own
            // slide offset.
            if (lerper.Value == 0)
            {
                Yes.DrawTextButton(new Vector2(lerper.Value * 1024, 0) + Offset, AssetContainer.pointspritebatch05);
                No.DrawTextButton(new Vector2(lerper.Value * 1024, 0) + Offset, AssetContainer.pointspritebatch05);
            }
            else
            {
                Yes.DrawTextButton(new Vector2(lerper.Value * 1024, 0), AssetContainer.pointspritebatch05);
                No.DrawTextButton(new Vector2(lerper.Value * 1024, 0), AssetContainer.pointspritebatch05);
            }

            if (Index == 3)
            {
                if (close != null)
                {
                    close.DrawCloseButton(new Vector2(closelerper.Value * 1024, 0) + Offset, 1, AssetContainer.pointspritebatch05);
                }
            }
        }
    }
}
