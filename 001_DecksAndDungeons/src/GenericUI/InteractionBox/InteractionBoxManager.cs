/*
 * Shows a gold-text prompt in a nine-slice frame with a "Use" button, and slides the whole box in
 * from below or back out depending on whether the caller says it is on screen. The constructor
 * sizes text, frame and button from one shared pixel scale. The update call steers one lerp
 * between 0 (in place) and 1 (off screen), and Draw turns the same value into a downward shift of
 * up to 500 units. The button is only polled once that lerp sits at exactly 0, so it can't be
 * pressed while the box is moving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;

namespace DecksAndDungeons.GenericUI.InteractionBox
{
    class InteractionBoxManager
    {
        GalvoVio.GameObjectNineSlice Franme;
        Vector2 Vscale;
        SimpleTextHandler text;
        public TextButton BuyButton; // this needs to be public so that l;yout can name it.
        GalvoVio.LerpHandler_Float lerper;

        public Vector2 Location;
        public InteractionBoxManager(string TEXT, bool _LerpOn)
        {
            Franme = new GalvoVio.GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7, -1);
            Franme.scale = 3f;
            Vscale = new Vector2(350f, 100f);
            // Text and frame share this scale. It stays 3 except on the premium PC build, where it
            // becomes the best pixel-size match for 2.
            float TxTscalety = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                TxTscalety = RenderMath.GetPixelSizeBestMatch(2f);
                Franme.scale = TxTscalety;
            }
            text = new SimpleTextHandler(TEXT, true, 0.32f, TxTscalety);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            text.AutoCompleteParagraph();
            // Text sits 6 scaled units above the box centre and the button 6 below it, so they
            // stay apart at any scale; at scale 3 that is -18 and +18.
            text.Location.Y = (-6f * TxTscalety);
            // The 100-unit height is tuned for scale 3, so it is multiplied by TxTscalety / 3; a
            // scale of 2 gives a height of about 66.7.
            Vscale.Y *= TxTscalety / 3f;
            lerper = new GalvoVio.LerpHandler_Float();
            if (_LerpOn)
            {
                // The box starts at 1, which Draw turns into 500 units down, and slides up to 0.
                // With lerping off the lerper stays at 0, so the box is in place from the start.
                lerper.SetLerp(true, 1f, 0f, 3.5f, false);
            }
            BuyButton = new TextButton("Use", 250);
            BuyButton.AddControllerButton(GameFlags.GetCorrectButtonFace(DecksAndDungeons.PlayerDir.ButtonPressed.Confirm), false);

            Location = new Vector2(512f, 600f);
            BuyButton.vLocation.Y = 6f * TxTscalety;
        }
        /// <summary>
        /// Returns true only when the Use button reports a press, and the button is checked only
        /// while the lerp value is exactly 0.
        /// </summary>
        public bool UpdateInteractionBoxManager(float DeltaTime, bool IsOnScreen, Vector2 Offset, Player player)
        {
            if (IsOnScreen == false)
            {
                // SetLerp is called only when the target changes, so calling this every frame does
                // not keep restarting a slide that is already heading the right way.
                if (lerper.TargetValue != 1f)
                {
                    lerper.SetLerp(false, 0f, 1f, 3.5f, false);
                }
            }
            else
            {
                if (lerper.TargetValue != 0f)
                {
                    lerper.SetLerp(false, 1f, 0f, 3.5f, false);
                }
            }
            // Location is added to the offset before the button update, so the hit test matches
            // where Draw places the button when the lerp is 0.
            Offset += Location;
            lerper.UpdateLerpHandler(DeltaTime);

            if (lerper.Value == 0f)
            {
                if (BuyButton.UpdateTextButton(player, Offset, DeltaTime))
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawInteractionBoxManager(Vector2 Offset, SpriteBatch spritebatch)
        {
            Offset += Location;
            // A lerp of 1 shifts the box 500 units down; at 0.5 it sits 250 units below Location.
            Offset.Y += lerper.Value * 500f;
            float Alpha = 1f;
            Franme.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, Vscale);

            text.DrawSimpleTextHandler(Offset, 1f, spritebatch);

            BuyButton.DrawTextButton(Offset, spritebatch, Alpha);
        }
    }
}
