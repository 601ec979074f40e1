/*
 * Builds the vertical list of top-level settings rows, choosing which rows exist from the platform
 * flags, then runs their navigation, selection and slide-out each frame. The constructor fills
 * textbuttons and settingss together, so the button at index i triggers settingss[i].
 * UpdateSettingsMainButtons moves Selected through repeated up/down input, mouse hover or click.
 * On confirm it stores the chosen SettingsButton and slides the rows away, and it returns true
 * only once that slide has finished. DrawSettingsMainButtons draws each row at its current lerp
 * offset.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GalvoVio.Buttons;
using GalvoVio.Lerp;

namespace DecksAndDungeons.Settings
{
    internal class SettingsMainButtons
    {

      DecksAndDungeons.GenericUI.TextButton[] textbuttons;
        public SettingsButton[] settingss;

        GalvoVio.Lerp.LerpHandler_FloatArray lerparray;
        GalvoVio.Buttons.ButtonRepeater repeater;
        public int Selected;
        /// <summary>
        /// Holds SettingsButton.Count while nothing has been chosen; any other value means a choice
        /// is stored and blocks further choices.
        /// </summary>
        public SettingsButton buttonpressed;

        /// <summary>
        /// Set when a choice starts the slide-out; from then on navigation and clicks are ignored,
        /// so the choice can't change during the exit.
        /// </summary>
        bool Exiting;
        public SettingsMainButtons(Player player)
        {

            this.Selected = 0;

            this.repeater = new ButtonRepeater();
            // onlineparts is how many of eight possible rows are left out: 1 on the full build (7
            // rows), 4 on console (Collection, Sound, Credits, Language), 5 under
            // IsPremiumPCVersion (Sound, Credits, Language), and 1+3 under IsAppleDemoVersion
            // (Sound, Credits, Language, Contact).
            int onlineparts = 1;
            if (GameFlags.IsConsoleVersion || DebugFlags.IsPremiumPCVersion)
            {
                onlineparts = 5;
                if (GameFlags.IsConsoleVersion)
                { onlineparts = 4; }
            }

            if (DebugFlags.IsAppleDemoVersion)
            {
                onlineparts += 3;
            }

            // Both arrays share this length, and the blocks below must fill exactly that many
            // slots.
            this.textbuttons=  new DecksAndDungeons.GenericUI.TextButton[8-onlineparts];
            this.settingss = new SettingsButton[8 - onlineparts];

            int width = 290;
            int i = 0;
            if (GameFlags.IsConsoleVersion)
            {
                this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(8) , width);


                this.settingss[i] = SettingsButton.Collection;
                i++;

            }
            if (GameFlags.IsConsoleVersion == false && DebugFlags.IsPremiumPCVersion == false)
            {

                string socialstring= GalvoVio.Localization.Localization.GetText(9);
                bool is_pix_login;
                // GetPixUID is called only for its out flag; when it is set, the first row gets a
                // different label.
                player.socialmanager.GetUser().GetPixUID(out is_pix_login);
                if (is_pix_login)
                {
                    socialstring = GalvoVio.Localization.Localization.GetText(1263);
                }
                if (DebugFlags.IsAppleDemoVersion == false)
                {

                    this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(socialstring, width);
                    this.settingss[i] = SettingsButton.SignIn;
                    i++;

                    this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(1258), width);
                    this.settingss[i] = SettingsButton.CloudSave;
                    i++;
                }
            }

            this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(11), width);
            this.settingss[i] = SettingsButton.Sound;
            i++;
            this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(12), width);
            this.settingss[i] = SettingsButton.Credits;
            i++;
            this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(15), width);
            this.settingss[i] = SettingsButton.Language;
            i++;

            if (GameFlags.IsConsoleVersion == false  && DebugFlags.IsPremiumPCVersion == false)
            {

                this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(13), width);
                this.settingss[i] = SettingsButton.Contact;
                i++;


          
                if (DebugFlags.IsAppleDemoVersion == false)
                {
                    this.textbuttons[i] = new DecksAndDungeons.GenericUI.TextButton(GalvoVio.Localization.Localization.GetText(14), width);
                    this.settingss[i] = SettingsButton.RestorePurchases;
                }
            }



            // Rows stack 50 units apart below a 120 top margin, and both values are scaled by the
            // screen-ratio multipliers; with both multipliers at 1, row 2 sits at y = 120 + 100 =
            // 220.
            for (int j = 0; j <this.textbuttons.Length; j++)
            {
                this.textbuttons[j].vLocation = new Vector2(750, 120 * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y + (50 * j) * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
            }

            // One lerper per row; its Value becomes that row's horizontal offset, so the row
            // slides sideways as the value changes.
            this.lerparray = new LerpHandler_FloatArray(this.textbuttons.Length, 0.1f, 1, 0, 3f);

            this.buttonpressed = SettingsButton.Count;


            

        }

        public bool UpdateSettingsMainButtons(Player player, float DeltaTime, out bool StartedExit)
        {
            StartedExit = false;
            this.lerparray.UpdateArrayLerpers(DeltaTime);

            
            // Keyboard and pad navigation waits until every row has finished sliding in, and stops
            // for good once an exit starts.
            if (this.lerparray.IsComplete() && !this.Exiting)
            {
                DirectionPressed pressed;
                if (repeater.UpdateMenuRepeats(DeltaTime, out pressed, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyDown], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyUp], false, false, false))
                {
                    if (pressed == DirectionPressed.Down)
                    {
                        // Selected stays within 0..Length-1; pressing past either end does nothing
                        // and plays no click.
                        if (Selected < textbuttons.Length - 1)
                        {
                            this.Selected++;
                            DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.PopClick, -0.5f, 0.2f);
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
            }
            int btn = -1;
           
            if (this.Exiting == false)
            {
                for (int i = 0; i < this.textbuttons.Length; i++)
                {
                    // Each row is hit-tested at its current slide offset (Value × 400); a click
                    // both selects that row and marks it as pressed.
                    if (this.textbuttons[i].UpdateTextButton(player, new Vector2(this.lerparray.arrayoflerpers[i].Value * 400f,0) ,DeltaTime, 0.0f))
                    {
                        btn = i;
                        this.Selected = i;
                    }

                    // Hover also moves Selected, so mouse and pad share one highlighted row; if
                    // several rows report hover, the later one wins.
                    if (this.textbuttons[i].MouseOver)
                    {
                        this.Selected = i;
                    }
                }


                if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
                {
                    btn = this.Selected;
                }


                if (btn > -1)
                {
                    // Only the first choice is taken; once buttonpressed leaves Count, further
                    // presses are ignored.
                    if (this.buttonpressed == SettingsButton.Count)
                    {

                        DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.MenuWooshHeavy);
                        // Contact only sends an email and leaves the menu open, so buttonpressed
                        // stays Count and another choice can still be made.
                        if (this.settingss[btn] == SettingsButton.Contact)
                        {
                            DecksAndDungeons.Utils.DND_Emailer.SendEmail(player, false, false);
                        }
                        else
                        {
                        

                            this.buttonpressed = this.settingss[btn];
                            this.lerparray.LerpOff(0.08f, btn, 0.34f, 1f, 3.5f);
                            this.Exiting = true;
                            // StartedExit is true only on this frame; the method's true result
                            // comes later, when the slide has finished.
                            StartedExit = true;
                        }


                    }
                }
            }

            // True once a choice is stored and every lerper is complete; after choosing Sound, for
            // example, this stays false while the rows slide out, then returns true on each frame
            // after that.
            return (this.buttonpressed != SettingsButton.Count && this.lerparray.IsComplete());
                
        }

        public void DrawSettingsMainButtons()
        {
            for (int i = 0; i < this.textbuttons.Length; i++)
            {

                // With a controller there is no mouse hover, so MouseOver is forced to match
                // Selected to draw the highlight.
                if (GameFlags.IsUsingController)
            {
                this.textbuttons[i].MouseOver = i == this.Selected;
            }
                // Drawing scales the lerp value by 450, so at Value 1 a row is drawn 450 units
                // right of its home position.
                this.textbuttons[i].DrawTextButton(new Vector2(this.lerparray.arrayoflerpers[i].Value * 450f,0),AssetContainer.pointspritebatch05,1);
            }
        }
    }
}
