/*
 * A GameObject that draws the demo notice from AppleDemoHelper as wrapped text over a
 * semi-transparent black panel. The panel is sized in the constructor from the laid-out paragraph.
 * Update advances the colour fade and the text; Draw renders the panel first and the text on top
 * of it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio.Localization;
using GalvoVio;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.AppleDemo
{
    public class AppleDemoSplashText : GameObject
    {

        string textToWrite;
        SimpleTextHandler text;

        float textScale;

        Vector2 frameScale;

        public AppleDemoSplashText(Language _language, string _appname,Vector2 _vlocation,Vector3 _textcolour,SpringFont font)
        {
            vLocation = _vlocation;

            textToWrite = AppleDemoHelper.GetAppleDemoSplashText(_language, _appname);
            textScale = 2.5f;
            text = new SimpleTextHandler(textToWrite, font ,true, 0.7f, textScale);
            text.Location = vLocation;
            text.SetAllColours(_textcolour);
            text.AutoCompleteParagraph();

            // A single-line notice is moved down by half a line height, so it sits nearer the
            // middle of the panel sized below.
            if (text.paragraph.Numberoflines < 2)
            {
                text.Location.Y += text.GetHeightOfOneLine() * 0.5f;
            }



        // 20 units of vertical padding. The panel centre moves down by half of it (10) so the
        // extra height stays balanced around the text block.
        float addedSizeNeeded = 20;
            SetAllColours(0, 0, 0);
            SetAlpha(0.7f);
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();


            vLocation.Y += addedSizeNeeded * 0.5f;

            // Example: a paragraph 400 wide and 80 high gives a frame of 420 by 100. The white
            // pixel rectangle is stretched to that size when drawn.
            float TextWidth = text.paragraph.GetSize(true).X+20;


            frameScale = new Vector2(TextWidth, text.GetHeightOfParagraph() + addedSizeNeeded);
        }


        public void UpdateAppleDemoSplashText(float deltatime)
        {
            UpdateColours(deltatime);
                text.UpdateSimpleTextHandler(deltatime);

           
        }
         

        public void DrawAppleDemoSplashText(SpriteBatch spritebatch)
        {
            Draw(spritebatch, AssetContainer.SpriteSheet,Vector2.Zero,frameScale,fAlpha);
            text.DrawSimpleTextHandler(Vector2.Zero, 1, true);
         
        }



    }
}
