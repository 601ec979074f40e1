/*
 * Looks up, for one button on one controller layout, the geometry needed to draw a pointer from
 * the button to its caption: a rectangle, a draw origin, a text offset and a text alignment.
 * GetPointer picks the values with a switch on the controller type and then a switch on the
 * button. It writes three of them through ref and out parameters and returns the rectangle. The
 * text offset alone is then multiplied by Galvovio.ScreenRatioUpwardsMultiplier, so callers get it
 * already scaled while the origin and rectangle stay as written in the tables. The class keeps no
 * state, so calls can come in any order.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using System.Linq;

namespace TRC_Helper.ControllerMap
{
    /// <summary>
    /// Alignment of the caption against its text location, chosen per table entry. Examples from
    /// the NS table: XLeft puts its text at X -122 and uses Right, XTop puts it at X 98 and uses
    /// Left, and YLeft puts it almost straight below at (25, 69) and uses Center.
    /// </summary>
    public enum TextJustification { Left,Right,Center };
    
    /// <summary>
    /// Stateless lookup holder: GetPointer is static and reads nothing but its two selector
    /// arguments and Galvovio.ScreenRatioUpwardsMultiplier. Adding a button to a layout means
    /// adding a case to that layout's inner switch and setting all four values there, because
    /// anything a case leaves out keeps the default set at the top of GetPointer.
    /// </summary>
    public class ButtonPointerData
    {
        //offset is to the pointer start (center), then it goes from there to the pointend(point end)
        //text offset is offset to the text background itself, you want to make sure the origin of the text background is at the end of the pointer
        public static Rectangle GetPointer(ControllerButton buttontoget, ControllerType controllertype,ref Vector2 LocationForText, ref TextJustification justification, out Vector2 DrawOrigin)
        {
            // C# requires an out parameter to be assigned on every path, and this line is what
            // covers pairs that match no case; those return an origin of (0, 0).
            DrawOrigin = Vector2.Zero;
            // Default result for an unmatched pair: a 1x1 rectangle at (0, 0). Justification and
            // LocationForText are then left as the caller passed them, since the ref parameters
            // are only written inside a matched case.
            Rectangle SourceRectangle = new Rectangle(0, 0, 1, 1);
            // Two-level lookup with no default branches: a controller type or button without a
            // case falls out of both switches and reaches the scaling step carrying the defaults
            // above.
            switch (controllertype)
            {
                
                // NS table: thirteen buttons, with no Shake entry, so Shake on this layout returns
                // the defaults.
                case ControllerType.NS:
                    switch (buttontoget)
                    {
                        // The negative origin X (-52) pairs with text to the right at (98, -11)
                        // and Left alignment; the 43x1 rectangle is a strip one unit tall.
                        case ControllerButton.XTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-52, 8);
                            LocationForText = new Vector2(98, -11);
                            SourceRectangle = new Rectangle(188, 128, 43, 1);
                            break;
                        // ABottomRight shares row 128 with XTop, starting at X 232, just past
                        // XTop's 188 + 43 = 231. BRight and XLeft use the same kind of one-tall
                        // strip, in rows 122 and 125.
                        case ControllerButton.ABottomRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-66, 24);
                            LocationForText = new Vector2(92, -27);
                            SourceRectangle = new Rectangle(232, 128, 24, 1);
                            break;
                        // BTop is the exception among the right-hand NS buttons: a 60x32 block at
                        // (0, 128) rather than a strip, and its text Y (11) is positive where the
                        // others are negative.
                        case ControllerButton.BTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-35, 17);
                            LocationForText = new Vector2(98, 11);
                            SourceRectangle = new Rectangle(0,128,60,32);
                            break;
                        case ControllerButton.BRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-51, 41);
                            LocationForText = new Vector2(98, -44);
                            SourceRectangle = new Rectangle(188, 122, 45, 1);
                            break;
                        // A 1-wide, 44-tall rectangle with origin Y -18 and text at Y 69, below
                        // the button, centred under it.
                        case ControllerButton.YLeft: 
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-24, -18);
                            LocationForText = new Vector2(25, 69);
                            SourceRectangle = new Rectangle(242, 0, 1, 44);
                            break;
                        // Left-hand mirror of the strips above: positive origin X (119) and
                        // negative text X (-122), with Right alignment.
                        case ControllerButton.XLeft: 
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(119, 24);
                            LocationForText = new Vector2(-122, -27);
                            SourceRectangle = new Rectangle(188, 125, 59, 1);
                            break;
                        // YTop is Right-aligned yet its text goes below, at (-15, 64), with a 1x43
                        // strip, much as YLeft does with Center alignment.
                        case ControllerButton.YTop:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(24, -19);
                            LocationForText = new Vector2(-15, 64);
                            SourceRectangle = new Rectangle(233, 78, 1, 43);
                            break;
                        // The bumper pair shares a 26x77 rectangle size, origin Y 105 and text Y
                        // -109, and differs only in X: origin 39 against -13, text -40 against 38,
                        // rectangle 215 against 188.
                        case ControllerButton.RBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(39, 105);
                            LocationForText = new Vector2(-40, -109);
                            SourceRectangle = new Rectangle(215, 0, 26, 77);
                            break;
                        case ControllerButton.LBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-13, 105);
                            LocationForText = new Vector2(38, -109);
                            SourceRectangle = new Rectangle(188, 0, 26, 77);
                            break;
                        // ZRT and ZLT use 43x43 rectangles at (188, 78) and (213, 130), both with
                        // text at Y -107; ZRT is Left-aligned at X 86 and ZLT Right-aligned at X
                        // -83.
                        case ControllerButton.ZRT:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-40, 101);
                            LocationForText = new Vector2(86, -107);
                            SourceRectangle = new Rectangle(188, 78, 43, 43);
                            break;
            
                        // YRT and YLT take 30x23 rectangles side by side at X 63 and 94 in row
                        // 128, with text X 90 and -90 at the same Y -87.
                        case ControllerButton.YRT:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-57, 83);
                            LocationForText = new Vector2(90, -87);
                            SourceRectangle = new Rectangle(63, 128, 30, 23);
                            break;
                        case ControllerButton.ZLT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(79, 101);
                            LocationForText = new Vector2(-83, -107);
                            SourceRectangle = new Rectangle(213, 130, 43, 43);
                            break;
            
                        case ControllerButton.YLT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(87, 83);
                            LocationForText = new Vector2(-90, -87);
                            SourceRectangle = new Rectangle(94, 128, 30, 23);
                            break;
                    }
                    break;

                // PC_XBox table: thirteen buttons, no Shake. YTop, BTop and RBumper are repeated
                // value for value in the Generic table, so editing one copy leaves the other
                // unchanged.
                case ControllerType.PC_XBox:
                    switch (buttontoget)
                    {
                        case ControllerButton.YTop:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(94, -5);
                            LocationForText = new Vector2(-96, 2);
                            SourceRectangle = new Rectangle(237, 11, 15, 1);
                            break;
                        // XLeft and YLeft put their text on opposite sides here (X -97 and 104),
                        // unlike PS4 and PC_PS5, where both are Center-aligned.
                        case ControllerButton.XLeft:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(95, 28);
                            LocationForText = new Vector2(-97, -31);
                            SourceRectangle = new Rectangle(221, 33, 22, 1);
                            break;
                        case ControllerButton.YLeft:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-66, -14);
                            LocationForText = new Vector2(104, 17);
                            SourceRectangle = new Rectangle(221, 16, 35, 7);
                            break;
                        // Triggers here are Center-aligned, not split Left and Right as on NS, and
                        // use 26x25 rectangles side by side at X 168 and 194.
                        case ControllerButton.ZLT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(91, 83);
                            LocationForText = new Vector2(-97, -84);
                            SourceRectangle = new Rectangle(168, 16, 26, 25);
                            break;
                        case ControllerButton.ZRT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-66, 83);
                            LocationForText = new Vector2(97, -84);
                            SourceRectangle = new Rectangle(194, 16, 26, 25);
                            break;
                        // YLT and YRT use 17x8 rectangles at X 221 and 239 in row 24, with origin
                        // Y 62 and text Y -65 for both.
                        case ControllerButton.YLT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(93, 62);
                            LocationForText = new Vector2(-95, -65);
                            SourceRectangle = new Rectangle(221, 24, 17, 8);
                            break;
                        case ControllerButton.YRT:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-76, 62);
                            LocationForText = new Vector2(96, -65);
                            SourceRectangle = new Rectangle(239, 24, 17, 8);
                            break;
                        case ControllerButton.BRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-64, 47);
                            LocationForText = new Vector2(107, -50);
                            SourceRectangle = new Rectangle(216, 0, 40, 8);
                            break;
                        case ControllerButton.ABottomRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-74, 34);
                            LocationForText = new Vector2(97, -37);
                            SourceRectangle = new Rectangle(216, 11, 20, 3);
                            break;
                        case ControllerButton.XTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-69, 18);
                            LocationForText = new Vector2(107, -21);
                            SourceRectangle = new Rectangle(216, 9, 33, 1);
                            break;
                        case ControllerButton.BTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-56, 21);
                            LocationForText = new Vector2(107, -8);
                            SourceRectangle = new Rectangle(168, 0, 46, 15);
                            break;
                        // The bumpers are one-unit-wide strips at X 168 and 170, 57 and 55 tall,
                        // with text at X -53 and 53.
                        case ControllerButton.RBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(53, 103);
                            LocationForText = new Vector2(-53, -106);
                            SourceRectangle = new Rectangle(168, 42, 1, 57);
                            break;
                        case ControllerButton.LBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-52, 103);
                            LocationForText = new Vector2(53, -106);
                            SourceRectangle = new Rectangle(170, 42, 1, 55);
                            break;
                    }
                    break;

                // PS4 table: fourteen buttons including Shake. YTop, BTop, RBumper and Shake keep
                // the same origin, text and alignment in the PC_PS5 table, only with rectangles
                // elsewhere.
                case ControllerType.PS4:
                    switch (buttontoget)
                    {
                        case ControllerButton.YTop:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(96, 18);
                            LocationForText = new Vector2(-100, -21);
                            SourceRectangle = new Rectangle(203, 36, 15, 1);
                            break;
                        // XLeft and YLeft share the 1x36 rectangle at (191, 0) and mirror each
                        // other: origin X 31 and -30, text X -31 and 30, both Center-aligned.
                        case ControllerButton.XLeft:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(31, -23);
                            LocationForText = new Vector2(-31, 65);
                            SourceRectangle = new Rectangle(191, 00, 1, 36);
                            break;
                        case ControllerButton.YLeft:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-30, -23);
                            LocationForText = new Vector2(30, 65);
                            SourceRectangle = new Rectangle(191, 00, 1, 36);
                            break;
                        case ControllerButton.BRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-65, 35);
                            LocationForText = new Vector2(104, -38);
                            SourceRectangle = new Rectangle(219, 36, 37, 1);
                            break;

                        case ControllerButton.ABottomRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-80, 19);
                            LocationForText = new Vector2(97, -22);
                            SourceRectangle = new Rectangle(205, 32, 14, 1);
                            break;
                        case ControllerButton.XTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-66, 5);
                            LocationForText = new Vector2(105, -8);
                            SourceRectangle = new Rectangle(220,34,36, 1);
                            break;
                        case ControllerButton.BTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-43, 9);
                            LocationForText = new Vector2(105, 11);
                            SourceRectangle = new Rectangle(197, 00, 59, 24);
                            break;
                        // ZRT and ZLT use 16x8 rectangles at X 240 and 223 in row 25, with origin
                        // X -65 and 81 and text X 83 and -83.
                        case ControllerButton.ZRT:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-65, 60);
                            LocationForText = new Vector2(83, -65);
                            SourceRectangle = new Rectangle(240, 25, 16, 8);
                            break;
                        case ControllerButton.ZLT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(81, 60);
                            LocationForText = new Vector2(-83, -65);
                            SourceRectangle = new Rectangle(223, 25, 16, 8);
                            break;

                        // YRT and YLT are 1x28 strips stacked in column 193, at Y 29 and Y 0, with
                        // mirrored origins at X -60 and 60.
                        case ControllerButton.YRT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-60, 83);
                            LocationForText = new Vector2(60, -86);
                            SourceRectangle = new Rectangle(193, 29, 1, 28);
                            break;
                        case ControllerButton.YLT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(60, 83);
                            LocationForText = new Vector2(-60, -86);
                            SourceRectangle = new Rectangle(193, 00, 1, 28);
                            break;

                        // RBumper and LBumper are 1x61 strips at X 191 and 189; RBumper's strip
                        // starts at the same point as the XLeft/YLeft one.
                        case ControllerButton.RBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(39,104);
                            LocationForText = new Vector2(-39, -108);
                            SourceRectangle = new Rectangle(191, 0, 1, 61);
                            break;
                        case ControllerButton.LBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-38,104);
                            LocationForText = new Vector2(38,-108);
                            SourceRectangle = new Rectangle(189, 0, 1, 61);
                            break;
                        // Shake is centred: origin and text X are both 0, so the caption sits
                        // straight above at Y -77 before scaling.
                        case ControllerButton.Shake:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(0, 71);
                            LocationForText = new Vector2(0, -77);
                            SourceRectangle = new Rectangle(189, 63, 1, 30);
                            break;
                    }
                    break;

                // Generic table: thirteen buttons, no Shake. Several entries reuse one rectangle:
                // (237, 11, 15, 1) serves YTop and YLT, (216, 9, 33, 1) serves XLeft and LBumper,
                // and (173, 42, 70, 1) serves XTop and ABottomRight.
                case ControllerType.Generic:
                    switch (buttontoget)
                    {
                        case ControllerButton.YTop:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(94, -5);
                            LocationForText = new Vector2(-96, 2);
                            SourceRectangle = new Rectangle(237, 11, 15, 1);
                            break;
                        case ControllerButton.XLeft:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(65, -3);
                            LocationForText = new Vector2(-70, -1);
                            SourceRectangle = new Rectangle(216, 9, 33, 1);
                            break;
                        // The only entry in any table whose origin X and text X are both non-zero
                        // with the same sign (6 and 10); it uses a 21x23 rectangle at (118, 118).
                        case ControllerButton.YLeft:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(6, -10);
                            LocationForText = new Vector2(10, 39);
                            SourceRectangle = new Rectangle(118, 118, 21, 23);
                            break;
                        // ZLT and ZRT share the 1x56 line and the same text height (-84). Each
                        // text X mirrors its origin so the caption sits on its own pointer end.
                        case ControllerButton.ZLT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(27, 76);
                            LocationForText = new Vector2(-27, -84);
                            SourceRectangle = new Rectangle(170, 42, 1, 56);
                            break;
                        case ControllerButton.ZRT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-30, 76);
                            LocationForText = new Vector2(30, -84);
                            SourceRectangle = new Rectangle(170, 42, 1, 56);
                            break;
                        // YLT and YRT are both Right-aligned with text at X -75, where NS and
                        // PC_XBox give YRT Left alignment on the opposite side.
                        case ControllerButton.YLT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(70, -12);
                            LocationForText = new Vector2(-75, 9);
                            SourceRectangle = new Rectangle(237, 11, 15, 1);
                            break;
                        case ControllerButton.YRT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(72, -19);
                            LocationForText = new Vector2(-75, 18);
                            SourceRectangle = new Rectangle(221, 36, 19, 5);
                            break;
                        // BRight reuses PC_XBox's 40x8 rectangle at (216, 0), but with a much
                        // smaller origin (-4, 16) and text offset (47, -20).
                        case ControllerButton.BRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-4, 16);
                            LocationForText = new Vector2(47, -20);
                            SourceRectangle = new Rectangle(216, 0, 40, 8);
                            break;
                        case ControllerButton.XTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-4, -11);
                            LocationForText = new Vector2(80, 7);
                            SourceRectangle = new Rectangle(173, 42, 70, 1);
                            break;
                        // ABottomRight shares XTop's 70x1 rectangle, with origin X -14 against
                        // XTop's -4 and text at (90, -3).
                        case ControllerButton.ABottomRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-14, -1);
                            LocationForText = new Vector2(90, -3);
                            SourceRectangle = new Rectangle(173, 42, 70, 1);
                            break;
                        case ControllerButton.BTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-56, 21);
                            LocationForText = new Vector2(107, -8);
                            SourceRectangle = new Rectangle(168, 0, 46, 15);
                            break;
                        case ControllerButton.RBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(53, 103);
                            LocationForText = new Vector2(-53, -106);
                            SourceRectangle = new Rectangle(168, 42, 1, 57);
                            break;
                        // LBumper is the only bumper entry in any table that is not
                        // Center-aligned: it uses Right, with origin (75, 8) and text (-80, -12).
                        case ControllerButton.LBumper:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(75, 8);
                            LocationForText = new Vector2(-80, -12);
                            SourceRectangle = new Rectangle(216, 9, 33, 1);
                            break;
                    }
                    break;

                // PC_PS5 table: fourteen buttons including Shake. Its rectangles all have left
                // edges between 0 and 51 and right edges no further than X 67, while
                // ControllerImage takes this type's picture from X 68 onward.
                case ControllerType.PC_PS5:
                    switch (buttontoget)
                    {
                        case ControllerButton.YTop:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(96, 18);
                            LocationForText = new Vector2(-100, -21);
                            SourceRectangle = new Rectangle(14, 36, 15, 1);
                            break;
                        // XLeft and YLeft share the 1x36 rectangle at (2, 0), with origin X 35 and
                        // -35 and Center alignment; their text X values are -35 and 40.
                        case ControllerButton.XLeft:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(35, -29);
                            LocationForText = new Vector2(-35, 70);
                            SourceRectangle = new Rectangle(2, 0, 1, 36);
                            break;
                        case ControllerButton.YLeft:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-35, -29);
                            LocationForText = new Vector2(40, 70);
                            SourceRectangle = new Rectangle(2, 0, 1, 36);
                            break;
                        case ControllerButton.BRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-75, 28);
                            LocationForText = new Vector2(114, -30);
                            SourceRectangle = new Rectangle(30, 36, 37, 1);
                            break;
                        case ControllerButton.ABottomRight:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-91, 12);
                            LocationForText = new Vector2(111, -15);
                            SourceRectangle = new Rectangle(16, 32, 17, 1);
                            break;
                        case ControllerButton.XTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-75, -2);
                            LocationForText = new Vector2(118, -1);
                            SourceRectangle = new Rectangle(8, 38, 40, 1);
                            break;
                        case ControllerButton.BTop:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-43, 9);
                            LocationForText = new Vector2(105, 11);
                            SourceRectangle = new Rectangle(8, 0, 59, 24);
                            break;
                        // ZRT and ZLT use 16x8 rectangles at X 51 and 34 in row 25, the same row
                        // as the PS4 pair, with origin Y 67 and text Y -72.
                        case ControllerButton.ZRT:
                            justification = TextJustification.Left;
                            DrawOrigin = new Vector2(-71, 67);
                            LocationForText = new Vector2(89, -72);
                            SourceRectangle = new Rectangle(51, 25, 16, 8);
                            break;
                        case ControllerButton.ZLT:
                            justification = TextJustification.Right;
                            DrawOrigin = new Vector2(87, 67);
                            LocationForText = new Vector2(-87, -72);
                            SourceRectangle = new Rectangle(34, 25, 16, 8);
                            break;
                        // YRT and YLT are 1x20 strips stacked in column 4, at Y 29 and Y 0, both
                        // Center-aligned with origin Y 94.
                        case ControllerButton.YRT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-65, 94);
                            LocationForText = new Vector2(70, -97);
                            SourceRectangle = new Rectangle(4, 29, 1, 20);
                            break;
                        case ControllerButton.YLT:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(65, 94);
                            LocationForText = new Vector2(-60, -97);
                            SourceRectangle = new Rectangle(4, 0, 1, 20);
                            break;
                        // RBumper and LBumper are 1x61 strips at X 2 and 0; their Y values differ
                        // by one (origin 104 and 105, text -108 and -109).
                        case ControllerButton.RBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(39, 104);
                            LocationForText = new Vector2(-39, -108);
                            SourceRectangle = new Rectangle(2, 0, 1, 61);
                            break;
                        case ControllerButton.LBumper:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(-44, 105);
                            LocationForText = new Vector2(45, -109);
                            SourceRectangle = new Rectangle(0, 0, 1, 61);
                            break;
                        // Same origin and text as PS4 Shake; only the rectangle moves, to (0, 63)
                        // from PS4's (189, 63).
                        case ControllerButton.Shake:
                            justification = TextJustification.Center;
                            DrawOrigin = new Vector2(0, 71);
                            LocationForText = new Vector2(0, -77);
                            SourceRectangle = new Rectangle(0, 63, 1, 30);
                            break;
                    }
                    break;
            }
            // Runs for every pair, matched or not, so in the unmatched case it scales whatever the
            // caller passed in. DrawOrigin and the returned rectangle are not scaled. Worked
            // example, if the multiplier were a scalar 1.5: NS XTop's text offset (98, -11) would
            // come back as (147, -16.5).
            LocationForText *= Galvovio.ScreenRatioUpwardsMultiplier;

            // The rectangle is the return value; the other three results reach the caller through
            // the ref and out parameters.
            return SourceRectangle;
        }
    }
}
