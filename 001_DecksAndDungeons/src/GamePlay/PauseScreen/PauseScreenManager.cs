/*
 * Builds the pause menu as a vertical column of text buttons and keeps each button's action in a
 * parallel list at the same index. UpdatePauseScreenManager is polled each frame and returns true
 * when the menu should close. For every choice but Resume it has already set the next game state
 * and started a screen fade. Touch or mouse presses go through each TextButton, while a controller
 * moves a selection index that the draw shows as a hover.
 */
using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Buttons;
using GalvoVio.Localization;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.PauseScreen
{
    /// <summary>
    /// The pause screen: Resume and Quit, and Retry and Settings when asked for. Quit is held
    /// back while a tutorial blocks quitting. Quitting a battle gives it up as lost and goes to
    /// the results; quitting anywhere else goes back to the title. Back, start or escape resume.
    /// Update is true once the screen has closed.
    /// </summary>
    class PauseScreenManager
    {
        ScreenHeading heading;
        BlackOut blackout;
        /// <summary>
        /// AddButton always grows buttons and buttontypes together, so index i in one matches index
        /// i in the other.
        /// </summary>
        List<TextButton> buttons = new List<TextButton>();
        List<PauseScreenButton> buttontypes = new List<PauseScreenButton>();
        /// <summary>
        /// Index of the button highlighted by the controller. The update keeps it between 0 and
        /// buttons.Count - 1.
        /// </summary>
        int ControllerSelected;
        ButtonRepeater repeater = new ButtonRepeater();

        /// <summary>
        /// Resume is always added first, so there is at least one button and index 0 is always
        /// valid for ControllerSelected.
        /// </summary>
        public PauseScreenManager(Player player, bool ShowRetry = false, bool ShowSettings = false)
        {
            blackout = new BlackOut();
            heading = new ScreenHeading(Localization.GetText((int)StringID.Paused), 256f);
            heading.Location = new Vector2(512f, 200f);

            AddButton(PauseScreenButton.Resume, StringID.BtnResume);
            if (ShowRetry)
                AddButton(PauseScreenButton.Retry, StringID.BtnRetry);
            if (ShowSettings)
                AddButton(PauseScreenButton.Settings, StringID.C_Options);
            // Quit is labelled for leaving a battle while in GamePlay and for going to the main
            // menu elsewhere, matching what its case in the update does.
            if (!FeatureFlags.BlockQuitGame)
                AddButton(PauseScreenButton.Quit, Game1.gamestate == GAMESTATE.GamePlay ? StringID.BtnQuit : StringID.QuitToMain);

            SoundEffectsManager.PlaySpecificSound(SoundEffectType.menuWooshLite, 0f, 0.5f);
        }

        void AddButton(PauseScreenButton type, StringID text)
        {
            TextButton button = new TextButton(Localization.GetText((int)text), 250f);
            // Buttons stack 90 units apart starting at y 320; with all four shown they sit at 320,
            // 410, 500 and 590.
            button.vLocation = new Vector2(512f, 320f + buttons.Count * 90f);
            buttons.Add(button);
            buttontypes.Add(type);
        }

        public bool UpdatePauseScreenManager(float DeltaTime, Player player)
        {
            // Input is cleared on close so the same press does not reach whatever screen runs
            // next.
            if (player.inputmap.PressedThisFrame[(int)ButtonPressed.Back] || player.inputmap.PressedThisFrame[(int)ButtonPressed.StartPause] || PC_KeyState.Escape_PressedThisFrame)
            {
                player.inputmap.ClearAllInput(player);
                return true;
            }

            // Works only with a controller: holding up or down repeats through the repeater. Each
            // step it reports plays the click sound, even when the selection is already at an end
            // and does not move.
            if (GameFlags.IsUsingController && repeater.UpdateMenuRepeats(DeltaTime, out DirectionPressed Direction, player.inputmap.HeldButtons[(int)ButtonPressed.AnyDown], player.inputmap.HeldButtons[(int)ButtonPressed.AnyUp], false, false))
            {
                if (Direction == DirectionPressed.Down && ControllerSelected < buttons.Count - 1)
                    ControllerSelected++;
                else if (Direction == DirectionPressed.Up && ControllerSelected > 0)
                    ControllerSelected--;
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f);
            }

            for (int i = 0; i < buttons.Count; i++)
            {
                // A button fires on its own press or, with a controller, when Confirm is pressed
                // on the selected one. The loop returns on the first button that fires.
                if (buttons[i].UpdateTextButton(player, Vector2.Zero, DeltaTime) || (GameFlags.IsUsingController && ControllerSelected == i && player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm]))
                {
                    player.inputmap.ClearAllInput(player);
                    switch (buttontypes[i])
                    {
                        case PauseScreenButton.Quit:
                            // Inside a battle, Quit goes to whatever state
                            // GameOverBanner.ResultsScreen returns; from any other state it goes
                            // to title set-up.
                            if (Game1.gamestate == GAMESTATE.GamePlay)
                            {
                                player.livestats.v = false;
                                Game1.SetNextGameState(GameOverBanner.ResultsScreen());
                            }
                            else
                            {
                                Game1.SetNextGameState(GAMESTATE.TitleScreenSetUp);
                            }
                            break;
                        case PauseScreenButton.Retry:
                            Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                            break;
                        case PauseScreenButton.Settings:
                            Game1.SetNextGameState(GAMESTATE.SettingsSetUp);
                            break;
                    }
                    // Resume sets no state, so it closes the menu without a fade, while every
                    // other choice fades out toward the state set above.
                    if (buttontypes[i] != PauseScreenButton.Resume)
                        Game1.screenfade.BeginFade(true);
                    return true;
                }
            }
            return false;
        }

        public void DrawPauseScreenManager()
        {
            // Dims the scene behind to 0.8 before the heading and buttons are drawn on the same
            // batch.
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03, 0.8f);
            heading.DrawScreenHeading(Vector2.Zero, AssetContainer.pointspritebatch03);
            for (int i = 0; i < buttons.Count; i++)
            {
                // The controller selection is shown by drawing the chosen button as if hovered.
                if (GameFlags.IsUsingController && ControllerSelected == i)
                    buttons[i].MouseOver = true;
                buttons[i].DrawTextButton(Vector2.Zero, AssetContainer.pointspritebatch03);
            }
        }
    }
}
