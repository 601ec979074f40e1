/*
 * Shows a controller-driven virtual mouse pointer in the overworld and switches it on or off each
 * frame. UpdateMouseRenderer hides the pointer while a listed overlay mode or the pause screen is
 * up, records in MouseWasOn that it was showing, and restores it once the overlay closes. It also
 * turns the pointer on when the left stick moves, and outside the overworld keeps it off.
 * DrawMouseRenderer draws the pointer only when a controller is in use and the mouse is enabled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.VirtualMouse
{
    class MouseRenderer
    {
        private GameObject MousePointer;
        public MouseRenderer()
        {
            this.MousePointer = new GameObject();
            this.MousePointer.DrawRect = new Rectangle(502, 108, 50, 46);
            this.MousePointer.scale = 1.0f;
            this.MousePointer.SetDrawOriginToCentre();
        }
        /// <summary>
        /// The field is static, so the recorded state is shared by every MouseRenderer. It is not
        /// cleared when the game leaves the overworld, so the pointer can come back on the next
        /// return to a plain overworld mode.
        /// </summary>
        private static bool MouseWasOn = false;
        public void UpdateMouseRenderer(Player player)
        {

            if (Game1.gamestate == GAMESTATE.OverWorld)
            {
                if (Overworld.OverworldManager.overworldmode == Overworld.OverworldMode.AuctionHouse || Overworld.OverworldManager.overworldmode == Overworld.OverworldMode.CardShop ||
                    Overworld.OverworldManager.overworldmode == Overworld.OverworldMode.HomeCollectionView || Overworld.OverworldManager.overworldmode == Overworld.OverworldMode.SwitchTreeToMonsterPen ||
                    Overworld.OverworldManager.overworldmode == Overworld.OverworldMode.MonsterCaught || Overworld.OverworldManager.overworldmode == Overworld.OverworldMode.TrackerView ||
                    Overworld.OverworldManager.pausescreenmanager != null)
                {
                    if (GameFlags.VirtualMouseEnabled)
                    {
                        MouseWasOn = true;
                        GameFlags.VirtualMouseEnabled = false;
                    }
                }
                else if (!GameFlags.VirtualMouseEnabled || MouseWasOn)
                {

                    if (MouseWasOn)
                    {
                        GameFlags.VirtualMouseEnabled = true;
                        MouseWasOn = false;
                    }

                    if (player.inputmap.LStick != Vector2.Zero)
                    {
                        GameFlags.VirtualMouseEnabled = true;
                    }
                }
            }
            else
            {
                GameFlags.VirtualMouseEnabled = false;
            }

            if (GameFlags.VirtualMouseEnabled)
            {
                if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXAButton] ||
                    player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm] ||
                    player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.XBXXButton])
                {
                    // A confirm-type press hides the pointer for later frames, but its location is
                    // still updated this frame.
                    GameFlags.VirtualMouseEnabled = false;

                }
                this.MousePointer.vLocation = player.inputmap.PointerLocation;
            }
        }
        public void DrawMouseRenderer()
        {
            if (GameFlags.IsUsingController && GameFlags.VirtualMouseEnabled)
            {
                // The scale is forced to 0.5 on every draw, overriding the 1.0 set in the
                // constructor.
                MousePointer.scale = 0.5f;
                MousePointer.SetAllColours(1.0f, 1.0f, 1.0f);
                MousePointer.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet);
            }
        }

    }

}
