/*
 * Runs the walkable auction house. AuctionRealTime moves the character Hiro from the movement
 * stick and switches to the overworld when he faces down at the exit point. MumConversationHandler
 * runs a scripted talk with the MUM character. The conversation is updated before movement each
 * frame and zeroes the stick while active, so Hiro stands still until it ends. Lines switch
 * between MUM's text box and Hiro's HeroTalker according to the HeroSpeaks indices. Finishing a
 * talk sets TownsFolk.HasSpokenToMum, so later talks show one short line.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.RealTimeController.Collision;
using DecksAndDungeons.Overworld.RealTimeController.TownPeople;
using DecksAndDungeons.Overworld.RealTimeController.TownPeople.GameStart;
using Microsoft.Xna.Framework;
using GalvoVio;
using Buttons = GalvoVio.Buttons;
using GalvoVio.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.AuctionHouse.RealTime
{
    class AuctionRealTime
    {
        CharacterController Hiro;
        ControlMap playercontrolmap;


        MumConversationHandler mumconvosystem;

        public AuctionRealTime()
        {
            Hiro = new CharacterController(LevelCollisionType.AuctionHouse);
            playercontrolmap = new ControlMap();
            mumconvosystem = new MumConversationHandler();
        }


        public void UpdateAuctionRealTime(Player player, float DeltaTime, CharacterAndTextManager MUM)
        {
            // Must run before the stick is copied below, because an active conversation zeroes the
            // stick.
            mumconvosystem.UpdateMumConversationHandler(DeltaTime, Hiro, player,MUM);

            //Hiros control.
            playercontrolmap.MovementVector = player.inputmap.MovementStick;
            // The controller gets the stick with its vertical sign flipped.
            playercontrolmap.MovementVector.Y *= -1;
            //only update player controller if screen fade not happening 

            if (Game1.screenfade.fAlpha == 0.0f)
            {
                Hiro.UpdateCharacterController(playercontrolmap, DeltaTime, player);
                // Leaving needs both the exit interaction point and facing down.
                if (EdgeCollisions.GetInterActionPointHouse(Hiro.vLocation) == InteractionPoint.ExitBuilding && Hiro.FacingThisWay == Buttons.DirectionPressed.Down)
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }
        }

        public void DrawAuctionRealTime()
        {
            Hiro.DrawCharacterController();
        }

    }

    class MumConversationHandler
    {

        /// <summary>
        /// True from SetConversation until DoLine runs past the last line.
        /// </summary>
        bool ConversationActive;
        /// <summary>
        /// Lines in speaking order; indices listed in HeroSpeaks are spoken by Hiro and all others
        /// by MUM.
        /// </summary>
        List<string> CoversationText;
        List<int> HeroSpeaks;

        /// <summary>
        /// Records whose text box is currently open, so the right one is closed at the next speaker
        /// change or at the end.
        /// </summary>
        bool HiroLastLine;

        int LineIndex;

        public MumConversationHandler()
        {

        }

        public void UpdateMumConversationHandler(float DeltaTime, CharacterController Hiro, Player player,CharacterAndTextManager MUM)
        {
            //hack some missing collision check.
            if (player.inputmap.MovementStick.Y > 0 && Hiro.FacingThisWay == Buttons.DirectionPressed.Up
                && Hiro.vLocation.X < 55 && Hiro.vLocation.Y < 150* Galvovio.ScreenRatioUpwardsMultiplier.Y && !ConversationActive
                && MUM != null)
            {
                SetConversation();
                DoLine(Hiro, MUM);

            }
            if (ConversationActive)
            {
                // Cleared every frame of the conversation so Hiro cannot walk away mid-talk.
                player.inputmap.MovementStick = Vector2.Zero;

                // Input 0 advances only when the current speaker's TryToCompleteParagraphe returns
                // true.
                if (player.inputmap.PressedThisFrame[0])
                {
                    if (!HiroLastLine)
                    {
                        if (MUM.TryToCompleteParagraphe())
                        {
                            DoLine(Hiro, MUM);
                        }
                    }
                    else
                    {
                        if (Hiro.herotalker.character.TryToCompleteParagraphe())
                        {
                            DoLine(Hiro, MUM);
                        }
                    }
                }
                else
                {
                    // Null before Hiro has spoken in this talk.
                    if (Hiro.herotalker != null)
                    {
                        Hiro.herotalker.UpdateHeroTalker(DeltaTime, false);
                    }
                }
            }
        }

        /// <summary>
        /// Example for the first talk: index 0 goes to MUM, index 1 closes MUM's box and opens
        /// Hiro's, index 2 closes Hiro's and opens MUM's. An index past the last line ends the
        /// talk.
        /// </summary>
        void DoLine(CharacterController Hiro, CharacterAndTextManager MUM)
        {
            LineIndex++;
            if (LineIndex < CoversationText.Count)
            {
                if (HeroSpeaks.Contains(LineIndex))
                {
                    if (!HiroLastLine && LineIndex > 0)
                    {
                        MUM.DeactivateTextBox(true);
                    }
                    HiroLastLine = true;

                    Hiro.herotalker = new HeroTalker(null, CoversationText[LineIndex]);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.4f, 1f, 0f);

                    // Static flag, true while Hiro's line is showing and false during MUM's lines.
                    CharacterController.SaySomething = true;

                }
                else
                {

                    CharacterController.SaySomething = false;
                    if (HiroLastLine && LineIndex > 0)
                    {
                        Hiro.herotalker.character.DeactivateTextBox(true);
                    }
                    HiroLastLine = false;
                    // The third argument is true only for the opening line.
                    MUM.StartNewTextBox(CoversationText[LineIndex],-1f,LineIndex == 0);

                    
                }

            }
            else
            {
                // Ends the talk by closing whichever box is open, playing the click and clearing
                // Hiro's talker.
                ConversationActive = false;
                //just in case we talked
                TownsFolk.HasSpokenToMum = true;

                if (!HiroLastLine)
                {
                    MUM.DeactivateTextBox(true);
                }
                else
                {
                    Hiro.herotalker.character.DeactivateTextBox(true);

                }
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.4f, 1f, 0f);
                Hiro.herotalker = null;

            }
        }

        void SetConversation()
        {
            ConversationActive = true;
            HeroSpeaks = new List<int>();
            CoversationText = new List<string>();

            if (!TownsFolk.HasSpokenToMum)
            {
                CoversationText.Add("That was some storm last night wasn't it?");
                CoversationText.Add("There was a storm?");
                CoversationText.Add("I slept through whole thing.");
                CoversationText.Add("I am sure it's nothing, but Mila said she started seeing some unusual readings from the shrines.");
                CoversationText.Add("You think the storm did something?");
                CoversationText.Add("I doubt it, but can you go and check on the east shrine to help put her mind at ease?");
                CoversationText.Add("I guess so. I don't get why these shrines are such a big deal anyway!");
                CoversationText.Add("Never underestimate the importance of tradition!");
                HeroSpeaks.Add(1);
                HeroSpeaks.Add(4);
                HeroSpeaks.Add(6);
            }
            else
            {
                CoversationText.Add("You should get going, see you tonight!");
            }

            LineIndex = -1;
        }


        public void DrawMumConversationHandler()
        {




        }

    }


}
