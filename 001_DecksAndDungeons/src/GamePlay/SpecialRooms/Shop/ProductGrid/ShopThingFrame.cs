/*
 * Draws a framed panel for one shop item and reports pointer hits on it. The frame is a nine-slice
 * sprite in one of three colours, drawn at a fixed size of 95 by 180. The same size is used for
 * the hit tests in the update method. The update method records whether the mouse is over the
 * frame and returns whether the first multi-touch tap is inside it. DrawMousOver then draws a
 * faint overlay for hovered frames and clears the hover flag, so the update has to run before that
 * draw in each frame.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Input;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid
{
    class ShopThingFrame
    {
        GameObjectNineSlice BG, BGOver;
        public Vector2 VSCale;
        public bool MouseOver;
        public ShopThingFrame (bool IsBlue, bool IsYellow = false)
        {
            {
                // IsBlue takes priority over IsYellow; when neither is set, a third frame from the
                // sheet is used.
                if (IsBlue)
                {
                    BG = new GameObjectNineSlice(new Rectangle(376, 155, 93, 93), 31, -1);
                }
                else if (IsYellow)
                {
                    BG = new GameObjectNineSlice(new Rectangle(564, 155, 93, 93), 31, -1);
                }
                else
                {
                    BG = new GameObjectNineSlice(new Rectangle(470, 155, 93, 93), 31, -1);
                }

                BG.scale = RenderMath.GetPixelSizeBestMatch(1);
            }
           
            // The frame size, 95 by 180, is used both for drawing and for the two hit tests.
            VSCale = new Vector2(190, 360) * 0.5f;


            BGOver = new GameObjectNineSlice(new Rectangle(658, 155, 93, 93), 31, -1);
        }

        public bool UpdateShopThingFrame(float DeltaTime, Vector2 Offset, Player player)
        {
            BG.UpdateColours(DeltaTime);

            // MouseOver is recomputed on each update and cleared after each DrawMousOver, so hover
            // shows only on frames where the update ran first.
            MouseOver = MathStuff.CheckPointCollision(true, Offset, 1, VSCale.X, VSCale.Y, MouseStatus.MousePosition);

            return MathStuff.CheckPointCollision(true, Offset, 1, VSCale.X, VSCale.Y, player.player.touchinput.MultiTouchTapArray[0]);
        }

        public void FlashRed()
        {
            // Sets the frame's primary colour to red, and UpdateColours advances that colour on
            // each update.
            BG.SetPrimaryColours(0.7f, new Vector3(1, 0, 0));

        }
        public void DrawShopThingFrame(SpriteBatch spriteb, Vector2 Offset)
        {
            BG.DrawGameObjectNineSlice(spriteb, AssetContainer.SpriteSheet, Offset, VSCale);
        }
        public void DrawMousOver(SpriteBatch spriteb, Vector2 Offset)
        {
            if (MouseOver)
            {
                // BGOver's scale is not set in the constructor, so it copies BG's scale on every
                // draw.
                BGOver.scale = BG.scale;
                BGOver.SetAlpha(0.2f);
                BGOver.DrawGameObjectNineSlice(spriteb, AssetContainer.SpriteSheet, Offset, VSCale);
            }
            MouseOver = false;
        }
    }



}
