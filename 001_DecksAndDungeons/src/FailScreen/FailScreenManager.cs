/*
 * Builds and runs the screen shown after a failed run: a slide-in heading, up to three suggestion
 * panels, a speaking character and a continue button. The constructor decides which panels exist
 * and who speaks, choosing the speaker and line by game mode. UpdateFailScreenManager drives one
 * shared lerp and returns to the overworld on confirm. DrawFailScreenManager offsets every element
 * by that same lerp value. While the HasTaightPills tutorial is active, the panels and heading are
 * neither updated nor drawn.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Overworld.ShortCuts;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Challenges;
using DecksAndDungeons.Tracker.TrackerGirl;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System.Collections.Generic;

namespace DecksAndDungeons.FailScreen
{
    internal class FailScreenManager
    {
        public FailScreenManager(Player player)
        {
            string text = Localization.GetText(178);
            // Daily vault runs swap the heading text, and further down they get no suggestion
            // panels at all.
            if (PlayerLiveStats.GameMode == GameType.DailyVault)
            {
                text = Localization.GetText(620);
            }
            this.strength = new List<SterngthInfo>();
            if (PlayerLiveStats.GameMode != GameType.DailyVault)
            {
                // Each index i is cast to SummaryType. Index 1 needs tutorial 6 complete, index 2
                // needs tutorial 22 complete, and the premium PC build adds none, so the list
                // holds zero to three panels.
                for (int i = 0; i < 3; i++)
                {
                    if (i != 1 || PStats.TutorialsComplete[6])
                    {
                        if (!DebugFlags.IsPremiumPCVersion)
                        {
                            if (PStats.TutorialsComplete[22] || i != 2)
                            {
                                this.strength.Add(new SterngthInfo((SummaryType)i));
                            }
                        }
                    }
                }
            }
            // The heading exists only when at least one panel does; drawing checks it for null.
            if (this.strength.Count > 0)
            {
                this.screenhead = new ScreenHeading(text, 300f, false);
            }
            this.lerper = new LerpHandler_Float();
            // One lerp, set from 1 to 0, drives the slide-in. Its Value scales every screen
            // offset, so elements reach their rest positions when it hits 0.
            this.lerper.SetLerp(true, 1f, 0f, 3f, false);
            this.textbutton = new TextButton(Localization.GetText(132), 150f);
            this.textbutton.vLocation = new Vector2(900f, 700f);
            this.textbutton.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm), false);
            // Speaker priority runs as follows: daily vault first, then a tracker run, then a
            // challenge level in normal mode. Otherwise Mum speaks a random line from
            // FailAdvisorText.
            if (PlayerLiveStats.GameMode == GameType.DailyVault)
            {
                this.characterandtext = new CharacterAndTextManager(CharacterType.OldAdventurer, Localization.GetText(621), 0.3f, GameFlags.GetTextBubbleSize(true), false);
            }
            else if (PlayerLiveStats.IsDoingTracker)
            {
                this.characterandtext = new CharacterAndTextManager(CharacterType.TrackerGirl, TrackerGirlManager.GetTextFromFailing(), 0.3f, GameFlags.GetTextBubbleSize(true), false);
            }
            else if (player.livestats.ChallengeLevel && PlayerLiveStats.GameMode == GameType.Normal)
            {
                this.characterandtext = new CharacterAndTextManager(CharacterType.Summer, ChallengeData.GetFailText(), 0.3f, GameFlags.GetTextBubbleSize(true), false);
            }
            else
            {
                this.characterandtext = new CharacterAndTextManager(CharacterType.Mum, FailAdvisorText.GetAdvice(), 0.3f, GameFlags.GetTextBubbleSize(true), false);
            }
            this.characterandtext.OffsetTail(20);
            // The flag is cleared only after the speaker choice above has read it. A later fail
            // screen shows tracker text only if the flag is set again.
            PlayerLiveStats.IsDoingTracker = false;
        }

        public void UpdateFailScreenManager(float DeltaTime, Player player)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            // The character's text is told to advance only once the slide-in has finished, that
            // is, when Value equals 0.
            this.characterandtext.UpdateCharacterAndTextManager(DeltaTime, this.lerper.Value == 0f);
            // Either the button or the confirm input (index 1 of PressedThisFrame) continues. The
            // state change, fade and click start only while the screen fade alpha is 0, so presses
            // during a fade are ignored.
            if (this.textbutton.UpdateTextButton(player, new Vector2(this.lerper.Value * 1000f, 0f), DeltaTime, 0f) || player.inputmap.PressedThisFrame[1])
            {
                if (Game1.screenfade.fAlpha == 0f)
                {
                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    Game1.screenfade.BeginFade(true);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0f, 1f, 0f);
                }
            }
            if (TutorialManager.ActiveTutorial != TutorialType.HasTaightPills)
            {
                for (int i = 0; i < this.strength.Count; i++)
                {
                    this.strength[i].UpdateSterngthInfo(player, DeltaTime);
                }
            }
        }

        public void DrawFailScreenManager()
        {
            // Location and scale are reapplied every frame before drawing, so the current world
            // scale is always used.
            this.characterandtext.Location = new Vector2(189f, 690f);
            this.characterandtext.simplecharacterrenderer.scale = Galvovio.WorldOriginandScale.Z;
            this.characterandtext.DrawCharacterAndTextManager(new Vector2(0f, this.lerper.Value * 512f), AssetContainer.pointspritebatch03, false);
            if (TutorialManager.ActiveTutorial != TutorialType.HasTaightPills)
            {
                if (this.screenhead != null)
                {
                    this.screenhead.DrawScreenHeading(new Vector2(800f + this.lerper.Value * 512f, 80f), 1f);
                }
                for (int i = 0; i < this.strength.Count; i++)
                {
                    this.strength[i].DrawSterngthInfo(Vector2.Zero);
                }
            }
            this.textbutton.DrawTextButton(new Vector2(this.lerper.Value * 1000f, 0f), 1f);
        }

        private CharacterAndTextManager characterandtext;

        private LerpHandler_Float lerper;

        private List<SterngthInfo> strength;

        private ScreenHeading screenhead;

        private TextButton textbutton;
    }
}
