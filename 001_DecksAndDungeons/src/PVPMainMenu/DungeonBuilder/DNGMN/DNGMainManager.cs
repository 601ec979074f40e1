/*
 * Runs the dungeon builder's main menu: a row of buttons and a guide character whose opening line
 * depends on the player's PVP progress. Each frame it reads which button was pressed. A locked
 * button shows a message; an unlocked one starts the slide-out of the character and buttons. The
 * update returns the chosen button type only after the buttons finish sliding off, and
 * DNGNBUILDBTNTYPE.Count on every other frame. An unlocked Beat button instead switches the game
 * straight into test play.
 */
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
using System;
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder.DNGMN
{
    class DNGMainManager
    {
        public DungeonBuildMainBTNS btns;
        CharacterAndTextManager characterandtext;
        bool Exiting = false;
        LerpHandler_Float lerper;
        /// <summary>
        /// Last button acted on; Count means none yet. Pressing the same button again is ignored
        /// until a different button is pressed.
        /// </summary>
        DNGNBUILDBTNTYPE lastpressed = DNGNBUILDBTNTYPE.Count;

        public DNGMainManager(Player player)
        {

            

            btns = new DungeonBuildMainBTNS(player);

            string StartingText = "";

            // First match wins: the intro text, then the uploaded text, else the default.
            if (!player.pvpstuff.HasShownIntro)
            {
                StartingText = Localization.Localization.GetText(708);
            }
            else if (player.pvpstuff.temp_Cstate.HasBeenUploaded)
            {
                StartingText = Localization.Localization.GetText(709);
            }
            else
            {
                StartingText = Localization.Localization.GetText(710);



            }
            // With no pets the menu has no buttons and shows only the character, and this text
            // overrides the one chosen above.
            if (player.petmonsters.pets.Count == 0)
            {
                StartingText = Localization.Localization.GetText(711);

                btns = null;
            }


            characterandtext = new CharacterAndTextManager(Characters.CharacterType.PVPKnight, StartingText,0.4f,GameFlags.GetTextBubbleSize());

            lerper = new LerpHandler_Float();
            // The character slides in as the value goes from -1 to 0. Drawn at x = 100 + value *
            // 500, it moves from -400 to 100.
            lerper.SetLerp(true, -1, 0, 3);


        }

        public DNGNBUILDBTNTYPE UpdateDNGMainManager(float DeltaTime,Player player)
        {


            lerper.UpdateLerpHandler(DeltaTime);

            if(btns!=null)
            {

                DNGNBUILDBTNTYPE Selected = btns.UpdateDungeonBuildMainBTNS(DeltaTime, player);
                // Count means no button was pressed this frame.
                if (Selected != DNGNBUILDBTNTYPE.Count)
                {
                    // lastpressed is set even for a locked button, so tapping that same locked
                    // button again shows no new message.
                    if (Selected != lastpressed)
                    {
                        lastpressed = Selected;



                        switch (lastpressed)
                        {
                            case DNGNBUILDBTNTYPE.PickArmy:
                                // A locked PickArmy button gives no message.
                                if (!btns.buttons[(int)lastpressed].IsLocked)
                                {
                                    Exiting = true;
                                    characterandtext.BlockText();
                                    // Slides the character back out to the left and starts the
                                    // buttons' slide-off.
                                    lerper.SetLerp(false, 0, -1, 3);
                                    btns.LerpOff((int)lastpressed);
                                }
                                break;
                            case DNGNBUILDBTNTYPE.SelectDungeons:

                                if (!btns.buttons[(int)lastpressed].IsLocked)
                                {
                                    Exiting = true;
                                    characterandtext.BlockText();
                                    lerper.SetLerp(false, 0, -1, 3);
                                    btns.LerpOff((int)lastpressed);
                                }
                                else
                                {
                                    characterandtext.StartNewTextBox(Localization.Localization.GetText(993));
                                }
                                break;
                            case DNGNBUILDBTNTYPE.UploadThis:

                                if (!btns.buttons[(int)lastpressed].IsLocked)
                                {
                                    Exiting = true;
                                    characterandtext.BlockText();
                                    lerper.SetLerp(false, 0, -1, 3);
                                    btns.LerpOff((int)lastpressed);
                                }
                                else
                                {
                                    // A locked upload button shows one of two messages, depending
                                    // on whether this army was already uploaded.
                                    if (player.pvpstuff.HasUploadedThisArmy)
                                    {
                                        characterandtext.StartNewTextBox(Localization.Localization.GetText(712));
                                    }
                                    else
                                    {
                                        characterandtext.StartNewTextBox(Localization.Localization.GetText(713));
                                    }
                                }
                                break;
                            case DNGNBUILDBTNTYPE.Beat:


                                if (!btns.buttons[(int)lastpressed].IsLocked)
                                {
                                    // Starts a fade into gameplay setup in PVP test mode. Exiting
                                    // stays false, so this method keeps returning Count.
                                    Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                                    Game1.screenfade.BeginFade(true);

                                    PlayerLiveStats.GameMode = GameType.PVPTest;
                                }
                                else
                                {
                                    characterandtext.StartNewTextBox(Localization.Localization.GetText(714));
                                }
                                break;
                        }
                    }
                }
            }
            characterandtext.UpdateCharacterAndTextManager(DeltaTime,true);

            // Any released tap tries to complete the character's current paragraph.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                characterandtext.TryToCompleteParagraphe();




            // btns is not null here, because Exiting is only set while buttons exist.
            if (Exiting&&btns.LerpOffComplete()==true)
            {
                return lastpressed;
            }
            
            return DNGNBUILDBTNTYPE.Count;
        }
        public void DrawDNGMainManager()
        {
            if (btns != null)
                btns.DrawDungeonBuildMainBTNS();

            characterandtext.DrawCharacterAndTextManager(new Vector2(100+lerper.Value*500,650), AssetContainer.pointspritebatch03);
        }

    }
}
