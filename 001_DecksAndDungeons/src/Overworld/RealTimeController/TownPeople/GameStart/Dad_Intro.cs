/*
 * Runs the dad's short dialogue at the start of the game. StartConversation picks the lines from
 * the shared TownsFolk flags and opens the first one. UpdateDad_Intro moves to the next line on
 * each confirm press, but only once the text box reports the paragraph complete. DrawDad_Intro
 * places the character at a fixed tile. Callers read IsTalking to freeze movement while the
 * dialogue is open.
 */
using DecksAndDungeons;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.Overworld.RealTimeController.TownPeople.GameStart
{
    class Dad_Intro
    {
        CharacterAndTextManager character;

        public bool IsTalking = false;

        int CutSceneIndex = 0;

        List<string> CoversationText;
        int LineIndex = 0;
        /// <summary>
        /// The character starts with empty text and its text box deactivated, so nothing shows
        /// until StartConversation opens a box.
        /// </summary>
        public Dad_Intro()
        {
            character = new CharacterAndTextManager(CharacterType.Dad, "", 0.3f);

            character.DeactivateTextBox(true);

        }

        /// <summary>
        /// The lines used depend on the flags. Before HasSpokenToMum is set, only the reminder line
        /// is used. The first call after it is set sets DadIntroDone and yields the two intro
        /// lines. Any later call yields the single hurry line. The flag is set when the
        /// conversation starts, not when it ends, so the intro lines are given only once.
        /// </summary>
        public void StartConversation()
        {
            LineIndex = 0;
            CoversationText = new List<string>();

            if(DecksAndDungeons.Overworld.RealTimeController.TownsFolk.HasSpokenToMum == true)
            {
                if(DecksAndDungeons.Overworld.RealTimeController.TownsFolk.DadIntroDone == false)
                {
                    DecksAndDungeons.Overworld.RealTimeController.TownsFolk.DadIntroDone = true;

                    CoversationText.Add("OK, so the quicker you go check the shrine the better.");
                    CoversationText.Add("When you get back, let's have lunch together OK?");
                }
                else
                {
                    CoversationText.Add("You Need to get going.");
                }

              
            }
            else
            {
                CoversationText.Add("Before you leave for the day, go and talk to your mother at the post office");
            }

            IsTalking = true;
            character.StartNewTextBox(CoversationText[LineIndex], -1f, true);
            character.speechbubble.DrawOnLeft = true;
        }

        public void UpdateDad_Intro(float DeltaTime, Player player)
        {
              if(IsTalking == true)
            {
                // Index 0 of PressedThisFrame is the button that advances the dialogue, and a
                // press moves on only when TryToCompleteParagraphe returns true. Example with the
                // two intro lines: LineIndex going from 0 to 1 opens the second line; then going
                // from 1 to 2 reaches Count, so the box closes and IsTalking becomes false.
                if(player.inputmap.PressedThisFrame[0])
                {
                    if (character.TryToCompleteParagraphe() == true)
                    {
                        LineIndex++;
                        if(LineIndex < CoversationText.Count)
                        {
                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.4f, 1, 0);
                            character.StartNewTextBox(CoversationText[LineIndex], -1f, true);
                        }
                        else
                        {
                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.4f, 1, 0);
                            character.DeactivateTextBox(true);
                            IsTalking = false;

                        }

                    }
                }
            }

            // The manager is updated every frame, whether or not a conversation is open.
            character.UpdateCharacterAndTextManager(DeltaTime);

            // DrawOnLeft is applied again after the update, so the bubble is still on the left
            // when it is drawn.
            character.speechbubble.DrawOnLeft = true;
        }

        public void DrawDad_Intro()
        {
            // The screen position comes from tile (30, 11). It is moved by -13 scaled units on Y
            // in world space, translated to screen space, and then moved by the same -13 scaled
            // units again on screen.
            character.Location = RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetTileToWorldSpace(new Vector2Int(30, 11)) + new Vector2(0, 13f * -Galvovio.ScreenRatioUpwardsMultiplier.Y));
            character.Location.Y -= 13f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            character.simplecharacterrenderer.scale = Galvovio.WorldOriginandScale.Z;
            character.DrawCharacterAndTextManager(Vector2.Zero, AssetContainer.pointspritebatch);
        }
    }
}
