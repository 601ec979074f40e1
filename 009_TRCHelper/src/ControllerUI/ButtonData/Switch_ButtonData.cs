/*
 * Maps a Switch controller button to a Rectangle chosen by button, ButtonStyle, press state and,
 * for some buttons, the SwitchControllerStatus configuration and orientation. GetSwitchButtonRect
 * is a lookup with no state: each case either returns a fixed Rectangle or breaks to the shared
 * fallback, an empty Rectangle(0, 0, 0, 0). Face buttons depend on style. DPad depends only on the
 * status. Bumpers and sticks try the status before the style. The front and trigger buttons ignore
 * every other input. IsPressed matters only for the Simple style on face buttons, bumpers, DLeft
 * and DRight.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

    namespace TRC_Helper.ControllerUI.ButtonData
    {
        /// <summary>
        /// Has no fields, and its one member is static, so no instance is needed.
        /// </summary>
        class Switch_ButtonData
        {
            /// <summary>
            /// switchcontrollerstatus may be null. Only the DPad, bumper and stick cases read it,
            /// and each of them checks for null first.
            /// </summary>
            public static Rectangle GetSwitchButtonRect(bool IsPressed, GalvoVio.ControllerButton Button, ButtonStyle buttonstyle, GalvoVio.Input.Switch.SwitchControllerStatus switchcontrollerstatus)
            {
                switch (Button)
                {
                    case GalvoVio.ControllerButton.X:
                        {
                            // Simple pressed rectangles sit 44 to the right of the unpressed ones
                            // on the same row: X goes from 0 to 44, and A, B and Y follow as 11 to
                            // 55, 22 to 66 and 33 to 77.
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                if (IsPressed)
                                    return new Rectangle(44, 0, 10, 10);
                                else
                                    return new Rectangle(0, 0, 10, 10);
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                // SimpleNonPixel ignores IsPressed. Its face rectangles are 64x64
                                // and step 65 along y 359: X 232, Y 297, A 362, B 427.
                                return new Rectangle(232, 359, 64, 64);
                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                // Large_FlatShaded also ignores IsPressed. Its rectangles step 65
                                // along row 0 in the order B 687, A 752, X 817, Y 882.
                                return new Rectangle(817, 0, 64, 64);
                            }
                        }
                        // Any style other than the three tested leaves the switch here and gets
                        // the empty rectangle at the end.
                        break;
                    case GalvoVio.ControllerButton.Y:
                        {
                            // Same three-style layout as X, with Y's own rectangles.
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                if (IsPressed)
                                    return new Rectangle(77, 0, 10, 10);
                                else
                                    return new Rectangle(33, 0, 10, 10);
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(297, 359, 64, 64);
                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                return new Rectangle(882, 0, 64, 64);
                            }
                        }
                        break;
                    // Same three-style layout as X. B's Simple pair is 22 and 66, and its
                    // SimpleNonPixel rectangle is the last of that row.
                    case GalvoVio.ControllerButton.B:
                        {
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                if (IsPressed)
                                    return new Rectangle(66, 0, 10, 10);
                                else
                                    return new Rectangle(22, 0, 10, 10);
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(427, 359, 64, 64);
                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                return new Rectangle(687, 0, 64, 64);
                            }

                        }
                        break;
                    // Same three-style layout as X, with A's own rectangles.
                    case GalvoVio.ControllerButton.A:
                        {
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                if (IsPressed)
                                    return new Rectangle(55, 0, 10, 10);
                                else
                                    return new Rectangle(11, 0, 10, 10);
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(362, 359, 64, 64);
                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                return new Rectangle(752, 0, 64, 64);
                            }
                        }
                        break;

                    // DPad ignores both style and press. Without a status, or with a config that
                    // is not listed, it breaks to the empty rectangle.
                    case GalvoVio.ControllerButton.DPad:
                        {
                            if ((switchcontrollerstatus != null))
                            {
                                // Configs are tested in a fixed order: ProController, JoyConLeft,
                                // JoyConRight, JoyConPair, GoProController. The first match
                                // returns.
                                if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.ProController)
                                {
                                    return new Rectangle(773, 149, 94, 46);
                                }
                                else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConLeft)
                                {
                                    return new Rectangle(852, 65, 50, 60);
                                }
                                else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConRight)
                                {
                                    // For JoyConRight the orientation picks a 57x27 rectangle when
                                    // Horizontal and a 21x60 one for any other orientation.
                                    if (switchcontrollerstatus.thisOrient == GalvoVio.Input.Switch.SwitchOrient.Horizontal)
                                        return new Rectangle(903, 65, 57, 27);
                                    else
                                        return new Rectangle(881, 65, 21, 60);
                                }
                                else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConPair)
                                {
                                    // JoyConPair uses the same sizes as JoyConRight. Its
                                    // horizontal rectangle is 28 lower, at y 93 instead of 65.
                                    if (switchcontrollerstatus.thisOrient == GalvoVio.Input.Switch.SwitchOrient.Horizontal)
                                        return new Rectangle(903, 93, 57, 27);
                                    else
                                        return new Rectangle(852, 65, 21, 60);
                                }
                                else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.GoProController)
                                {
                                    // This is the same rectangle that Xbox_ButtonData returns for
                                    // DPad and for pressed sticks.
                                    return new Rectangle(947, 2, 61, 46);
                                }
                            }
                        }
                        // A null status or an unlisted config reaches this break, so DPad then
                        // yields the empty rectangle.
                        break;
                // FrontAction1 to 5 ignore every other argument. They return 13x13 rectangles on
                // row 11, stepping 14 in X (0, 14, 28, 42, 56). These equal the non-Simple
                // FrontAction rectangles in Xbox_ButtonData.
                case GalvoVio.ControllerButton.FrontAction1:
                {
                        return new Rectangle(0, 11, 13, 13);
                }
                case GalvoVio.ControllerButton.FrontAction2:
                {
                        return new Rectangle(14, 11, 13, 13);
                }
                case GalvoVio.ControllerButton.FrontAction3:
                {
                        return new Rectangle(28, 11, 13, 13);
                }
                case GalvoVio.ControllerButton.FrontAction4:
                {
                        return new Rectangle(42, 11, 13, 13);
                }
                case GalvoVio.ControllerButton.FrontAction5:
                {
                        return new Rectangle(56,11,13,13);
                }
                // The trigger cases also ignore every other argument. Each rectangle is 84x83, and
                // they step 85 in X from 427 to 767 on row 65.
                case GalvoVio.ControllerButton.TriggerRight:
                {
                        return new Rectangle(427, 65, 84, 83);
                }
                case GalvoVio.ControllerButton.TriggerFrontAction1:
                {
                        return new Rectangle(512, 65, 84, 83);
                }
                case GalvoVio.ControllerButton.TriggerFrontAction2:
                    {
                        return new Rectangle(597, 65, 84, 83);
                    }
                case GalvoVio.ControllerButton.TriggerFrontAction3:
                    {
                        return new Rectangle(682, 65, 84, 83);
                    }
                case GalvoVio.ControllerButton.TriggerFrontAction4:
                    {
                        return new Rectangle(767, 65, 84, 83);
                    }           
                // A status with a listed config wins over style. Only a null status or an unlisted
                // config falls through to the style checks below.
                case ControllerButton.RBumper:
                    {                       
                        if ((switchcontrollerstatus != null))
                        {                           
                            // These config rectangles are repeated unchanged in the RightJoystick
                            // case.
                            if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.ProController)
                            {
                                return new Rectangle(773, 243, 94, 46);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConLeft)
                            {
                                return new Rectangle(660, 149, 50, 60);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConRight)
                            {
                                return new Rectangle(602, 205, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConPair)
                            {
                                return new Rectangle(602, 233, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.GoProController)
                            {
                                return new Rectangle(711, 196, 61, 46);
                            }
                        }
                        // Style fallback: SimpleNonPixel ignores press, while Simple moves 28
                        // right when pressed (364 to 392). Any other style breaks to the empty
                        // rectangle.
                        if (buttonstyle == ButtonStyle.SimpleNonPixel)
                        {                            
                            return new Rectangle(163, 267, 68, 64);
                        }
                        else if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(392,14,13,10);
                            else
                                return new Rectangle(364, 14, 13, 10);
                        }
                    }
                    break;
                // RightJoystick returns the same config and SimpleNonPixel rectangles as RBumper.
                // It has no Simple branch, so Simple with a null or unlisted status yields the
                // empty rectangle.
                case ControllerButton.RightJoystick:
                    {                        
                        if ((switchcontrollerstatus != null))
                        {                           
                            if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.ProController)
                            {
                                return new Rectangle(773, 243, 94, 46);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConLeft)
                            {
                                return new Rectangle(660, 149, 50, 60);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConRight)
                            {
                                return new Rectangle(602, 205, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConPair)
                            {
                                return new Rectangle(602, 233, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.GoProController)
                            {
                                return new Rectangle(711, 196, 61, 46);
                            }
                        }
                        if (buttonstyle == ButtonStyle.SimpleNonPixel)
                        {                           
                            return new Rectangle(163, 267, 68, 64);
                        }
                    }
                    break;
                // Follows the same order as RBumper: a listed config first, then SimpleNonPixel,
                // then Simple, where the pressed rectangle is 28 to the right (378 to 406).
                case ControllerButton.LBumper:
                    { 
                        if ((switchcontrollerstatus != null))
                        {                            
                            if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.ProController)
                            {
                                return new Rectangle(773, 196, 94, 46);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConLeft)
                            {
                                return new Rectangle(660, 210, 50, 60);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConRight)
                            {
                                return new Rectangle(602, 149, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConPair)
                            {
                                return new Rectangle(602, 177, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.GoProController)
                            {
                                return new Rectangle(711, 149, 61, 46);
                            }
                        }
                        // The LBumper SimpleNonPixel rectangle sits 65 below the RBumper one in
                        // the same column 163 (267 to 332).
                        if (buttonstyle == ButtonStyle.SimpleNonPixel)
                        {                           
                            return new Rectangle(163, 332, 68, 64);
                        }
                        else if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(406, 14, 13, 10);
                            else
                                return new Rectangle(378, 14, 13, 10);
                        }
                    }
                    break;
                // Mirrors the config and SimpleNonPixel rectangles of LBumper with no Simple
                // branch, as RightJoystick does for RBumper.
                case ControllerButton.LeftJoystick:
                    {                  
                        if ((switchcontrollerstatus != null))
                        {                          
                            if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.ProController)
                            {
                                return new Rectangle(773, 196, 94, 46);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConLeft)
                            {
                                return new Rectangle(660, 210, 50, 60);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConRight)
                            {
                                return new Rectangle(602, 149, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.JoyConPair)
                            {
                                return new Rectangle(602, 177, 57, 27);
                            }
                            else if (switchcontrollerstatus.thisconfig == GalvoVio.Input.Switch.SwitchConfig.GoProController)
                            {
                                return new Rectangle(711, 149, 61, 46);
                            }
                        }
                        if (buttonstyle == ButtonStyle.SimpleNonPixel)
                        {                           
                            return new Rectangle(163, 332, 68, 64);
                        }
                    }
                    break;

                // DLeft and DRight answer only Simple, with the pressed rectangle 28 to the right
                // of the unpressed one (428 to 456, 442 to 470). Other styles break to the empty
                // rectangle.
                case ControllerButton.DLeft:
                    {               
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            if (IsPressed)
                                return new Rectangle(456, 152, 13, 10);
                            else
                                return new Rectangle(428, 152, 13, 10);
                        }                        
                    }
                    break;
                    case ControllerButton.DRight:
                        {                       
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                if (IsPressed)
                                    return new Rectangle(470, 152, 13, 10);
                                else
                                    return new Rectangle(442, 152, 13, 10);
                            }
                        }
                        break;
                    // ZRight and ZLeft exist only for SimpleNonPixel. They are 68x54 rectangles in
                    // column 163, 55 apart in Y (397 and 452).
                    case ControllerButton.ZRight:
                    {
                        if (buttonstyle == ButtonStyle.SimpleNonPixel)
                        {                          
                            return new Rectangle(163, 397, 68, 54);
                        }
                    }
                        break;
                    case ControllerButton.ZLeft:
                    {
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {                             
                                return new Rectangle(163, 452, 68, 54);
                            }
                    }
                        break;
                    // The menu cases, FrontAction6 and FrontTraverse answer only Simple, with a
                    // 13x18 rectangle, and ignore press. MenuAction3, MenuAction1, MenuAction2 and
                    // FrontAction6 step 14 along row 507 starting at 163.
                    case ControllerButton.MenuAction1:
                        {                         
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                return new Rectangle(177, 507, 13, 18);
                            }
                        }
                        break;
                    case ControllerButton.MenuAction2:
                        {                         
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                return new Rectangle(191, 507, 13, 18);
                            }
                        }
                        break; 
                    case ControllerButton.MenuAction3:
                        {
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                return new Rectangle(163, 507, 13, 18);
                            }
                        }
                        break; 
                     case ControllerButton.FrontAction6:
                        {
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                return new Rectangle(205, 507, 13, 18);
                            }
                        }
                        break;                        
                    // FrontTraverse keeps the 13x18 size but sits apart from the others, at (852,
                    // 126).
                    case ControllerButton.FrontTraverse:
                        {
                            if (buttonstyle == ButtonStyle.Simple)
                            {
                                return new Rectangle(852, 126, 13, 18);
                            }
                        }
                        break;
                // The joystick-direction cases are Simple-only 19x19 rectangles. LeftJoyUp sits 20
                // above LeftJoyDown in the same column 581.
                case ControllerButton.LeftJoyDown:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(581, 249, 19, 19);
                        }
                    }
                    break;
                case ControllerButton.RightJoyDown:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(711, 243, 19, 19);
                        }
                    }
                    break;
                case GalvoVio.ControllerButton.LeftJoyUp:
                    {
                        if (buttonstyle == ButtonStyle.Simple)
                        {
                            return new Rectangle(581, 229, 19, 19);
                        }
                    }
                    break;
            }

                // Shared result for every case that breaks and for any button without a case: a
                // Rectangle at the origin with zero width and height.
                return new Rectangle(0, 0, 0, 0);

            }
        }      
             
    }
