/*
 * Shows how to play with either a controller or a keyboard. The constructor lists action labels
 * against controller buttons for a ControllerMapManager, and builds a KeyboardLayoutViewManager
 * from the player's own key bindings. One LerpHandler_Float slides whichever view is on screen
 * sideways. Each frame UpdateControlManager advances that slide and both views. DrawControlManager
 * then shows the keyboard view if no controller is in use or the last press came from the
 * keyboard; otherwise it shows the controller map.
 */
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using TRC_Helper.ControllerMap;

namespace DecksAndDungeons.ControllerMap
{
    class ControlManager
    {
        ControllerMapManager controllermap;
        /// <summary>
        /// Drives the slide for both views. Draw multiplies Value by -1024, so a Value of 1 puts
        /// the view one 1024-pixel screen to the left and 0 puts it in place.
        /// </summary>
        LerpHandler_Float lerper;

        KeyboardLayoutViewManager keyboardbindings;
        public ControlManager(Player player)
        {
            keyboardbindings = new KeyboardLayoutViewManager(player);

            // Reads the controller type at index 0. Labels that match KeyBindingsManager use the
            // same strings, including the double space in the cancel label, so both views name
            // those actions alike.
            ControllerDescription controllerdescript = new ControllerDescription(GalvoVio.Input.ControllerInfo.GetControllerType(0));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Move", ControllerButton.LeftJoystick));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Attack / Confirm", GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm)));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Deselect Card /  Cancel", GameFlags.GetCorrectButtonFace(ButtonPressed.Back)));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Info / Map", ControllerButton.Y));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Toggle / Shuffle", ControllerButton.X));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Rotate", ControllerButton.DPad_Sideways));
            // Both bumpers get the same label because either one cycles the selection.
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Select Card/Cycle Options", ControllerButton.RBumper));
            controllerdescript.AddControllerDescriptEntry(new ControllerDescriptEntry("Select Card/Cycle Options", ControllerButton.LBumper));
            // The size argument is 2 scaled by the vertical screen ratio multiplier.
            controllermap = new ControllerMapManager(controllerdescript, 2 * Galvovio.ScreenRationReductionMultiplier.Y);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);

            keyboardbindings = new KeyboardLayoutViewManager(player);
        }
        public void LerpOn()
        {
            // Sets the slide up again with the same values as the constructor; only the last
            // argument differs.
            lerper.SetLerp(true, 1, 0,3, true);
        }
        public void Exit()
        {
            // Starts the slide used when the screen is left; Value keeps driving the x offset in
            // Draw.
            lerper.SetLerp(false, 0, -1, 3, true);
        }
        public void UpdateControlManager(Player player, float DeltaTime)
        {
            // Advances the lerp before the views, so this frame's draw uses the new slide value.
            lerper.UpdateLerpHandler(DeltaTime);
            controllermap.UpdateControllerMapManager();

            keyboardbindings.UpdateKeyboardLayoutViewManager(player, DeltaTime);
        }
        public void DrawControlManager(Vector2 Offset)
        {
            // The keyboard view wins whenever the last press was a key, even while a controller is
            // connected.
            if(GameFlags.IsUsingController == false || GameFlags.LastButtonPressWasWithKeyboard == true)
            {
                // Passes only the slide offset, because each keyboard entry carries its own screen
                // position.
                keyboardbindings.DrawKeyboardLayoutViewManager(new Vector2(lerper.Value * -1024,0), AssetContainer.pointspritebatch05);
                return;
            }
            // Places the controller map at (512, 360) and moves it by the same slide as the
            // keyboard view.
            controllermap.DrawControllerMapManager(new Vector2((lerper.Value * -1024) + 512, 360), AssetContainer.pointspritebatch05, AssetContainer.ControllerSheet, AssetContainer.springFont);


        }
    }
}
