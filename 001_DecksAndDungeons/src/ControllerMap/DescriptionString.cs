/*
 * Pairs one key image with a text label for the keyboard layout view. The key sits just left of
 * vLocation and the label starts 10 pixels to its right; both are drawn from the same offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;

namespace DecksAndDungeons.ControllerMap
{
    class DescriptionString
    {
        KeyWithString keyandstring;
        GameObject Name;
        string NameToDraw;
        public Vector2 vLocation;
        GameObject ActionString;
        public DescriptionString(Keys thiskey, string TextToDraw)
        {
            NameToDraw = TextToDraw;
            keyandstring = new KeyWithString(thiskey);
            Name = new GameObject();
            Name.vLocation.X = 10;
            Name.scale = 2;
            // Moves the key left by half its width and 10 more. A 60-wide key, for example, ends
            // at X = -40, which leaves a gap before the label at +10.
            keyandstring.vLocation.X = keyandstring.GetWidth() * -0.5f;
            keyandstring.vLocation.X -= 10;
        }
        public void SetScale(float _Scale = 1)
        {
            // Rescales only the key image. The label scale and the X shift set in the constructor
            // stay as they were.
            keyandstring.SetScale(_Scale);
        }
        public void UpdateDescriptionString()
        {

        }
        public void DrawDescriptionString(Vector2 Offset , SpriteBatch spritebatch)
        {
            keyandstring.DrawKeyWithString(Offset + vLocation, spritebatch);
            
            // Draws the label at Name's scale of 2, using Name's colour and alpha, placed 10
            // pixels right of vLocation.
            TextFunctions.DrawTextWithDropShadow(NameToDraw, Name.scale, Offset + vLocation + Name.vLocation, Name.GetColour(), Name.fAlpha, AssetContainer.springFont, spritebatch,false);

        }
    }
}
