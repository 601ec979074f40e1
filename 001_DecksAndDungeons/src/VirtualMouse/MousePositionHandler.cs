using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.VirtualMouse
{
    /// <summary>
    /// Moves the controller's virtual mouse pointer (InputMap.PointerLocation) with the left
    /// stick while the virtual mouse is on, keeping it on screen. MouseRenderer draws it there.
    /// </summary>
    class MousePositionHandler
    {
        /// <summary>
        /// Screen pixels a full stick push moves the pointer in one second.
        /// </summary>
        const float PointerSpeed = 800f;

        internal void UpdateMousePositionHandler(Player player, float DeltaTime)
        {
            if (!GameFlags.VirtualMouseEnabled || player.inputmap == null)
            {
                return;
            }
            // Stick up is positive, screen down is positive.
            Vector2 move = new Vector2(player.inputmap.LStick.X, -player.inputmap.LStick.Y) * PointerSpeed * DeltaTime;
            player.inputmap.PointerLocation = Vector2.Clamp(player.inputmap.PointerLocation + move, Vector2.Zero, Galvovio.ReferenceScreenRes);
        }
    }
}
