/*
 * Draws a keyboard key cap from a sprite sheet with the key's name printed on it. The constructor
 * picks one of three frames from the key and the length of its name, and shrinks the text so it
 * fits inside the wider frame with a 10-pixel margin. SetScale resizes the cap and refits the
 * text, and GetWidth and GetHeight report the scaled frame size for layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.ControllerMap
{
    class KeyWithString : GameObject
    {
        string KeyString;



        GameObject TextObject;

        public KeyWithString(Keys thiskey)
        {
            TextObject = new GameObject();
            TextObject.scale = 3f;
            TextObject.SetAllColours(0f, 0f, 0f);
            TextObject.SetAlpha(0.8f);
            KeyString = PCKeyToString.GetPCKeyToString(thiskey);

            // Back always shows the word "Back", whatever name the lookup returned.
            if (thiskey == Keys.Back)
            {
                KeyString = "Back";  
            }

            // Space gets the widest frame; Down and any name longer than two characters get the
            // medium frame, and everything else gets the square one.
            if (thiskey == Keys.Space)
            {
               DrawRect = new Rectangle(232, 489, 194, 44);

            }
            else
            {
                if (KeyString.Length > 2 || thiskey == Keys.Down)
                {
                    //this is a big key
                    DrawRect = new Rectangle(492, 229, 87, 44);



                    float FullWidth = SpringFontUtil.MeasureString(KeyString, AssetContainer.springFont).X;

                    // For example, a name 40 wide at scale 3 is 120, which exceeds 77, so the text
                    // scale becomes 77/40 = 1.925.
                    if (FullWidth * TextObject.scale > DrawRect.Width-10)
                    {
                        TextObject.scale = (float)(DrawRect.Width -10f) / FullWidth;
                    }
                }
                else
                {
                    DrawRect = new Rectangle(427, 489, 44, 44);
                }
            }
            SetDrawOriginToCentre();
        }



        /// <summary>
        /// Repeats the fit against the frame, then multiplies the text scale by the same factor as
        /// the cap.
        /// </summary>
        public void SetScale(float _SCALE) //can support different keyboard sizings
        {
            scale = _SCALE;

            float FullWidth = SpringFontUtil.MeasureString(KeyString, AssetContainer.springFont).X;

            if (FullWidth * TextObject.scale > DrawRect.Width - 10)
            {
                TextObject.scale = (DrawRect.Width - 10f) / FullWidth;
            }

            TextObject.scale *= _SCALE;

        }

        public float GetWidth()
        {
            return (float)DrawRect.Width * scale;
        }
        public float GetHeight()
        {
            return (float)DrawRect.Height * scale;
        }

        public void DrawKeyWithString(Vector2 Offset, SpriteBatch spritebatch)
        {
            Draw(spritebatch, AssetContainer.TRC_Sprites, Offset);
            // The cap is drawn from TRC_Sprites, with the text placed at the cap location plus
            // Offset and TextObject's own location.
            TextFunctions.DrawJustifiedText(KeyString, TextObject.scale, TextObject.vLocation + vLocation + Offset, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.springFont, spritebatch, false);
        }
    }
}
