/*
 * Draws a button background as one tinted rectangle and tests touches against it. FullSize is
 * fixed in the constructor and returned by the size getters. vScale is the drawn size, which
 * SetPositionsOnRotate rebuilds for the current orientation. Both drawing and hit-testing add the
 * caller's offset to the frame's own vLocation. The virtual hooks do nothing here, and the border
 * widths are 0.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;
using GalvoVio.Input;

namespace Spring.UI.ButtonNew.Components
{
    class newFrameBase : GameObject
    {
        float Width;
        float Height;

        Vector2 FullSize;
        public Vector2 vScale;

        public bool IsMouseOver;

        public newFrameBase( float width, float height )
        {
            Width = width; Height = height;
            DrawRect = AssetContainer.WhitePixelRect;
            // vScale starts equal to FullSize and only changes when SetPositionsOnRotate runs.
            vScale.X = Width;
            vScale.Y = Height;
            FullSize = new Vector2( width, height );
            SetAllColours( ColourData.ButtonColour );
            SetDrawOriginToCentre();
        }

        public virtual void UpdateFrameBase( float DeltTime ) { }

        public Vector2 GetVScale()
        {
            return FullSize;
        }

        public virtual float GetHeight()
        {
            return FullSize.Y;
        }

        public virtual float GetWidth()
        {
            return FullSize.X;
        }

        public virtual float GetFrameBorderLeftRightWidth()
        {
            return 0f;
        }

        public virtual float GetFrameBorderTopBottomWidth()
        {
            return 0f;
        }

        public virtual Vector2 GetLocation()
        {
            return vLocation;
        }

        void SetColour( Vector3 colour )
        {
            SetAllColours( colour );
        }

        public virtual void UpdateFrame( float deltaTime )
        {
        }

        public bool CheckTouch( Vector2 touchLocation, Vector2 offset )
        {

            // A negative X never counts as a touch. The hit box is widened by
            // ButtonTouchIncreaseBuffer on both axes, and its height is also scaled by
            // ScreenRatioUpwardsMultiplier.Y, so it can differ from the drawn vScale.
            if( touchLocation.X >= 0
                && MathStuff.CheckPointCollision( true, vLocation + offset, 1f, FullSize.X + SpringUI_Info.ButtonTouchIncreaseBuffer, FullSize.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y + SpringUI_Info.ButtonTouchIncreaseBuffer, touchLocation ) )
            {
                return true;
            }

            return false;
        }

        public virtual void DrawFrame( Vector2 offset, SpriteBatch spritebatch, bool Enabled )
        {
            offset += vLocation;
            Draw( spritebatch, AssetContainer.SocialSprite, offset, vScale );
        }

        public void SetPositionsOnRotate()
        {
            vScale = new Vector2( Width, Height ).GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait( true, true, true );
            // The position is reset to zero, so any vLocation set earlier is lost on every
            // rotation.
            vLocation =Vector2.Zero;
        }
    }
}
