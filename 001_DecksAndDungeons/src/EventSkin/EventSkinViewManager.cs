/*
 * Runs the event skin screen. It shows a background, a close button, a heading, the
 * SkinDisplayManager row of event monsters and their skins, a talking Gonky character, and two
 * lines of time text. Each update first handles closing back to the overworld. It then moves the
 * dialogue forward on left-side taps, rebuilds the time text through GetTimeLeft, and finally
 * animates the display and the character. Drawing places everything at fixed screen positions.
 */
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio.Buttons;
using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.EventSkin
{
    class EventSkinViewManager
    {
        TitleScreen.BGImage bgimage;
        GenericUI.CloseButton close;
        bool Exiting;

        public EventSkinViewManager(Player player)
        {
            // CheckEvent runs before the SkinDisplayManager is built, because that manager reads
            // player.even.skn.
            player.even.CheckEvent(player);
            header = new GenericUI.ScreenHeading(Localization.GetText(913), 320, true);
            bgimage = new TitleScreen.BGImage();
            close = new GenericUI.CloseButton();
            skindisplay = new SkinsDisplay.SkinDisplayManager(player);
            character = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Gonky, Localization.GetText(914),0.3f, GameFlags.GetTextBubbleSize(true), false);
          
            
        }

        SkinsDisplay.SkinDisplayManager skindisplay;

        GenericUI.CharacterAndText.CharacterAndTextManager character;

        /// <summary> 
        /// 0 Intial Text
        /// 1 List Skins
        /// 2 Final Text
        /// </summary>
        int Index ;
        
        string TIMELEFT;
        Vector2 ExtraText;
        string TIMELEFTTwo;
        GenericUI.ScreenHeading header;

        public void UpdateEventSkinViewManager(Player player, float DeltaTime)
        {
            TIMELEFTTwo = " ";
            ExtraText = Vector2.Zero;
            // Close works only while the screen fade is fully clear (fAlpha == 0), so a tap during
            // a fade does nothing.
            if (Exiting == false && Game1.screenfade.fAlpha == 0 && close.UpdateCloseButton(Vector2.Zero, player))
            {
                Game1.SetNextGameState(GAMESTATE.OverWorld);
                Game1.screenfade.BeginFade(true);
            }

            // Only release taps with X from just above 0 up to 511 move the dialogue forward.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 )
            {
                if (player.player.touchinput.ReleaseTapArray[0].X < 512)
                {
                    // Index stops at 2: two taps move it 0 to 1 to 2, and later taps leave the
                    // final text in place. Each step builds a new character manager with the new
                    // text, and stage 1 formats text 915 with 5.
                    if (Index < 2)
                    {
                            string Text = "";
                        Index++;
                        switch (Index)
                        {
                            case 1:
                                Text = string.Format( Localization.GetText(915), 5 );
                                break;
                            case 2:
                                Text = Localization.GetText(916);
                                break;
                                default:
                                break;
                        }
                        character = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Gonky, Text, 0.3f, GameFlags.GetTextBubbleSize(true), false);

                    }
                }
            }
            float ExtraTextTwo = -1;
            // TIMELEFTTwo was reset to " " at the top, so it carries text only when GetTimeLeft
            // fills it. Whenever the returned offset is non-zero, both time lines move left by
            // that amount.
            TIMELEFT = GetTimeLeft(player, ref TIMELEFTTwo, skindisplay.HasAll, out ExtraTextTwo); 
            if (ExtraTextTwo != 0)
            {
                ExtraText.X = ExtraTextTwo;
            }
           
            

            skindisplay.UpdateSkinDisplayManager(DeltaTime);
            character.UpdateCharacterAndTextManager(DeltaTime, true);
        }

        /// <summary>
        /// When Stillover is false, the time from GetTimeUntilEventEnds is wrapped in text 917 if
        /// every skin is unlocked, or in text 918 if not. Otherwise offline-for-over-a-week takes
        /// priority and gives text 919. Next, a recorded time in the future gives texts 920 and 921
        /// and an offset of -100. If none of these apply, the raw time string is returned.
        /// </summary>
        internal static string GetTimeLeft(Player player, ref string TIMELEFTTwo, bool HasUnlockedAll, out float ExtraText)
        {
            ExtraText = 0;
            bool Stillover;
            string TIMELEFT;
            TIMELEFT = player.even.GetTimeUntilEventEnds(out Stillover, player);
            if (Stillover == false)
            {
                if (HasUnlockedAll == true)
                {
                    TIMELEFT = string.Format(Localization.GetText(917), TIMELEFT);
                }
                else
                {


            TIMELEFT = string.Format( Localization.GetText(918), TIMELEFT);
                }

            }
            else if (player.even.OfflineForOverAWeek == true)
            {
                TIMELEFT = Localization.GetText(919);
            }
            else if (player.even.HasRecordedTimeInFuture == true)
            {
                ExtraText = -100;
                TIMELEFT = ( Localization.GetText(920));
                TIMELEFTTwo = ( Localization.GetText(921));
            }
            return TIMELEFT;
        }

        /// <summary>
        /// The background is drawn first and the two time lines last. The character and the text
        /// use pointspritebatch05.
        /// </summary>
        public void DrawEventSkinViewManager()
        {
            bgimage.DrawBGImage();
            close.DrawCloseButton(Vector2.Zero, 1);
            header.DrawScreenHeading(new Vector2(700, 100), 1);
            skindisplay.DrawSkinDisplayManager();
            character.DrawCharacterAndTextManager(new Vector2(100, 600), AssetContainer.pointspritebatch05, false);
            GalvoVio.TextFunctions.DrawJustifiedText(TIMELEFT, 3,new Vector2(700, 640) + ExtraText, Color.Goldenrod, 1,AssetContainer.springFont, AssetContainer.pointspritebatch05,  true, false);
            GalvoVio.TextFunctions.DrawJustifiedText(TIMELEFTTwo, 3, new Vector2(700, 700) + ExtraText, Color.Goldenrod, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05, true, false);
        }
    }
}
