/*
 * Builds a text button from a frame plus a label. The constructor picks the frame type from the
 * style, shrinks the label to fit the button length, and upper-cases it when the theme asks.
 * SetLocation sets the position that both CheckTouch overloads and DrawButtonBase add to their
 * offset. A locked button ignores player touches and draws its label at half colour.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using Spring.UI.ButtonNew.Components;
using GalvoVio.Rendering;
using Spring.UI.Themes;
using GalvoVio.Player;
using Spring.UI.ButtonNew;

namespace Spring.UI.ButtonNew
{
    class newButtonBase
    {
        public Vector2 Location;
        public float ButtonLength;
        newFrameBase Frame;

        
        GameObject TextObject;
        string Text;
        bool Locked;
        bool Selected;

        float DefaultButtonHeight;

        public newButtonBase( string text, UIButtonStyle buttonstyle, float length = -1, float buttonHeight = 50f )
        {
            Selected = false;
            Locked = false;
            DefaultButtonHeight = buttonHeight;

            ButtonLength = length;

            // Only SIMPLEOUTLINE gets an outlined frame; every other style uses the plain frame,
            // with ButtonLength (possibly the -1 default) as its width.
            if( buttonstyle == UIButtonStyle.SIMPLEOUTLINE )
            {
                Frame = new OutLineFrame( ButtonLength, buttonHeight );
            }
            else
            {
                Frame = new newFrameBase( ButtonLength, buttonHeight );
            }

            Text = text;
            TextObject = new GameObject();
            TextObject.scale = 3f;
            TextObject.vLocation.Y = 2;
            TextObject.SetAllColours( ColourData.ButtonTextColour );

            // Measured on the text as passed in, before the upper-casing below.
            float width = SpringFontUtil.MeasureString( text, AssetContainer.Font ).X * TextObject.scale;

            // The shrink leaves a 10-unit margin. For example, length 200 and width 250 give a new
            // scale of 3 × 190 / 250 = 2.28. A length of 0 or less (the -1 default) is not shrunk.
            if( ButtonLength > 0f && width > ButtonLength - 10f ) //small buffer to make sure not too close 
            {   
                TextObject.scale *= ( ButtonLength - 10f ) / width;
            }
            
            if( Themes.CurrentTheme.RenderTextInCaps )
            {
                Text = Text.ToUpper();
            }
        }

        /// <summary>
        /// Stores the text as given, without the theme upper-casing or the fit-to-length shrink
        /// that the constructor applies.
        /// </summary>
        public void SetText( string text )
        {
            Text = text;
        }

        public float GetHeight()
        {
            return Frame.GetHeight();
        }

        public float GetWidth()
        {
            return Frame.GetWidth();
        }

        /// <summary>
        /// Reports the lock state separately and still tests the hit, leaving the caller to decide
        /// what a touch on a locked button means.
        /// </summary>
        public bool CheckTouch( Vector2 touchLocation, Vector2 offset, out bool buttonLocked )
        {
            buttonLocked = Locked;
            return Frame.CheckTouch( touchLocation, offset + Location );
        }

        public bool CheckTouch( Player player, Vector2 offset, bool useReleaseTap = false, bool UseTouchLocation = false )
        {
            if( Locked == true ) return false;

            // Only one touch source is tried, in this priority: release taps, then the live touch
            // location, then taps, each using only entry 0. If the chosen source fails its X
            // check, the method returns false without trying the others. A touch location at X 0
            // passes, but a tap at X 0 does not.
            if( useReleaseTap == true )
            {
                if( player.touchinput.ReleaseTapArray[ 0 ].X > 0 )
                {
                    return Frame.CheckTouch( player.touchinput.ReleaseTapArray[ 0 ], offset + Location );
                }
            }
            else if( UseTouchLocation == true )
            {
                if( player.touchinput.MultiTouchTouchLocations[ 0 ].X >= 0 )
                {
                    return Frame.CheckTouch( player.touchinput.MultiTouchTouchLocations[ 0 ], offset + Location );
                }
            }
            else if( player.touchinput.MultiTouchTapArray[ 0 ].X > 0 )
            {
                return Frame.CheckTouch( player.touchinput.MultiTouchTapArray[ 0 ], offset + Location );
            }

            return false;
        }

        public void SetLocation( Vector2 location )
        {
            Location = location;
        }

        /// <summary>
        /// Update drives UpdateFrame while UpdateFF_Button drives UpdateFrameBase; they are
        /// separate frame hooks.
        /// </summary>
        public void Update( float deltaTime )
        {
            Frame.UpdateFrame( deltaTime );
        }

        bool GetLocked()
        {
            return Locked;
        }

        bool GetSelected()
        {
            return Selected;
        }

        void SetLocked( bool _Locked )
        {
            Locked = _Locked;
        }

        void Select( bool _Selected )
        {
            Selected = _Selected;
        }

        public void ActivateAnimation( bool fromHold )
        {
            throw new Exception( "NOPE THIS IS STOOOPID" );
        }

        public void SetIsMouseOver( bool isOver )
        {
            Frame.IsMouseOver = isOver;
        }

        public void UpdateFF_Button( float deltaTime )
        {
            Frame.UpdateFrameBase( deltaTime );
        }

        public void DrawButtonBase( Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch )
        {
            if( Frame.IsMouseOver == true )
            {
                // A hovered button is drawn 2 units right and down, frame and label together.
                Offset += new Vector2( 2f, 2f );
            }

            Frame.DrawFrame( Location + Offset, spritebatch, !Locked );

            float Multi = 1f;
            // Multiplying a Color scales all four channels, so a locked label is drawn at half
            // brightness and half alpha.
            if( Locked == true )
            {
                Multi = 0.5f;
            }
            TextFunctions.DrawJustifiedText( Text, TextObject.scale, TextObject.vLocation + Location + Offset, TextObject.GetColour() * Multi, TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps );
            // Hover is cleared after every draw, so it only shows on frames where
            // SetIsMouseOver(true) was called since the previous draw.
            Frame.IsMouseOver = false;
        }

        public virtual void SetPositionsOnRotate()
        {
            // Resets the label scale to the rotation-adjusted base of 3, replacing any shrink the
            // constructor applied to fit ButtonLength.
            TextObject.scale = OrientationMath.GetScaleToMatchRotation( 3f );
            Frame.SetPositionsOnRotate();
        }
    }
}
