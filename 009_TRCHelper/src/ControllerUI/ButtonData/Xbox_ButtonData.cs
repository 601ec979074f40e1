/*
 * Maps an Xbox controller button to a Rectangle chosen by button, ButtonStyle and press state,
 * with no controller status to consult. GetXboxButtonRect is a stateless lookup in which every
 * listed button returns on all paths. Unlisted buttons, such as the triggers or ZLeft, reach the
 * empty Rectangle(0, 0, 0, 0) at the end. Unlike the Switch lookup, styles that are not tested
 * fall into an else branch that still returns a rectangle instead of breaking.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input.Switch;

namespace TRC_Helper.ControllerUI.ButtonData
{
    class Xbox_ButtonData
    {
        /// <summary>
        /// Each case ends in a return on every branch, so no break is needed. Only a button with no
        /// case reaches the last line.
        /// </summary>
        public static Rectangle GetXboxButtonRect(bool IsPressed,ControllerButton Button,ButtonStyle buttonstyle)
        {
            switch (Button)
            {
                case ControllerButton.X:
                    {
                        // Any style except Large_FlatShaded gets the Simple pair, with the pressed
                        // rectangle 44 to the right of the unpressed one: X 209 to 253, Y 176 to
                        // 220, A 198 to 242, B 187 to 231.
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(253, 0, 10, 10);
                            else
                                return new Rectangle(209, 0, 10, 10);
                        }
                        else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                        {
                            // Large_FlatShaded ignores press. Its 64x64 face rectangles step 65
                            // along row 0 in the order A 427, B 492, Y 557, X 622.
                            return new Rectangle(622, 0, 64, 64);
                        }
                        else
                        {
                            if (IsPressed)
                                return new Rectangle(253, 0, 10, 10);
                            else
                                return new Rectangle(209, 0, 10, 10);
                        }
                    }
                case ControllerButton.Y:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(220, 0, 10, 10);
                            else
                                return new Rectangle(176, 0, 10, 10);
                        }
                        else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                        {
                            return new Rectangle(557, 0, 64, 64);
                        }
                        else
                        {
                            if (IsPressed)
                                return new Rectangle(220, 0, 10, 10);
                            else
                                return new Rectangle(176, 0, 10, 10);
                        }
                    }
                case ControllerButton.A:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(242, 0, 10, 10);
                            else
                                return new Rectangle(198, 0, 10, 10);
                        }
                        else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                        {
                            return new Rectangle(427, 0, 64, 64);
                        }
                        else
                        {
                            if (IsPressed)
                                return new Rectangle(242, 0, 10, 10);
                            else
                                return new Rectangle(198, 0, 10, 10);
                        }
                    }
                case ControllerButton.B:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(231, 0, 10, 10);
                            else
                                return new Rectangle(187, 0, 10, 10);
                        }
                        else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                        {
                            return new Rectangle(492, 0, 64, 64);
                        }
                        else
                        {
                            if (IsPressed)
                                return new Rectangle(231, 0, 10, 10);
                            else
                                return new Rectangle(187, 0, 10, 10);
                        }
                    }
                // Here Simple ignores press and returns a 13x13 rectangle. Every other style uses
                // press: the 64x32 pressed rectangle sits 33 lower (333 to 366).
                case ControllerButton.RBumper:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(352, 0, 13, 13);
                        }
                        else
                        {
                            if (IsPressed)
                            {
                                return new Rectangle(0, 366, 64, 32);
                            }
                            else
                                return new Rectangle(0, 333, 64, 32);
                        }
                    }
                // Matches RBumper but shifted right: by 65 for the non-Simple rectangles (0 to 65)
                // and by 14 for the Simple one (352 to 366).
                case ControllerButton.LBumper:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(366, 0, 13, 13);
                        }
                        else
                        {
                            if (IsPressed)
                            {
                                return new Rectangle(65, 366, 64, 32);
                            }
                            else
                                return new Rectangle(65, 333, 64, 32);
                        }
                    }
                case ControllerButton.DLeft:
                    {
                        // Simple moves 28 right when pressed (260 to 288). Every other style
                        // always gets the unpressed rectangle.
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(288, 152, 13, 10);
                            else
                                return new Rectangle(260, 152, 13, 10);
                        }
                        else
                            return new Rectangle(260, 152, 13, 10);
                    }
                // Same as DLeft, shifted 14 right (274 unpressed, 302 pressed).
                case ControllerButton.DRight:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(302, 152, 13, 10);
                            else
                                return new Rectangle(274, 152, 13, 10);
                        }
                        else
                            return new Rectangle(274, 152, 13, 10);
                    }
                // Sticks ignore style. Pressed returns the same rectangle as DPad. Unpressed
                // returns the rectangles that Switch_ButtonData gives GoProController for RBumper
                // and LBumper.
                case ControllerButton.RightJoystick:
                    {
                            if (IsPressed)
                                return new Rectangle(947, 2, 61, 46);
                            else
                                return new Rectangle(711, 196, 61, 46);
                    }
                case ControllerButton.LeftJoystick:
                    {
                            if (IsPressed)
                                return new Rectangle(947, 2, 61, 46);
                            else
                                return new Rectangle(711, 149, 61, 46);
                    }
                // DPad ignores every argument except Button.
                case ControllerButton.DPad:
                    {
                        return new Rectangle(947, 2, 61, 46);
                    }
                // Simple FrontAction rectangles step 14 along row 11 from 70 to 126. Other styles
                // get the row from 0 to 56 that Switch_ButtonData also uses.
                case ControllerButton.FrontAction1:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(70, 11, 13, 13);
                        }
                        else
                        {
                            return new Rectangle(0,11,13,13);
                        }
                    }
                case ControllerButton.FrontAction2:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(84, 11, 13, 13);
                        }
                        else
                        {
                            return new Rectangle(14, 11, 13, 13);
                        }
                    }
                case ControllerButton.FrontAction3:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(98, 11, 13, 13);
                        }
                        else
                        {
                            return new Rectangle(28,11,13,13);
                        }
                    }
                case ControllerButton.FrontAction4:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(112, 11, 13, 13);
                        }
                        else
                        {
                            return new Rectangle(42, 11, 13, 13);
                        }
                    }
                case ControllerButton.FrontAction5:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(126, 11, 13, 13);
                        }
                        else
                        {
                            return new Rectangle(56, 11, 13, 13);
                        }
                    }
            }

            // Reached only by buttons without a case, since every case above returns.
            return new Rectangle(0, 0, 0, 0);         
        }
    }
}
