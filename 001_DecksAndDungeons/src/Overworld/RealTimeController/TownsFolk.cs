/*
 * Drives scripted town behaviour around the hero. In normal mode it runs the dad's intro dialogue
 * and keeps the hero out of three areas by pinning his position and showing a one-line HeroTalker
 * message. In block-exit mode only the forest edge is guarded, and the dad is neither updated nor
 * drawn. The two static flags are shared with Dad_Intro, which reads and sets them. Whenever the
 * dad talks or a hero message is open, the movement stick is zeroed for the rest of the frame, so
 * the hero stands still.
 */
using DecksAndDungeons.GenericUI.CharacterAndText;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.RealTimeController.TownPeople.GameStart;
using GalvoVio;
using Buttons = GalvoVio.Buttons;
using System.Collections.Generic;

namespace DecksAndDungeons.Overworld.RealTimeController
{
    class TownsFolk
    {
        /// <summary>
        /// These are static, so the progress they record is shared by every TownsFolk instance and
        /// carries over when a new one is created.
        /// </summary>
        static internal bool HasSpokenToMum = false;
        static internal bool DadIntroDone = false;

        TownPeople.GameStart.Dad_Intro dad;

        /// <summary>
        /// Set only by TriedToEnterBarretsHouse; while it is true, pushing down dismisses the open
        /// hero message, and the flag is cleared when that happens.
        /// </summary>
        bool AllowDownExit = false;
        bool IsHackBlockExit = false;

        public TownsFolk(bool _IsHackBlockExit = false)
        {
            IsHackBlockExit = _IsHackBlockExit;

            dad = new TownPeople.GameStart.Dad_Intro();

            if(IsHackBlockExit == false)
            {
                FeatureFlags.BuildPensOrCutDownTreesDisabled = true; //we don't have the animation for the guy yet

            }
            else
            {
                FeatureFlags.BuildPensOrCutDownTreesDisabled = false; 

            }

        }

        public void UpdateTownsFolk(float DeltaTime, CharacterController Hiro, Player player)
        {
            if (IsHackBlockExit == true)
            {
                // Forest edge guard: when Y is past 400 scaled, X is under 208, the stick pushes
                // left and no message is open, the hero is pinned at X 208 and told why.
                if (Hiro.vLocation.Y > 400 * Galvovio.ScreenRatioUpwardsMultiplier.Y
                    && Hiro.vLocation.X < 208
                    && player.inputmap.MovementStick.X < 0
                    && Hiro.herotalker == null)
                {
                    Hiro.vLocation.X = 208;
                        List<string> thingstosay = new List<string>();
                        thingstosay.Add("The forest is dangerous, no way am I going in there.");

                        CharacterController.SaySomething = true;
                        Hiro.herotalker = new HeroTalker(thingstosay);
                }
            }
            else
            {
                dad.UpdateDad_Intro(DeltaTime, player);

                if (Hiro.vLocation.X >= 940 && Hiro.vLocation.Y < 450 * Galvovio.ScreenRatioUpwardsMultiplier.Y) //intro cut scene stuff
                {
                    if (player.inputmap.MovementStick.X > 0 && (Hiro.FacingThisWay == Buttons.DirectionPressed.DownRight || Hiro.FacingThisWay == Buttons.DirectionPressed.UpRight))
                    {
                        if (TownsFolk.HasSpokenToMum == false)
                        {
                            player.inputmap.MovementStick.X = 0;
                        }
                        if (dad.IsTalking == false && TownsFolk.DadIntroDone == false)
                        {
                            dad.StartConversation();
                        }
                    }
                }
                else if (Hiro.vLocation.Y > 550 * Galvovio.ScreenRatioUpwardsMultiplier.Y //hero talker
                    && Hiro.vLocation.X > 500 && Hiro.vLocation.X < 600
                    && player.inputmap.MovementStick.Y < 0)
                {
                    if (Hiro.herotalker == null)
                    {
                        // Y is clamped back to the 550 scaled line so the hero cannot pass while
                        // the message is shown.
                        Hiro.vLocation.Y = 550 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                            List<string> thingstosay = new List<string>();
                            thingstosay.Add("I should turn back.");
                            Hiro.herotalker = new HeroTalker(thingstosay);
                            CharacterController.SaySomething = true;
                    }
                }
                else if (Hiro.vLocation.Y > 400 * Galvovio.ScreenRatioUpwardsMultiplier.Y
                    && Hiro.vLocation.X < 208 
                    && player.inputmap.MovementStick.X < 0
                    && Hiro.herotalker == null)
                {
                    Hiro.vLocation.X = 208;
                        List<string> thingstosay = new List<string>();
                        thingstosay.Add("The forest is dangerous, no way am I going in there.");
                        Hiro.herotalker = new HeroTalker(thingstosay);
                        CharacterController.SaySomething = true;
                }

                // This runs after the area checks, so a conversation opened this frame already
                // stops movement this frame.
                if(dad.IsTalking == true)
                {
                    player.inputmap.MovementStick = Vector2.Zero;
                }
            }
         

            // While any hero message is open, the stick is zeroed every frame; the down-exit check
            // runs first, so it still sees this frame's downward push.
            if (Hiro.herotalker != null)
            {
                if(AllowDownExit == true && player.inputmap.MovementStick.Y < 0 && Hiro.herotalker != null)
                {
                    AllowDownExit = false;
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.4f, 1, 0);
                    Hiro.herotalker = null;
                    CharacterController.SaySomething = false;
                }


                player.inputmap.MovementStick = Vector2.Zero;
            }

        }

        public void TriedToEnterBarretsHouse(CharacterController Hiro)
        {
            // Does nothing while another message is open; otherwise it shows the locked line and
            // allows that message to be dismissed by pushing down.
            if (Hiro.herotalker == null)
            {
                List<string> thingstosay = new List<string>();
                thingstosay.Add("It's locked");
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.LockedDoor, 0, 1, 0);
                AllowDownExit = true;
                Hiro.herotalker = new HeroTalker(thingstosay);
                CharacterController.SaySomething = true;
            }
        }


        public void DrawTownsFolk()
        {
            // In block-exit mode the dad is never drawn, matching UpdateTownsFolk, which skips his
            // update in that mode.
            if (IsHackBlockExit == false)
            {
                dad.DrawDad_Intro();
            }
        }
    }
}
