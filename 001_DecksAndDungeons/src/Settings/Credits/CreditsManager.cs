using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Settings.Credits
{
    /// <summary>
    /// Credits screen: a heading that slides in with a close button; on close it slides out and
    /// reports done once the slide finishes, as the sound screen does.
    /// </summary>
    class CreditsManager
    {
        GenericUI.ScreenHeading heading;
        GenericUI.CloseButton closebutton;
        GalvoVio.LerpHandler_Float lerper;
        TitleScreen.BGImage bgimage;

        /// <summary>
        /// WithBackground draws the title background behind the credits, for callers that have none
        /// of their own; settings draws its own.
        /// </summary>
        public CreditsManager(bool WithBackground)
        {
            if (WithBackground)
            {
                this.bgimage = new TitleScreen.BGImage();
            }
            this.heading = new GenericUI.ScreenHeading(GalvoVio.Localization.Localization.GetText(12), 256f);
            this.closebutton = new GenericUI.CloseButton();
            this.lerper = new GalvoVio.LerpHandler_Float();
            this.lerper.SetLerp(true, 1, 0, 3, false);
        }

        public bool UpdateCreditsManager(Player player, float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);

            if (this.closebutton.UpdateCloseButton(Vector2.Zero, player) || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back])
            {
                if (this.lerper.TargetValue != 1)
                {
                    this.lerper.SetLerp(false, 0, 1, 3f, true);
                }
            }

            return this.lerper.Value == 1;
        }

        public void DrawCreditsManager()
        {
            Vector2 offset = new Vector2(this.lerper.Value * 1024, 0);
            if (this.bgimage != null)
            {
                this.bgimage.DrawBGImage();
            }
            this.heading.DrawScreenHeading(offset + new Vector2(512, 300));
            this.closebutton.DrawCloseButton(offset, 1);
        }
    }
}
