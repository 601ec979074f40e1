/*
 * Shows a knight character speaking a short series of localized paragraphs while the game waits
 * for server time. Each frame it asks the time manager for the current time and notes whether that
 * time came from the server. Once server time has been seen for more than two seconds in total,
 * the update returns true. Until then, it returns whatever the close button reports. Taps advance
 * the dialogue, and a looping timer animates dots after the "waiting" text until server time is
 * available.
 */
using System;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Characters;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.PVPMainMenu.NoTime
{
    class GetTheTime

    {
        CharacterAndTextManager charcter;
        CloseButton close;
        LerpHandler_Float lerper;
        int Index;
        public bool WasServerTime;
        float Timer;
        float OKTimer;

        public GetTheTime(Player player)
        {
            charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(996),0.7f,-1.0f,false);
            close = new CloseButton();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1.0f, 0.0f, 3.0f);

            // The first time query passes an extra true argument; later queries in Update use the
            // call without it.
            Game1.timemanager.GetDateTimeNow(out WasServerTime,true);
            
        }
        public bool UpdateNoTicketsManager(float DeltaTime, Player player)
        {
            if(player.player.touchinput.ReleaseTapArray[0].X>0.0f)
            {
                // A tap either finishes the current paragraph or, if that call reports it
                // complete, moves on. Index 1 and 2 load the second and third paragraphs; taps
                // after that leave the third one showing.
                if(charcter.TryToCompleteParagraphe())
                {
                    Index++;
                    if(Index==1)
                    {
                        charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(997), 0.7f, -1.0f, false);
                    }
                    else if (Index == 2)
                    {
                        charcter = new CharacterAndTextManager(CharacterType.PVPKnight, Localization.GetText(998), 0.7f, -1.0f, false);
                    }

                }
            }

            // WasServerTime is refreshed every frame, so the status text can switch back to the
            // waiting text if a later query is not served by the server.
            Game1.timemanager.GetDateTimeNow(out WasServerTime);

            // The timer loops from 0 to 1.5 seconds and only drives the dot animation in the draw
            // method.
            Timer += DeltaTime;
            if(Timer>1.5f)
            {
                Timer = 0.0f;
            }

            charcter.UpdateCharacterAndTextManager(DeltaTime, true);

            lerper.UpdateLerpHandler(DeltaTime);

            // OKTimer is never reset, so server time frames add up even if some frames in between
            // were not served. Once the total passes 2 seconds, the screen reports it is done.
            if(WasServerTime)
            {
                OKTimer += DeltaTime;
                if(OKTimer>2.0f)
                {
                    return true;
                }
            }

            return close.UpdateCloseButton(Vector2.Zero, player);

        }
        public void DrawNoTicketsManager()
        {
            charcter.DrawCharacterAndTextManager(new Vector2(100.0f,600.0f)+new Vector2(lerper.Value *1024.0f, 0.0f), AssetContainer.pointspritebatch,false);
            close.DrawCloseButton(new Vector2(lerper.Value * 1024.0f, 0.0f), 1.0f);
            if(!WasServerTime)
            {
                // Dot count follows the looping timer: none below 0.5 seconds, one from 0.5, two
                // from 1.0, then back to none at 1.5.
                string ThisDot = "";
                if (Timer > 0.5f)
                {
                    ThisDot += ".";
                }
                if (Timer > 1.0f)
                {
                    ThisDot += ".";
                }
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(962) + ThisDot, 3.0f, new Vector2(512.0f, 730.0f), Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch05);

            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(999), 3.0f, new Vector2(512.0f, 730.0f), Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch05);

            }

        }

    }


}
