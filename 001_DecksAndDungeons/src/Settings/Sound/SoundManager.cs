/*
 * Wraps SoundButtons with a close button and a slide lerper whose Value × 1024 gives the
 * horizontal offset used in drawing. Pressing close starts the lerper toward 1 and starts the rows
 * sliding out. Once Value is exactly 1, any pending change is saved and true is returned on each
 * frame, telling the caller the sound screen is finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace DecksAndDungeons.Settings.Sound
{
    class SoundManager
    {
        DecksAndDungeons.GenericUI.CloseButton closebutton;


        GalvoVio.LerpHandler_Float lerper;
        SoundButtons soundbuttons;

        public SoundManager(Player player)
        {
            this.closebutton = new GenericUI.CloseButton();
            this.soundbuttons = new SoundButtons(player);
            this.lerper = new GalvoVio.LerpHandler_Float();
            this.lerper.SetLerp(true, 1, 0, 3, false);

        }

        public bool UpdateSoundManager(Player player, float DeltaTime, GraphicsDeviceManager graphics,GraphicsDevice graphicsDevice)
        {

            this.lerper.UpdateLerpHandler(DeltaTime); 



            if (this.closebutton.UpdateCloseButton(Vector2.Zero, player))
            {
                // Skips restarting when the lerper already targets 1, so repeated presses during
                // the exit do nothing.
                if (this.lerper.TargetValue != 1)
                {
                    this.lerper.SetLerp(false, 0, 1, 3f, true);
                    this.soundbuttons.BeginExit();
                }
            }

            bool Exit;
            this.soundbuttons.UpdateSettingsMainButtons(player, DeltaTime, out Exit, graphics, graphicsDevice);
            
            if (this.lerper.Value == 1)
            {
                // Both flags are cleared before saving, so the save happens once even though true
                // keeps being returned on later frames.
                if (soundbuttons.SomethingChanged || DecksAndDungeons.FlagSettings.ResolutionJustChanged)
                {
                    soundbuttons.SomethingChanged = false;
                    DecksAndDungeons.FlagSettings.ResolutionJustChanged = false;
                    player.SaveThisPlayer();

                }

                return true;
            }
            else
            {
                return false;
            }       
        }

        public void DrawSoundManager()
        {
            Vector2 offset = new Vector2(this.lerper.Value * 1024, 0);
            this.closebutton.DrawCloseButton(offset,1);
            
            this.soundbuttons.DrawSettingsMainButtons(offset);
            
        }

    }
}
