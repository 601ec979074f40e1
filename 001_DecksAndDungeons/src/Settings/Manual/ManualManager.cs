/*
 * Each Update advances the slide, turns the page on a left or right press and starts the slide-out
 * on close or Back; each Draw shifts the heading and close button sideways by the slide value.
 * Callers keep calling both until Update returns true.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Settings.Manual
{
    /// <summary>
    /// Manual screen: one page per MANUALPAGETYPE, turned with left and right, closed with the
    /// close button. Update reports done once the slide-out finishes.
    /// </summary>
    class ManualManager
    {
        GenericUI.ScreenHeading heading;
        GenericUI.CloseButton closebutton;
        GalvoVio.LerpHandler_Float lerper;
        /// <summary>
        /// Kept from 0 to Count - 1; its enum name is the heading text.
        /// </summary>
        MANUALPAGETYPE page;

        public ManualManager()
        {
            this.page = (MANUALPAGETYPE)0;
            this.heading = new GenericUI.ScreenHeading(this.page.ToString(), 256f);
            this.closebutton = new GenericUI.CloseButton();
            this.lerper = new GalvoVio.LerpHandler_Float();
            // Draw multiplies this value by 1024, so 1 puts the screen 1024 pixels to the right
            // and 0 puts it in place.
            this.lerper.SetLerp(true, 1, 0, 3, false);
        }

        public bool UpdateManualManager(Player player, float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);

            int turn = 0;
            if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.MenuRight]) { turn = 1; }
            // Checked after right, so pressing both in one frame turns left.
            if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.MenuLeft]) { turn = -1; }
            int next = (int)this.page + turn;
            // No wrap: from page 0 a left press gives -1 and is ignored, and from the last page a
            // right press gives Count and is ignored.
            if (turn != 0 && next >= 0 && next < (int)MANUALPAGETYPE.Count)
            {
                this.page = (MANUALPAGETYPE)next;
                this.heading.SetText(this.page.ToString());
            }

            if (this.closebutton.UpdateCloseButton(Vector2.Zero, player) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back])
            {
                if (this.lerper.TargetValue != 1)
                {
                    this.lerper.SetLerp(false, 0, 1, 3f, true);
                }
            }

            return this.lerper.Value == 1;
        }

        public void DrawManualManager()
        {
            Vector2 offset = new Vector2(this.lerper.Value * 1024, 0);
            this.heading.DrawScreenHeading(offset + new Vector2(512, 300));
            this.closebutton.DrawCloseButton(offset, 1);
        }
    }
}
