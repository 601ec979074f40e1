/*
 * Runs a short scripted conversation between the hero and a captive character, then lets the
 * player close the room. PrisonerEnvironment chooses the lines from a per-player visit counter: a
 * fixed introduction on the first visit, then one of three random exchanges on later visits. It
 * shows one line per call to NextText. PrisonerRoomManager advances the text on a tap release or a
 * confirm press. Once the script runs out, it runs a lerp that slides the close button into place.
 * The button is polled only after that lerp reaches 0, and a press makes the update return true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Objects;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.GenericUI.CharacterAndText;

namespace DecksAndDungeons.GamePlay.SpecialRooms.PrisonerRoom
{
    /// <summary>
    /// One line of dialogue; IsHero chooses which speaker's text box shows it.
    /// </summary>
    class PrionerText
    {
        public string SayThis;
        public bool IsHero;

        public PrionerText(string _SayThis, bool _IsHero)
        {
            SayThis = _SayThis;
            IsHero = _IsHero;
        }
    }

    class PrisonerEnvironment : GameObject
    {
        CharacterAndTextManager charcter, HERO;

        List<PrionerText> prisonertext;
        public bool Done = false;
        int INDEX;
        public PrisonerEnvironment(Player player)
        {
            DrawRect = new Rectangle(1824, 648, 224, 192);
            SetDrawOriginToCentre();
            scale = RenderMath.GetPixelSizeBestMatch(2);
            vLocation = new Vector2(512, 384);

            // Both speakers start with empty text, and NextText fills the first box at the end of
            // the constructor.
            HERO = new CharacterAndTextManager(CharacterType.Hero, "", 0.3f, -1, true);
            charcter = new CharacterAndTextManager(CharacterType.Barret, "", 0.3f, -1, true);

            charcter.simplecharacterrenderer.scale = scale;
            HERO.simplecharacterrenderer.scale = scale;

            // This is overwritten on every draw, which places the hero 45 scaled pixels below the
            // centre and the captive 10 above it.
            HERO.Location = vLocation + new Vector2(0, 200 * scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            INDEX = 0;

            prisonertext = new List<PrionerText>();

            // Zero means no visit has run yet, so the full introduction plays. The counter is
            // increased below on every construction, so later visits use the short random branch.
            if (player.stats.BarretCaptureText == 0)
            {
                prisonertext.Add(new PrionerText("Hey! You gotta help me!", false));
                prisonertext.Add(new PrionerText("I was in the woods clearing out trees when they found me.", false));

                prisonertext.Add(new PrionerText("The attack was unexpected and brutal! I lost my arm to a slenticle and then they dragged me here.", false));

                prisonertext.Add(new PrionerText("I don't know why they are keeping me here, I just know I need to escape!", false));

                prisonertext.Add(new PrionerText("To get me out, you'll need a special Cell-key, please try and find it!", false));

                prisonertext.Add(new PrionerText("I will do my best!", true));
            }
            else
            {
                // Next(0, 3) gives 0, 1 or 2, one value for each exchange below.
                int Randyroll = Game1.Rnd.Next(0, 3);

                if (Randyroll == 0)
                {
                    prisonertext.Add(new PrionerText("Any luck funding that key?", false));

                    prisonertext.Add(new PrionerText("Not yet, I will keep on looking.", true));
                }
                else if (Randyroll == 1)
                {
                    prisonertext.Add(new PrionerText("I am really terrified in here, please help!", false));
    
                    prisonertext.Add(new PrionerText("I will find the key, don't give up hope!", true));
                }
                else
                {
                    prisonertext.Add(new PrionerText("I think they want me to work for them on building more towers.", false));

                    prisonertext.Add(new PrionerText("But I lost my arm, Idread to think what they will do when they they realise I am of no use to them.", false));

                    prisonertext.Add(new PrionerText("Hang in there!", true));
                }
           

            }
            player.stats.BarretCaptureText += 1;

            // The first line is shown at once, so the room opens mid-conversation instead of
            // blank.
            NextText();
        }

        public void NextText()
        {
            // Both boxes are closed first so only the current speaker's text is visible.
            HERO.DeactivateTextBox(true);
            charcter.DeactivateTextBox(true);
            if (INDEX < prisonertext.Count)
            {
                if (prisonertext[INDEX].IsHero == true)
                {
                    HERO.StartNewTextBox(prisonertext[INDEX].SayThis, -1, false);
                    
                }
                else
                {
                    charcter.StartNewTextBox(prisonertext[INDEX].SayThis, -1, false);
                   
                }
            }
            else
            {
                Done = true;
            }

            INDEX += 1;
        }

        public void UpdatePrisonerEnvironment(float DeltaTime, Player player)
        {
            HERO.UpdateCharacterAndTextManager(DeltaTime, true);
            charcter.UpdateCharacterAndTextManager(DeltaTime, true);

        }
        public void DrawPrisonerEnvironment()
        {
            HERO.Location = vLocation + new Vector2(0, 45 * scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            charcter.Location = vLocation + new Vector2(0, -10 * scale * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);

            HERO.DrawCharacterAndTextManager(Vector2.Zero, AssetContainer.pointspritebatch, false);
            charcter.DrawCharacterAndTextManager(Vector2.Zero, AssetContainer.pointspritebatch, true);
        }

    }

    class PrisonerRoomManager
    {
        PrisonerEnvironment env;
        BlackOut blackout;
        CloseButton close;
        GalvoVio.LerpHandler_Float lerper;

        public PrisonerRoomManager(Player player)
        {
            blackout = new BlackOut(768);
          
            env = new PrisonerEnvironment(player);
         
            close = new CloseButton();
            lerper = new LerpHandler_Float();
            // The update code treats a Value of exactly 0 as the end of this lerp. The draw method
            // offsets the close button by Value times 200 pixels, so the button slides in as the
            // value falls.
            lerper.SetLerp(true, 1, 0, 3);

        }

        public bool UpdatePrisonerRoomManager(Player player, float DeltaTime)
        {
           


            // A release recorded at an X above 0 counts as a tap. Either input advances one line,
            // including after Done.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
            {
                env.NextText();
            }


            env.UpdatePrisonerEnvironment(DeltaTime, player);

            // The lerp only advances once the dialogue is finished, so the close button cannot be
            // used mid-conversation.
            if (env.Done)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }
            if (lerper.Value == 0)
            {
                if (close.UpdateCloseButton(Vector2.Zero, player))
                {
                    return true;
                }
            }

            return false;
        }

        public void DrawPrisonerRoomManager()
        {
            // The blackout is drawn first so it sits behind the room art, the speakers and the
            // button.
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);

            env.DrawPrisonerEnvironment();

            close.DrawCloseButton(new Vector2(lerper.Value * 200, 0),1);

        }









    }
}
