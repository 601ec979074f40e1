/*
 * Draws the entered string over a light grey box sized to fit MaxCharacters digits, with the text
 * in this object's black colour. SetPostionsOnRotate computes the text scale, the box size and the
 * text's left offset for the orientation. Until it runs, vScale is zero.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;

namespace Spring.UI.Keyboard
{
    class TextDisplayForKeyboard : GameObject
    {
        GameObject FrameThing;
        Vector2 vScale;
        Vector2 BaseScale;
        int MaxCharacters;

        Vector2 ExtraOffsetForText;

        public TextDisplayForKeyboard( int _MaxCharacters )
        {
            MaxCharacters = _MaxCharacters;

            FrameThing = new GameObject();
            FrameThing.DrawRect = AssetContainer.WhitePixelRect;
            FrameThing.SetDrawOriginToCentre();
            FrameThing.vLocation.X= 0;
            SetAllColours( 0f, 0f, 0f );
            FrameThing.SetAllColours( 0.8f, 0.8f, 0.8f );
        }

        public void UpdateTextDisplayForKeyBoard() { }

        public void DrawTextDisplayForKeyBoard( SpriteBatch pointspritebatch,
                                               Texture2D spritesheet,
                                               SpringFont springfont, 
                                               string CurrentString,
                                               Vector2 Offset )
        {
            // The whole display is drawn 150 units above the offset it is given.
            Offset.Y -= 150f;
            FrameThing.Draw( pointspritebatch, spritesheet, Offset, vScale );

            // A null or empty string draws only the box.
            if( !string.IsNullOrEmpty( CurrentString ) == true )
            {
                TextFunctions.DrawTextWithDropShadow( CurrentString, 
                                                    scale,
                                                    Offset + vLocation + ExtraOffsetForText,
                                                    GetColour(),
                                                    fAlpha, 
                                                    springfont, 
                                                    pointspritebatch,
                                                    false,
                                                    false );
            }
        }

        public void SetPostionsOnRotate()
        {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation( 6f );
            scale *= GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            ExtraOffsetForText.Y = OrientationMath.GetVerticalBetweenObjects( -20f );
            FrameThing.vLocation.Y = 0f;

            // A run of MaxCharacters nines serves as the width sample, for example "9999" for 4,
            // so the box fits a full entry of digits.
            string Test = "";
            for( int i = 0; i < MaxCharacters; i ++ )
            {
                Test += "9";
            }
            BaseScale = SpringFontUtil.MeasureString( Test, AssetContainer.Font ) * scale;
            // The text starts half the sample width left of centre, matching the box, whose draw
            // origin is its centre.
            vLocation = new Vector2( -( BaseScale.X * 0.5f ), 0f );
            vScale = BaseScale.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait( true, false, true );
            // Adds 5-by-5 padding, converted for orientation the same way as the text size, so the
            // box is slightly larger than the text.
            Vector2 Temp = new Vector2( 5f, 5f ).GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait( true, false, true );
            vScale += Temp; 
        }

    }
}
