/*
 * Runs the settings screen shell: the background, rising particles, heading and close button
 * around a SettingsSubManager that does the menu work. On each update the sub-manager reports
 * whether it wants to close and whether the heading should be rebuilt. The close button slides out
 * of view while a sub-screen is closing and slides back when the sub-manager allows leaving.
 * Pressing it while it is fully in view sets the next game state to OverWorldSetUp and starts a
 * fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace DecksAndDungeons.Settings
{
    class SettingsManager
    {
        TitleScreen.BGImage bgimage;
        GenericUI.ScreenHeading screenheading;
        GenericUI.CloseButton close;
        /// <summary>
        /// Prevents repeated state changes after close is pressed; it is also set while a
        /// sub-screen closes, and cleared whenever the sub-manager cannot exit.
        /// </summary>
        bool Exiting;

        SettingsSubManager settingsmain;
        GalvoVio.LerpHandler_Float lerper;
        Vector2 Offset;
        public SettingsManager(Player player)
        {
            this.bgimage = new TitleScreen.BGImage();
            this.bgimage.SetAllColours(0.5f, 0.5f, 0.6f);
            this.close = new GenericUI.CloseButton();
            this.screenheading = new DecksAndDungeons.GenericUI.ScreenHeading(GalvoVio.Localization.Localization.GetText(253), 256f);

            this.settingsmain = new SettingsSubManager(player);

            this.lerper = new GalvoVio.LerpHandler_Float();
            this.lerper.SetLerp(true, 1, 0, 3, false);

        }

        public void UpdatSettingsManager(float DeltaTime, Player player, GraphicsDeviceManager graphics, GraphicsDevice graphicsDevice)
        {
            TitleScreen.TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);

            bool IsCloseIntention;
            bool CutToPreview;
            this.settingsmain.UpdateSettingsManager(DeltaTime, player, out IsCloseIntention, graphics, graphicsDevice, out CutToPreview);
            
            if (CutToPreview)
            {
                // A fresh heading with the same text replaces the old one.
                screenheading = new DecksAndDungeons.GenericUI.ScreenHeading(GalvoVio.Localization.Localization.GetText(253), 256f); 
            }
   
            if (IsCloseIntention)
            {
                // Skips restarting the lerp when it already targets 1, so a close intention that
                // lasts several frames starts it only once.
                if (this.lerper.TargetValue != 1)
                {
                    this.Exiting = true;
                    this.lerper.SetLerp(false, 0, 1, 3f, true);
                }
            }
            else
            {
                if (this.settingsmain.CanExit())
                {
                    if (this.lerper.TargetValue != 0 && !this.Exiting)
                    {
                        this.lerper.SetLerp(true, 1f, 0, 3f);

                    }

                    if (this.close.UpdateCloseButton(Vector2.Zero, player))
                    {
                        // Acts only when the button is fully in place (Value 0) and no exit is
                        // under way, so one click sets the state and starts the fade just once.
                        if (this.lerper.Value == 0 && !this.Exiting)
                        {
                            this.Exiting = true;
                            Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                            Game1.screenfade.BeginFade(true, 0.0f);
                        }
                    }
                }
                else
                {
                    this.Exiting = false;
                }
            }
            this.lerper.UpdateLerpHandler(DeltaTime);

            // Value 1 puts the close button 1024 units to the right; Value 0 puts it at its home
            // position.
            this.Offset.X = this.lerper.Value * 1024;

          
        }

        public void DrawSettingsManagerr()
        {
            this.bgimage.DrawBGImage();

            TitleScreen.TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointBlendBatch02, 1, 1);
            this.settingsmain.DrawSettingsManager();

            this.screenheading.DrawScreenHeading(new Vector2(192, 80), 1);

            this.close.DrawCloseButton(this.Offset,1);
        }
    }
}
