/*
 * Submits the player's monster party to the server when constructed, then shows the outcome
 * through a guide character and a single button. If the submit call reports success or a duplicate
 * at once, the message and button appear immediately. Otherwise the screen dims and waits until
 * player.pvpstuff.UploadMonsterPartyResult holds an answer. Each answer is handled once and then
 * reset to Type_None. The update returns true once, when the button is tapped after it has slid
 * into place.
 */
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.UploadDungeon
{
    class UploadManager
    {
        GenericUI.CharacterAndText.CharacterAndTextManager characterandtext;

        GenericUI.TextButton textbutton = null;
        bool DidStart;
        LerpHandler_Float lerper;
        public bool IsWaiting;
        GenericUI.BlackOut blackout;
        /// <summary>
        /// Set only when the server answer is Success.
        /// </summary>
        public bool WasSuucess = false;
        bool Exited = false;
        public UploadManager(Player player,bool IsEventFlip=false)
        {
            IsWaiting = false;

            string textbubble = "";
            bool made = false, duperror = false;


            // made and duperror report an immediate result; when both are false, the answer
            // arrives later through UploadMonsterPartyResult.
            Server.SeverQueue.ServerRequestManager.PVP_SubmitMonsterParty(player, out made, out duperror,IsEventFlip);

            if (made)
            {
                textbubble = Localization.Localization.GetText(722);
            }
            else if (duperror)
            {
                textbubble = Localization.Localization.GetText(723);
            }
            else
            {
                IsWaiting = true;
                DidStart = true;

                textbubble = Localization.Localization.GetText(724);
            }


            blackout = new GenericUI.BlackOut();

            lerper = new LerpHandler_Float();
            // A lerp held at 1 keeps the button fully off to the right, because the button is
            // drawn offset by value * 1024.
            lerper.SetLerp(true, 1, 1, 3);


            characterandtext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.PVPKnight, textbubble,0.6f);

            if (!DidStart)
            {
                // With an immediate result, the button slides in from 1 to 0 straight away.
                lerper.SetLerp(true, 1, 0, 3);
                textbutton = new GenericUI.TextButton(Localization.Localization.GetText(725), 350);
                textbutton.vLocation = new Vector2(800, 700);
            }

        }
        public bool UpdateUploadManager(float DeltaTime,Player player)
        {

            characterandtext.UpdateCharacterAndTextManager(DeltaTime, true);

            lerper.UpdateLerpHandler(DeltaTime);

            // The button responds only once it has fully slid in.
            if(lerper.Value==0)
            {
                if(textbutton!=null)
                {
                    // Exited makes the true result come only once.
                    if (!Exited)
                    {
                        if (textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                        {
                            Exited = true;

                            return true;
                        }
                    }
                 
                }
            }



            // Type_None means no server answer yet; any other value ends the waiting state.
            if(player.pvpstuff.UploadMonsterPartyResult!=DataBinding.GameData.DecksServerResponseType.Type_None)
            {
                IsWaiting = false;
                if (player.pvpstuff.UploadMonsterPartyResult== DataBinding.GameData.DecksServerResponseType.Success)
                {
                    player.livestats.MakingNewTable = false;

                    WasSuucess = true;
                    textbutton = new GenericUI.TextButton(Localization.Localization.GetText(199), 350);
                    characterandtext.StartNewTextBox(Localization.Localization.GetText(726),GameFlags.GetTextBubbleSize());
                }
                else if (player.pvpstuff.UploadMonsterPartyResult == DataBinding.GameData.DecksServerResponseType.DeviceAlreadyUploaded)
                {
                    // Only the already-uploaded answer sets MakingNewTable to true; the other two
                    // branches clear it.
                    player.livestats.MakingNewTable = true;

                    characterandtext.StartNewTextBox(Localization.Localization.GetText(1059), GameFlags.GetTextBubbleSize());

                    textbutton = new GenericUI.TextButton(Localization.Localization.GetText(725), 350);
                }
                else 
                {
                    player.livestats.MakingNewTable = false;

                    textbutton = new GenericUI.TextButton(Localization.Localization.GetText(725), 350);
                    characterandtext.StartNewTextBox(Localization.Localization.GetText(727), GameFlags.GetTextBubbleSize());
                }
               // Every answer replaces the button and slides it in again from the right.
               lerper.SetLerp(true, 1, 0, 3);
               textbutton.vLocation = new Vector2(800, 700);

                // Resetting the result stops the same answer from being handled again on the next
                // frame.
                player.pvpstuff.UploadMonsterPartyResult = DataBinding.GameData.DecksServerResponseType.Type_None;
            }

            return false;
        }
        public void DrawUploadManager()
        {
            if(IsWaiting)
            {
                // While waiting, the screen is dimmed to half and the waiting text's opacity is
                // 0.5 plus half the shared flashing alpha.
                blackout.fAlpha = 0.5f;
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);

                TextFunctions.DrawJustifiedText(Localization.Localization.GetText(0), 4, new Vector2(512, 200), Color.White, 0.5f + GalvoVio.Objects.FlashingAlpha.Medium.fAlpha*0.5f, AssetContainer.springFont, AssetContainer.pointspritebatch05);

            }


            characterandtext.DrawCharacterAndTextManager(new Vector2(100, 600), AssetContainer.pointspritebatch05);

            if (textbutton != null)
                textbutton.DrawTextButton(new Vector2(lerper.Value * 1024, 0));
        }

    }
}
