/*
 * Shows the audio option rows: music volume, effects volume and, except on console or under
 * IsAppleDemoVersion, an achievement resync row. Under IsPremiumPCVersion a
 * ScreenResolutionManager adds two more selectable positions. Selected covers both sets: values
 * below textbuttons.Length pick a text row, and higher values are passed on as Selected minus that
 * length. Left/right or confirm input, fed through ConfirmeRepeater, changes the selected setting
 * and raises SomethingChanged, which SoundManager reads to decide on saving. The rows slide in on
 * creation and slide out through BeginExit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GalvoVio.Buttons;
using GalvoVio.Lerp;

namespace DecksAndDungeons.Settings.Sound
{
    internal class SoundButtons
    {

       DecksAndDungeons.GenericUI.TextButton[] textbuttons;



        GalvoVio.Lerp.LerpHandler_FloatArray lerparray;
        GalvoVio.Buttons.ButtonRepeater repeater;
        public int Selected;
        public SoundButtonType buttonpressed;


        GalvoVio.Buttons.ButtonRepeater ConfirmeRepeater;

        public bool SomethingChanged;
        /// <summary>
        /// EX is 1 when the third row is left out (console or IsAppleDemoVersion), which shrinks
        /// the array to 2.
        /// </summary>
        int EX;

        DecksAndDungeons.Settings.StructureCopy.Sound.ScreenResolutionManager screenresman;
        public SoundButtons(Player player)
        {
            this.ConfirmeRepeater = new ButtonRepeater();
             this.Selected = 0;

                EX = 0;
            this.repeater = new ButtonRepeater();
            if (GameFlags.IsConsoleVersion || DebugFlags.IsAppleDemoVersion)
            {
                EX = 1;
            }

            
            int width = 310;
            this.textbuttons = new DecksAndDungeons.GenericUI.TextButton[3 - EX];
            // Labels show the volume times ten, truncated to an int; a MusicVol of 0.4 reads as 4.
            this.textbuttons[0] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(254) + ": " + ((int)(DecksAndDungeons.Audio.MusicManager.MusicVol * 10)).ToString(), width);
            this.textbuttons[1] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(255) + ": " + ((int)(DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume * 10)).ToString(), width);
            if (GameFlags.IsConsoleVersion == false && DebugFlags.IsAppleDemoVersion == false)
            {
                this.textbuttons[2] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(1313), width);
            }


            for (int i = 0; i < this.textbuttons.Length; i++)
			{
                this.textbuttons[i].AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm),true);
                // Rows start at y 200 and step 50 scaled by the upward ratio; with a multiplier of
                // 1, row 1 sits at 250.
                this.textbuttons[i].vLocation = new Vector2(780, 200 + (50 * i)*GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
			}

            this.lerparray = new LerpHandler_FloatArray(this.textbuttons.Length, 0.1f, 1, 0, 3f);

            this.buttonpressed = SoundButtonType.Count;

            if (DebugFlags.IsPremiumPCVersion)
            {
                 // Only IsPremiumPCVersion builds get screenresman; when it is null, navigation
                 // stays within the text rows.
                 screenresman = new StructureCopy.Sound.ScreenResolutionManager(player);
            }
           

        }

        public void ResetAchievements()
        {
        }

        public bool UpdateSettingsMainButtons(Player player, float DeltaTime, out bool StartedExit, GraphicsDeviceManager graphics, GraphicsDevice graphicsDevice)
        {
            StartedExit = false;
            this.lerparray.UpdateArrayLerpers(DeltaTime);

        

            // Navigation and the label refresh wait until the rows have finished sliding.
            if (this.lerparray.IsComplete())
            {
                DirectionPressed pressed;
                if (repeater.UpdateMenuRepeats(DeltaTime, out pressed, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyDown], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyUp], false, false, false))
                {
                    if (pressed == DirectionPressed.Down)
                    {
                        // When screenresman exists the bottom limit grows by 2; with 3 text rows
                        // Selected can reach 4, which is passed on as 4 - 3 = 1.
                        int howmany = textbuttons.Length -1;
                        if (this.screenresman != null)
                        {
                            howmany += 2;
                        }
                        if (Selected < howmany)
                        {
                            DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.PopClick, -0.5f, 0.2f);
                            this.Selected++;
                        }
                    }
                    else if (pressed == DirectionPressed.Up)
                    {
                        if (Selected > 0)
                        {
                            DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.PopClick, -0.5f, 0.2f);
                            this.Selected--;
                        }
                    }
                }

                // Labels are rebuilt every frame so they follow the volumes after any change
                // below.
                textbuttons[0].SetText(GalvoVio.Localization.Localization.GetText(254) + ": " + ((int)(DecksAndDungeons.Audio.MusicManager.MusicVol * 10)).ToString());
                textbuttons[1].SetText(GalvoVio.Localization.Localization.GetText(255) + ": " + ((int)(DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume * 10)).ToString());
            }

            if (this.screenresman != null)
            {
                // Receives Selected minus the text-row count: negative while a text row is
                // selected, and 0 or 1 on its own positions.
                this.screenresman.UpdateScreenResolutionManager(player, DeltaTime, graphics, graphicsDevice, this.Selected-this.textbuttons.Length);
            }

            int btn = -1;

            for (int i = 0; i < this.textbuttons.Length; i++)
            {
                // A click selects that row and sets btn, which ConfirmeRepeater counts as an extra
                // press.
                if (this.textbuttons[i].UpdateTextButton(player, new Vector2(this.lerparray.arrayoflerpers[i].Value * 400f, 0), DeltaTime, 0.0f))
                {
                    btn = i;
                    this.Selected = i;
                }

                if (this.textbuttons[i].MouseOver)
                {
                    this.Selected = i;
                }
            }



            DirectionPressed directionpressed;
            // Fires for held Confirm, a click this frame (btn > -1), or held left/right; the
            // result applies to whichever row is Selected.
            if (ConfirmeRepeater.UpdateMenuRepeats(DeltaTime, out directionpressed, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.Confirm], btn > -1,
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight],
                false
                ))
            {

                if (Selected == 0)
                {
                    // Left steps down by 0.2 and wraps below 0 to 1; any other direction steps up
                    // by 0.2 and wraps above 1 to 0. From 0, Left gives -0.2 and so 1; from 1, a
                    // step up gives 1.2 and so 0.
                    if (directionpressed == DirectionPressed.Left)
                    {
                        DecksAndDungeons.Audio.MusicManager.MusicVol -= 0.2f;
                        if (DecksAndDungeons.Audio.MusicManager.MusicVol < 0)
                        {
                            DecksAndDungeons.Audio.MusicManager.MusicVol = 1;
                        }
                    }
                    else
                    {
                        DecksAndDungeons.Audio.MusicManager.MusicVol += 0.2f;
                        if (DecksAndDungeons.Audio.MusicManager.MusicVol > 1)
                        {
                            DecksAndDungeons.Audio.MusicManager.MusicVol = 0;
                        }
                    }
                    // Music volume is applied through SetVolumeForOptions; the effects branch
                    // below only assigns SFXVolume.
                    DecksAndDungeons.Audio.MusicManager.SetVolumeForOptions(DecksAndDungeons.Audio.MusicManager.MusicVol);
                    DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.PopClick, 0f, 0.2f);
                }
                else if (Selected == 1)
                {
                    if (directionpressed == DirectionPressed.Left)
                    {
                        DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume -= 0.2f;
                        if (DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume < 0)
                        {
                            DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume = 1;
                        }
                    }
                    else
                    {

                        DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume += 0.2f;
                        if (DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume > 1)
                        {
                            DecksAndDungeons.Audio.SoundEffectsManager.SFXVolume = 0;
                        }
                    }
                    DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.menuWooshLite, 1f, 0.4f);
                }
                else if (Selected == 2)
                {
                    // The resync and scrub run only while the row is unlocked and
                    // IsPremiumPCVersionSteamDEMO is off; the click sound plays either way.
                    if ((this.textbuttons[2].IsLocked == false) && (!DebugFlags.IsPremiumPCVersionSteamDEMO))
                    {
                        // only run the don't again once you've already performed it - you can change the settings again when locked regardless
                        this.textbuttons[2].SetLockedAlpha(0.5f);
                        player.socialmanager.Achievements.ResynchAllAchievements(BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform());
                        DecksAndDungeons.Utils.AchievementScrubber.ScrubAllAchievements(player);
                    }
                    DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.PopClick, 0f, 0.2f);
                }
                // Set on every fired repeat on any row, even when nothing changed (a locked row 2,
                // for example), so SoundManager will save.
                this.SomethingChanged = true;
            }
                      

            return (this.buttonpressed != SoundButtonType.Count && this.lerparray.IsComplete());
        }

        public void BeginExit()
        {
            // Starts every row sliding out; SoundManager calls this when its close button is
            // pressed.
            this.lerparray.LerpOff(0.08f, -1,  0.34f, 1f, 3.5f);
        }


        public void DrawSettingsMainButtons(Vector2 Offset)
        {
            for (int i = 0; i < this.textbuttons.Length; i++)
            {

                if (GameFlags.IsUsingController)
                {
                    // With a controller, MouseOver mirrors Selected so the highlight follows pad
                    // navigation; past the text rows, no text row is highlighted.
                    this.textbuttons[i].MouseOver = i == this.Selected;
                }
                this.textbuttons[i].DrawTextButton(new Vector2(this.lerparray.arrayoflerpers[i].Value * 400f, 0) , 1);
            }

            if (this.screenresman != null)
            {
                // Gets the same Selected-minus-length index as its update call.
                this.screenresman.DrawScreenResolutionManager(this.Selected - this.textbuttons.Length);
            }
        }
    }
}
