/*
 * Two kinds of left/right stepper. ArrowButton is a single arrow that tests touch, mouse and
 * release taps against its scaled sprite and draws a highlight sprite while hovered. ArrowPair
 * places two ArrowButtons either side of Location and merges their results with two held input-map
 * slots. It passes the merged flags through a ButtonRepeater and moves CurrentValue between Min
 * and Max, playing a click on each step. After each step it updates its left/right locks, which
 * dim the matching arrow when drawn. Each frame, the Update method must run before the Draw
 * method, because drawing clears the hover flag that the update sets.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using GalvoVio.Input;
using GalvoVio.Buttons;

namespace DecksAndDungeons.GenericUI
{
    class ArrowButton:GameObject
    {
        GameObject MouseOverObj;
        bool MouseOver;
        bool isHoldCycle;
        bool PointingLeft;
        /// <summary>
        /// Both directions use the same right-pointing sprite, and the left arrow is rotated 180
        /// degrees. Centring the origin on both sprites makes that rotation turn about the middle,
        /// and scale 2 makes the 17x21 region 34 pixels wide on screen.
        /// </summary>
        public ArrowButton(bool _PointingLeft,bool _isHoldCycle=true)
        {
            PointingLeft = _PointingLeft;
            if (PointingLeft)
                Rotation = MathHelper.ToRadians(180);
            isHoldCycle = _isHoldCycle;
            DrawRect = new Microsoft.Xna.Framework.Rectangle(233, 650, 17, 21);
            SetDrawOriginToCentre();

            MouseOverObj = new GameObject();
            MouseOverObj.DrawRect = new Microsoft.Xna.Framework.Rectangle(251, 650, 17, 21);
            MouseOverObj.SetDrawOriginToCentre();

            scale = 2f;
        }

        /// <summary>
        /// The hit box is centred on vLocation + Offset, and its height is stretched by
        /// ScreenRatioUpwardsMultiplier.Y. A touch held over the arrow highlights it, and it also
        /// counts as a press on every frame when isHoldCycle is set, so the caller's repeater can
        /// auto-step. Mouse hover only highlights. A release tap over the arrow returns true
        /// whatever isHoldCycle is. Hover is ignored while a controller is in use, unless the mouse
        /// is also active.
        /// </summary>
        public bool UpdateArrowButton(Player player,Vector2 Offset)
        {
            bool result = false;

            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                if (!GameFlags.IsUsingController|| GameFlags.IsUsingMouse)
                {
                    MouseOver = true;
                    if(isHoldCycle)
                        result = true;
                }
            }
            else
            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition))
            {
                if (!GameFlags.IsUsingController || GameFlags.IsUsingMouse)
                {
                    MouseOver = true;
                }
            }

            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// MouseOver is cleared once the highlight has been drawn, so the highlight lasts only for
        /// frames whose UpdateArrowButton call set it again.
        /// </summary>
        public void DrawArrowButton(Vector2 Offset,float AlphaMult=1f)
        {
            if (MouseOver)
            {
                MouseOverObj.scale = scale;
                MouseOverObj.vLocation = vLocation;
                MouseOverObj.Rotation = Rotation;
                MouseOverObj.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, fAlpha * AlphaMult);
                MouseOver = false;
            }
            else
            {
                Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, fAlpha * AlphaMult);
            }
        }
    }

    class ArrowPair
    {
        ButtonRepeater buttonrepeater;
       public  Vector2 Location;
        ArrowButton[] arrowbutton;
       public int CurrentValue;
        int Min;  int Max;
        bool RightLocked;
        bool LeftLocked;
        /// <summary>
        /// The arrows are placed so that their inner edges are Gap apart. For example, Gap 40 with
        /// width 17 at scale 2 gives a left X of -20 - 17 = -37 and a right X of 20 + 17 = 37,
        /// relative to Location.
        /// </summary>
        public ArrowPair(int _Min, int _Max, float Gap)
        {
            Min = _Min;
            Max = _Max;
            buttonrepeater = new ButtonRepeater();
            arrowbutton = new DecksAndDungeons.GenericUI.ArrowButton[2];
            arrowbutton[0] = new GenericUI.ArrowButton(true);
            arrowbutton[1] = new GenericUI.ArrowButton(false);

            arrowbutton[0].vLocation.X = -Gap * 0.5f;
            arrowbutton[0].vLocation.X -= arrowbutton[0].DrawRect.Width * 0.5f * arrowbutton[0].scale;

            arrowbutton[1].vLocation.X = Gap * 0.5f;
            arrowbutton[1].vLocation.X += arrowbutton[0].DrawRect.Width * 0.5f * arrowbutton[0].scale;
        }

        public void LockRight(bool IsLock)
        {
            RightLocked = IsLock;
        }

        public void LockLeft(bool IsLock)
        {
            LeftLocked = IsLock;
        }

        public bool UpdateArrowPair(Vector2 Offset, Player player,float DeltaTime)
        {
            Offset += Location;
            bool left = arrowbutton[0].UpdateArrowButton(player, Offset);
            bool right = arrowbutton[1].UpdateArrowButton(player, Offset);

            // Input-map held slots 34 and 33 are merged in, so holding either one steps the value
            // just like holding the on-screen arrow.
            left |= player.inputmap.HeldButtons[34];
            right |= player.inputmap.HeldButtons[33];
            bool result = false;
            // The repeater turns the held flags into at most one step per call and reports its
            // direction in dir. CurrentValue changes only on a frame where it returns true.
            if(buttonrepeater.UpdateMenuRepeats(DeltaTime,out DirectionPressed dir,false,false, left, right,false))
            {
                if(dir== DirectionPressed.Left)
                {
                    if(CurrentValue>Min)
                    {
                        CurrentValue--;
                        result = true;                        
                    }

                }
                else if(dir== DirectionPressed.Right)
                {
                    // A right step is refused while RightLocked is set, and callers can set that
                    // lock through LockRight. A left step checks only Min.
                    if (!RightLocked)
                        if (CurrentValue < Max)
                        {
                            result = true;
                            CurrentValue++;
                        }
                }
            }
            if(result)
            {
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.5f, 0.2f);
                // The locks are recomputed only after a successful step. For example, with Min 0
                // and Max 3, stepping right from 2 gives 3, which sets the right lock and clears
                // the left lock.
                if(CurrentValue==Min)
                { LockLeft(true); }
                else
                { LockLeft(false); }
                if (CurrentValue == Max)
                { LockRight(true); }
                else
                { LockRight(false); }
            }
            return result;
        }

        public void DrawArrowPair(Vector2 Offset)
        {
            Offset += Location;

            // A locked side is drawn at 0.3 alpha. That value multiplies the arrow's own fAlpha
            // inside DrawArrowButton.
            float alpha = 1f;
            if (LeftLocked)
                alpha = 0.3f;
            arrowbutton[0].DrawArrowButton(Offset,alpha);
            alpha = 1f;
            if (RightLocked)
                alpha = 0.3f;
           arrowbutton[1].DrawArrowButton(Offset,alpha);
        }
    }
}
