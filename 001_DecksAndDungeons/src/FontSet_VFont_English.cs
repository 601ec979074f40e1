/*
 * Builds the glyph table for one font. CreateFontSet creates one SpringFontCharacter for each
 * supported character code and adds it to a dictionary that the caller supplies, keyed by
 * character. The constructor separately records a texture file name, a character set and a code
 * range in members it inherits. Every entry gets an XNA Rectangle 129 pixels tall and the same
 * four trailing constructor values. The rectangles sit in nine rows whose tops are 137 pixels
 * apart, each row starting at x = 8. Constructing the object fills no dictionary, so a caller must
 * create one and call CreateFontSet on it.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It declares
    /// no fields of its own: CharacterSet, TextureFileName, startIndex and endIndex are not
    /// declared here and come from FontBase or a base above it. Its whole behaviour is the override
    /// that fills the table and the constructor that sets those four members.
    /// </summary>
    class FontSet_VFont_English : FontBase
    {


        /// <summary>
        /// Adds 134 entries in this order: codes 32 to 127 without a gap, then 162 to 165, then
        /// 402, 1547 and 3647, then 8352 to 8382 without a gap. Each entry goes in through
        /// Dictionary.Add, which throws ArgumentException when the key is already present. A
        /// dictionary that already holds any of these characters, or a second call on the same
        /// dictionary, therefore stops at the first clash, and the entries added before it stay in
        /// place. A null argument fails at the first Add with a NullReferenceException. Nothing is
        /// returned; the filled dictionary is the only result.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
  	// Start Gen
            // 32) 32    Hex(20)    Space   8-41
            SpringFontCharacter spacefont = new SpringFontCharacter((char)32, new Rectangle(8, 8, 32, 129),
                1, 2, 32 - 22, 0);
            // The key is read back from the new object's Character property rather than from the
            // literal 32, so each key is whatever that property reports for the code passed in.
            // The fifth argument 32 - 22 evaluates to 10, the same value most entries pass as a
            // literal, so space ends up with 1, 2, 10, 0 like every other entry. Its Rectangle(x
            // 8, y 8, width 32, height 129) covers x 8..39 and y 8..136.
            FontDictionary.Add(spacefont.Character, spacefont);
            // 33) 33    Hex(21)    !   48-62
            SpringFontCharacter exclaimfont = new SpringFontCharacter((char)33, new Rectangle(48, 8, 13, 129),
                1, 2, 14 - 4, 0);
            // 14 - 4 is also 10, so the expression changes nothing compared with the literal used
            // elsewhere. The rectangle starts at x 48: space ends at 8 + 32 = 40, and 40 plus an
            // 8-pixel gap gives 48. With width 13 it covers x 48..60.
            FontDictionary.Add(exclaimfont.Character, exclaimfont);
            // 34) 34    Hex(22)    "  69-101
            SpringFontCharacter doublequotefont = new SpringFontCharacter((char)34, new Rectangle(69, 8, 31, 129),
                1, 2, 10, 0);
            // Positions within a row follow from the entry before: the previous x plus the
            // previous width plus 8. Here that is 48 + 13 + 8 = 69. Changing one width therefore
            // means shifting the x of every later entry in the same row.
            FontDictionary.Add(doublequotefont.Character, doublequotefont);
            // 35) 35    Hex(23)    #     108-16
            SpringFontCharacter numbersignfont = new SpringFontCharacter((char)35, new Rectangle(108, 8, 63, 129),
                1, 2, 10, 0);
            // Widths differ from glyph to glyph, so no x can be worked out from the code alone;
            // each is a literal. To insert a glyph mid-row, shift every later x in that row by the
            // new width plus the 8-pixel gap.
            FontDictionary.Add(numbersignfont.Character, numbersignfont);
            // 36) 36    Hex(24)    $    179-228
            SpringFontCharacter dollarsignfont = new SpringFontCharacter((char)36, new Rectangle(179, 8, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(dollarsignfont.Character, dollarsignfont);
            // 37) 37    Hex(25)    %    237-328
            SpringFontCharacter percentfont = new SpringFontCharacter((char)37, new Rectangle(237, 8, 92, 129),
                1, 2, 10, 0);
            // At 92 pixels this is the widest rectangle in the first row, spanning x 237..328.
            FontDictionary.Add(percentfont.Character, percentfont);
            // 38) 38    Hex(26)    &    337-406
            SpringFontCharacter andfont = new SpringFontCharacter((char)38, new Rectangle(337, 8, 70, 129),
                1, 2, 10, 0);
            FontDictionary.Add(andfont.Character, andfont);
            // 39) 39    Hex(27)    '    415-427
            SpringFontCharacter apostrophefont = new SpringFontCharacter((char)39, new Rectangle(415, 8, 13, 129),
                1, 2, 14 - 4, 0);
            // Like the exclamation mark, this entry writes its fifth argument as 14 - 4, which
            // evaluates to 10, the same value as its neighbours.
            FontDictionary.Add(apostrophefont.Character, apostrophefont);
            // 40) 40    Hex(28)    (    436-466
            SpringFontCharacter leftparenthesisfont = new SpringFontCharacter((char)40, new Rectangle(436, 8, 31, 129),
                1, 2, 10, 0);
            FontDictionary.Add(leftparenthesisfont.Character, leftparenthesisfont);
            // 41) 41    Hex(29)    )    475-505
            SpringFontCharacter rightparenthesisfont = new SpringFontCharacter((char)41, new Rectangle(475, 8, 31, 129),
                1, 2, 10, 0);
            FontDictionary.Add(rightparenthesisfont.Character, rightparenthesisfont);
            // 42) 42    Hex(2A)    *   514-561
            SpringFontCharacter asteriskfont = new SpringFontCharacter((char)42, new Rectangle(514, 8, 48, 129),
                1, 2, 10, 0);
            FontDictionary.Add(asteriskfont.Character, asteriskfont);
            // 43) 43    Hex(2B)    +   570-631
            SpringFontCharacter plusfont = new SpringFontCharacter((char)43, new Rectangle(570, 8, 62, 129),
                1, 2, 10, 0);
            FontDictionary.Add(plusfont.Character, plusfont);
            // 44) 44    Hex(2C)    ,   640-662
            SpringFontCharacter commafont = new SpringFontCharacter((char)44, new Rectangle(640, 8, 23, 129),
                1, 2, 10, 0);
            // Width 23 spans x 640..662. The next entry starts at 640 + 23 + 8 = 671.
            FontDictionary.Add(commafont.Character, commafont);
            // 45) 45    Hex(2D)    -     671-702
            SpringFontCharacter hyphenfont = new SpringFontCharacter((char)45, new Rectangle(671, 8, 32, 129),
                1, 2, 10, 0);
            FontDictionary.Add(hyphenfont.Character, hyphenfont);
            // 46) 46    Hex(2E)    .   711-724
            SpringFontCharacter fullstopfont = new SpringFontCharacter((char)46, new Rectangle(711, 8, 14, 129),
                1, 2, 10, 0);
            FontDictionary.Add(fullstopfont.Character, fullstopfont);
            // 47) 47    Hex(2F)    /    733-776
            SpringFontCharacter forwardslashfont = new SpringFontCharacter((char)47, new Rectangle(733, 8, 44, 129),
                1, 2, 10, 0);
            // The last entry of the first row. Its rectangle ends at x 733 + 44 = 777, and the
            // next code starts a new row at x 8.
            FontDictionary.Add(forwardslashfont.Character, forwardslashfont);
            // 48) 48    Hex(30)    0    8-58
            SpringFontCharacter zerofont = new SpringFontCharacter((char)48, new Rectangle(8, 145, 51, 129),
                1, 2, 10, 0);
            // Second row: y = 8 + 137 = 145 and x resets to 8. Rows are 137 apart, which is the
            // height of 129 plus an 8-pixel gap, so vertically adjacent rectangles never overlap.
            // Changing the height of 129 would require moving every row's y value.
            FontDictionary.Add(zerofont.Character, zerofont);
            // 49) 49    Hex(31)    1    67-107
            SpringFontCharacter onefont = new SpringFontCharacter((char)49, new Rectangle(67, 145, 41, 129),
                1, 2, 10, 0);
            FontDictionary.Add(onefont.Character, onefont);
            // 50) 50    Hex(32)    2    116-165
            SpringFontCharacter twofont = new SpringFontCharacter((char)50, new Rectangle(116, 145, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(twofont.Character, twofont);
            // 51) 51    Hex(33)    3    174-222
            SpringFontCharacter threefont = new SpringFontCharacter((char)51, new Rectangle(174, 145, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(threefont.Character, threefont);
            // 52) 52    Hex(34)    4    231-285
            SpringFontCharacter fourfont = new SpringFontCharacter((char)52, new Rectangle(231, 145, 55, 129),
                1, 2, 10, 0);
            // Worked span: x 231 plus width 55 gives x 231..285, and y 145 plus height 129 gives y
            // 145..273.
            FontDictionary.Add(fourfont.Character, fourfont);
            // 53) 53    Hex(35)    5    294-341
            SpringFontCharacter fivefont = new SpringFontCharacter((char)53, new Rectangle(294, 145, 48, 129),
                1, 2, 10, 0);
            FontDictionary.Add(fivefont.Character, fivefont);
            // 54) 54    Hex(36)    6    350-401
            SpringFontCharacter sixfont = new SpringFontCharacter((char)54, new Rectangle(350, 145, 52, 129),
                1, 2, 10, 0);
            FontDictionary.Add(sixfont.Character, sixfont);
            // 55) 55    Hex(37)    7    410-460
            SpringFontCharacter sevenfont = new SpringFontCharacter((char)55, new Rectangle(410, 145, 51, 129),
                1, 2, 10, 0);
            FontDictionary.Add(sevenfont.Character, sevenfont);
            // 56) 56    Hex(38)    8    469-520
            SpringFontCharacter eightfont = new SpringFontCharacter((char)56, new Rectangle(469, 145, 52, 129),
                1, 2, 10, 0);
            FontDictionary.Add(eightfont.Character, eightfont);
            // 57) 57    Hex(39)    9    529-581
            SpringFontCharacter ninefont = new SpringFontCharacter((char)57, new Rectangle(529, 145, 53, 129),
                1, 2, 10, 0);
            FontDictionary.Add(ninefont.Character, ninefont);
            // 58) 58    Hex(3A)    :    590-603
            SpringFontCharacter colonfont = new SpringFontCharacter((char)58, new Rectangle(590, 145, 14, 129),
                1, 2, 10, 0);
            // Width 14 makes this one of the narrowest rectangles in the second row, alongside the
            // 23-pixel semicolon.
            FontDictionary.Add(colonfont.Character, colonfont);
            // 59) 59    Hex(3B)    ;   612-634
            SpringFontCharacter semicolonfont = new SpringFontCharacter((char)59, new Rectangle(612, 145, 23, 129),
                1, 2, 10, 0);
            FontDictionary.Add(semicolonfont.Character, semicolonfont);
            // 60) 60    Hex(3C)    <    643-699
            SpringFontCharacter lessthanfont = new SpringFontCharacter((char)60, new Rectangle(643, 145, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lessthanfont.Character, lessthanfont);
            // 61) 61    Hex(3D)    =    708-765
            SpringFontCharacter equalfont = new SpringFontCharacter((char)61, new Rectangle(708, 145, 58, 129),
                1, 2, 10, 0);
            FontDictionary.Add(equalfont.Character, equalfont);
            // 62) 62    Hex(3E)    >    774-831
            SpringFontCharacter greaterthanfont = new SpringFontCharacter((char)62, new Rectangle(774, 145, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(greaterthanfont.Character, greaterthanfont);
            // 63) 63    Hex(3F)    ?    839-881
            SpringFontCharacter questionmarkfont = new SpringFontCharacter((char)63, new Rectangle(839, 145, 42, 129),
                1, 2, 10, 0);
            // The second row ends here at x 839 + 42 = 881, before the next code drops to the
            // third row.
            FontDictionary.Add(questionmarkfont.Character, questionmarkfont);
            // 64) 64    Hex(40)    @    8-92
            SpringFontCharacter atfont = new SpringFontCharacter((char)64, new Rectangle(8, 282, 83, 129),
                1, 2, 10, 0);
            // Third row: y = 145 + 137 = 282. At width 83 this is the widest rectangle in the row,
            // spanning x 8..90.
            FontDictionary.Add(atfont.Character, atfont);
            // 65) 65    Hex(41)    A    99-166
            SpringFontCharacter capafont = new SpringFontCharacter((char)65, new Rectangle(99, 282, 66, 129),
                1, 2, 10, 0);
            // Worked span: x 99..164 (99 + 66 - 1) and y 282..410 (282 + 129 - 1). The start 99 is
            // the previous right edge 91 plus the gap of 8.
            FontDictionary.Add(capafont.Character, capafont);
            // 66) 66    Hex(42)    B   173-230
            SpringFontCharacter capbfont = new SpringFontCharacter((char)66, new Rectangle(173, 282, 56, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capbfont.Character, capbfont);
            // 67) 67    Hex(43)    C   237-298
            SpringFontCharacter capcfont = new SpringFontCharacter((char)67, new Rectangle(237, 282, 60, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capcfont.Character, capcfont);
            // 68) 68    Hex(44)    D   305-368
            SpringFontCharacter capdfont = new SpringFontCharacter((char)68, new Rectangle(305, 282, 62, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capdfont.Character, capdfont);
            // 69) 69    Hex(45)    E   375-425
            SpringFontCharacter capefont = new SpringFontCharacter((char)69, new Rectangle(375, 282, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capefont.Character, capefont);
            // 70) 70    Hex(46)    F    432-481
            SpringFontCharacter capffont = new SpringFontCharacter((char)70, new Rectangle(432, 282, 48, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capffont.Character, capffont);
            // 71) 71    Hex(47)    G    488-553
            SpringFontCharacter capgfont = new SpringFontCharacter((char)71, new Rectangle(488, 282, 65, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capgfont.Character, capgfont);
            // 72) 72    Hex(48)    H    561-619
            SpringFontCharacter caphfont = new SpringFontCharacter((char)72, new Rectangle(561, 282, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(caphfont.Character, caphfont);
            // 73) 73    Hex(49)    I    626-657
            SpringFontCharacter capifont = new SpringFontCharacter((char)73, new Rectangle(626, 282, 30, 129),
                1, 2, 10, 0);
            // At width 30 this is the narrowest capital letter, spanning x 626..655. The next
            // entry starts at 626 + 30 + 8 = 664.
            FontDictionary.Add(capifont.Character, capifont);
            // 74) 74    Hex(4A)    J    664-701
            SpringFontCharacter capjfont = new SpringFontCharacter((char)74, new Rectangle(664, 282, 36, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capjfont.Character, capjfont);
            // 75) 75    Hex(4B)    K    708-767
            SpringFontCharacter capkfont = new SpringFontCharacter((char)75, new Rectangle(708, 282, 58, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capkfont.Character, capkfont);
            // 76) 76    Hex(4C)    L    774-823
            SpringFontCharacter caplfont = new SpringFontCharacter((char)76, new Rectangle(774, 282, 48, 129),
                1, 2, 10, 0);
            FontDictionary.Add(caplfont.Character, caplfont);
            // 77) 77    Hex(4D)    M    830-897
            SpringFontCharacter capmfont = new SpringFontCharacter((char)77, new Rectangle(830, 282, 66, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capmfont.Character, capmfont);
            // 78) 78    Hex(4E)    N    904-961
            SpringFontCharacter capnfont = new SpringFontCharacter((char)78, new Rectangle(904, 282, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capnfont.Character, capnfont);
            // 79) 79    Hex(4F)    O    969-1037
            SpringFontCharacter capofont = new SpringFontCharacter((char)79, new Rectangle(969, 282, 67, 129),
                1, 2, 10, 0);
            // Ends the third row at x 969 + 67 = 1036, further right than either row above.
            FontDictionary.Add(capofont.Character, capofont);
            // 80) 80    Hex(50)    P    8-58
            SpringFontCharacter cappfont = new SpringFontCharacter((char)80, new Rectangle(8, 419, 49, 129),
                1, 2, 10, 0);
            // Fourth row: y = 282 + 137 = 419, and x returns to 8 for the remaining capitals.
            FontDictionary.Add(cappfont.Character, cappfont);
            // 81) 81    Hex(51)    Q    65-135
            SpringFontCharacter capqfont = new SpringFontCharacter((char)81, new Rectangle(65, 419, 69, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capqfont.Character, capqfont);
            // 82) 82    Hex(52)    R    142-203
            SpringFontCharacter caprfont = new SpringFontCharacter((char)82, new Rectangle(142, 419, 61, 129),
                1, 2, 10, 0);
            FontDictionary.Add(caprfont.Character, caprfont);
            // 83) 83    Hex(53)    S    211-268
            SpringFontCharacter capsfont = new SpringFontCharacter((char)83, new Rectangle(211, 419, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capsfont.Character, capsfont);
            // 84) 84    Hex(54)    T    276-338
            SpringFontCharacter captfont = new SpringFontCharacter((char)84, new Rectangle(276, 419, 62, 129),
                1, 2, 10, 0);
            FontDictionary.Add(captfont.Character, captfont);
            // 85) 85    Hex(55)    U    346-403
            SpringFontCharacter capufont = new SpringFontCharacter((char)85, new Rectangle(346, 419, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capufont.Character, capufont);
            // 86) 86    Hex(56)    V    411-477
            SpringFontCharacter capvfont = new SpringFontCharacter((char)86, new Rectangle(411, 419, 66, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capvfont.Character, capvfont);
            // 87) 87    Hex(57)    W  485-575
            SpringFontCharacter capwfont = new SpringFontCharacter((char)87, new Rectangle(485, 419, 90, 129),
                1, 2, 10, 0);
            // Width 90 makes this the widest entry in the fourth row, spanning x 485..574.
            FontDictionary.Add(capwfont.Character, capwfont);
            // 88) 88    Hex(58)    X   583-646
            SpringFontCharacter capxfont = new SpringFontCharacter((char)88, new Rectangle(583, 419, 63, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capxfont.Character, capxfont);
            // 89) 89    Hex(59)    Y   654-716
            SpringFontCharacter capyfont = new SpringFontCharacter((char)89, new Rectangle(654, 419, 62, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capyfont.Character, capyfont);
            // 90) 90    Hex(5A)    Z    724-781
            SpringFontCharacter capzfont = new SpringFontCharacter((char)90, new Rectangle(724, 419, 57, 129),
                1, 2, 10, 0);
            FontDictionary.Add(capzfont.Character, capzfont);
            // 91) 91    Hex(5B)    [    789-817
            SpringFontCharacter leftbracketfont = new SpringFontCharacter((char)91, new Rectangle(789, 419, 28, 129),
                1, 2, 10, 0);
            // The three bracket-like entries here are narrow: 28, 45 and 27 pixels wide.
            FontDictionary.Add(leftbracketfont.Character, leftbracketfont);
            // 92) 92    Hex(5C)    \    825-869
            SpringFontCharacter backslashfont = new SpringFontCharacter((char)92, new Rectangle(825, 419, 45, 129),
                1, 2, 10, 0);
            FontDictionary.Add(backslashfont.Character, backslashfont);
            // 93) 93    Hex(5D)    ]    878-904
            SpringFontCharacter rightbracketfont = new SpringFontCharacter((char)93, new Rectangle(878, 419, 27, 129),
                1, 2, 10, 0);
            FontDictionary.Add(rightbracketfont.Character, rightbracketfont);
            // 94) 94    Hex(5E)    ^    913-976
            SpringFontCharacter carrotfont = new SpringFontCharacter((char)94, new Rectangle(913, 419, 64, 129),
                1, 2, 10, 0);
            FontDictionary.Add(carrotfont.Character, carrotfont);
            // 95) 95    Hex(5F)    _    985-1048
            SpringFontCharacter underscorefont = new SpringFontCharacter((char)95, new Rectangle(985, 419, 64, 129),
                1, 2, 10, 0);
            // Ends the fourth row at x 985 + 64 = 1049.
            FontDictionary.Add(underscorefont.Character, underscorefont);
            // 96) 96    Hex(60)    `    8-30
            SpringFontCharacter gravefont = new SpringFontCharacter((char)96, new Rectangle(8, 556, 23, 129),
                1, 2, 10, 0);
            // Fifth row: y = 419 + 137 = 556. This first entry is 23 wide and spans x 8..30.
            FontDictionary.Add(gravefont.Character, gravefont);
            // 97) 97    Hex(61)    a    39-85
            SpringFontCharacter lowerafont = new SpringFontCharacter((char)97, new Rectangle(39, 556, 47, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerafont.Character, lowerafont);
            // 98) 98    Hex(62)    b    94-142
            SpringFontCharacter lowerbfont = new SpringFontCharacter((char)98, new Rectangle(94, 556, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerbfont.Character, lowerbfont);
            // 99) 99    Hex(63)    c    151-195
            SpringFontCharacter lowercfont = new SpringFontCharacter((char)99, new Rectangle(151, 556, 45, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowercfont.Character, lowercfont);
            // 100) 100    Hex(64)   d    204-251
            SpringFontCharacter lowerdfont = new SpringFontCharacter((char)100, new Rectangle(204, 556, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerdfont.Character, lowerdfont);
            // 101) 101    Hex(65)    e    261-310
            SpringFontCharacter lowerefont = new SpringFontCharacter((char)101, new Rectangle(261, 556, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerefont.Character, lowerefont);
            // 102) 102    Hex(66)    f    319-355
            SpringFontCharacter lowerffont = new SpringFontCharacter((char)102, new Rectangle(319, 556, 37, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerffont.Character, lowerffont);
            // 103) 103    Hex(67)    g    364-413
            SpringFontCharacter lowergfont = new SpringFontCharacter((char)103, new Rectangle(364, 556, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowergfont.Character, lowergfont);
            // 104) 104    Hex(68)    h    421-467
            SpringFontCharacter lowerhfont = new SpringFontCharacter((char)104, new Rectangle(421, 556, 46, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerhfont.Character, lowerhfont);
            // 105) 105    Hex(69)    i    475-488
            SpringFontCharacter loweriafont = new SpringFontCharacter((char)105, new Rectangle(475, 556, 13, 129),
                1, 2, 10, 0);
            // Width 13 spans x 475..487. The next entry begins at 475 + 13 + 8 = 496.
            FontDictionary.Add(loweriafont.Character, loweriafont);
            // 106) 106    Hex(6A)    j    496-527
            SpringFontCharacter lowerjfont = new SpringFontCharacter((char)106, new Rectangle(496, 556, 31, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerjfont.Character, lowerjfont);
            // 107) 107    Hex(6B)    k    535-585
            SpringFontCharacter lowerkfont = new SpringFontCharacter((char)107, new Rectangle(535, 556, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerkfont.Character, lowerkfont);
            // 108) 108    Hex(6C)    l    593-605
            SpringFontCharacter lowerlfont = new SpringFontCharacter((char)108, new Rectangle(593, 556, 12, 129),
                1, 2, 10, 0);
            // Width 12 is the narrowest rectangle in the fifth row.
            FontDictionary.Add(lowerlfont.Character, lowerlfont);
            // 109) 109    Hex(6D)    m    613-692
            SpringFontCharacter lowermfont = new SpringFontCharacter((char)109, new Rectangle(613, 556, 79, 129),
                1, 2, 10, 0);
            // At width 79 this is the widest lowercase rectangle, spanning x 613..691.
            FontDictionary.Add(lowermfont.Character, lowermfont);
            // 110) 110    Hex(6E)    n    700-746
            SpringFontCharacter lowernfont = new SpringFontCharacter((char)110, new Rectangle(700, 556, 46, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowernfont.Character, lowernfont);
            // 111) 111    Hex(6F)    o    754-805
            SpringFontCharacter loweroperiodfont = new SpringFontCharacter((char)111, new Rectangle(754, 556, 51, 129),
                1, 2, 10, 0);
            // The fifth row ends here at x 754 + 51 = 805, so it is shorter than the rows above.
            FontDictionary.Add(loweroperiodfont.Character, loweroperiodfont);
            // 112) 112    Hex(70)    p    8-56
            SpringFontCharacter lowerpfont = new SpringFontCharacter((char)112, new Rectangle(8, 693, 49, 129),
                1, 2, 10, 0);
            // Sixth row: y = 556 + 137 = 693, holding the rest of the lowercase letters and the
            // remaining codes up to 127.
            FontDictionary.Add(lowerpfont.Character, lowerpfont);
            // 113) 113    Hex(71)    q    65-112
            SpringFontCharacter lowerqfont = new SpringFontCharacter((char)113, new Rectangle(65, 693, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerqfont.Character, lowerqfont);
            // 114) 114    Hex(72)    r    122-157
            SpringFontCharacter lowerrfont = new SpringFontCharacter((char)114, new Rectangle(122, 693, 35, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerrfont.Character, lowerrfont);
            // 115) 115    Hex(73)    s    165-209
            SpringFontCharacter lowersfont = new SpringFontCharacter((char)115, new Rectangle(165, 693, 44, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowersfont.Character, lowersfont);
            // 116) 116    Hex(74)    t    217-253
            SpringFontCharacter lowertfont = new SpringFontCharacter((char)116, new Rectangle(217, 693, 36, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowertfont.Character, lowertfont);
            // 117) 117    Hex(75)    u    261-308
            SpringFontCharacter loweruperiodfont = new SpringFontCharacter((char)117, new Rectangle(261, 693, 47, 129),
                1, 2, 10, 0);
            FontDictionary.Add(loweruperiodfont.Character, loweruperiodfont);
            // 118) 118    Hex(76)    v  316-370
            SpringFontCharacter lowervfont = new SpringFontCharacter((char)118, new Rectangle(316, 693, 54, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowervfont.Character, lowervfont);
            // 119) 119    Hex(77)    w   378-451
            SpringFontCharacter lowerwfont = new SpringFontCharacter((char)119, new Rectangle(378, 693, 74, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerwfont.Character, lowerwfont);
            // 120) 120    Hex(78)    x   460-513
            SpringFontCharacter lowerxfont = new SpringFontCharacter((char)120, new Rectangle(460, 693, 54, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerxfont.Character, lowerxfont);
            // 121) 121    Hex(79)    y   522-576
            SpringFontCharacter loweryfont = new SpringFontCharacter((char)121, new Rectangle(522, 693, 54, 129),
                1, 2, 10, 0);
            FontDictionary.Add(loweryfont.Character, loweryfont);
            // 122) 122    Hex(7A)    z    584-630
            SpringFontCharacter lowerzfont = new SpringFontCharacter((char)122, new Rectangle(584, 693, 46, 129),
                1, 2, 10, 0);
            FontDictionary.Add(lowerzfont.Character, lowerzfont);
            // 123) 123    Hex(7B)    {    638-684
            SpringFontCharacter leftbracetfont = new SpringFontCharacter((char)123, new Rectangle(638, 693, 47, 129),
                1, 2, 10, 0);
            FontDictionary.Add(leftbracetfont.Character, leftbracetfont);
            // 124) 124    Hex(7C)    |    693-703
            SpringFontCharacter pipefont = new SpringFontCharacter((char)124, new Rectangle(693, 693, 11, 129),
                1, 2, 10, 0);
            // Width 11 is the narrowest rectangle in the whole table, spanning x 693..703.
            FontDictionary.Add(pipefont.Character, pipefont);
            // 125) 125    Hex(7D)    }    712-758
            SpringFontCharacter rightbracetfont = new SpringFontCharacter((char)125, new Rectangle(712, 693, 47, 129),
                1, 2, 10, 0);
            FontDictionary.Add(rightbracetfont.Character, rightbracetfont);
            // 126) 126    Hex(7E)    ~    767-831
            SpringFontCharacter tildefont = new SpringFontCharacter((char)126, new Rectangle(767, 693, 64, 129),
                1, 2, 10, 0);
            FontDictionary.Add(tildefont.Character, tildefont);
            // 127) 127    Hex(7F)     839-870
            SpringFontCharacter f127font = new SpringFontCharacter((char)127, new Rectangle(839, 693, 32, 129),
                1, 2, 10, 0);
            // Code 127 gets a rectangle like any other entry and ends the sixth row at x 839 + 32
            // = 871. After it the codes jump to 162, so 128 through 161 get no entry, even though
            // they lie between the startIndex and endIndex set in the constructor.
            FontDictionary.Add(f127font.Character, f127font);
            // 162) 162    Hex(A2)    ¢   8-54
            SpringFontCharacter centfont = new SpringFontCharacter((char)162, new Rectangle(8, 830, 47, 129),
                1, 2, 10, 0);
            // Seventh row: y = 693 + 137 = 830. Codes 162 to 165 follow in order, the last run
            // below 256.
            FontDictionary.Add(centfont.Character, centfont);
            // 163) 163    Hex(A3)    £    63-112
            SpringFontCharacter poundfont = new SpringFontCharacter((char)163, new Rectangle(63, 830, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(poundfont.Character, poundfont);
            // 164) 164    Hex(A4)    ¤    121-171
            SpringFontCharacter c164font = new SpringFontCharacter((char)164, new Rectangle(121, 830, 51, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c164font.Character, c164font);
            // 165) 165    Hex(A5)    ¥    180-233
            SpringFontCharacter c165font = new SpringFontCharacter((char)165, new Rectangle(180, 830, 54, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c165font.Character, c165font);
            // 402) 402    Hex(192)    ƒ   242-306
            SpringFontCharacter c402font = new SpringFontCharacter((char)402, new Rectangle(242, 830, 65, 129),
                1, 2, 10, 0);
            // The int-to-char casts keep every value unchanged, because all the codes in this
            // table are below 65536. This entry and the next two stand alone, with no neighbouring
            // codes present.
            FontDictionary.Add(c402font.Character, c402font);
            // 1547) 1547    Hex(60B)    ؋   315-363
            SpringFontCharacter c1547font = new SpringFontCharacter((char)1547, new Rectangle(315, 830, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c1547font.Character, c1547font);
            // 3647) 3647    Hex(E3F)    ฿    371-426
            SpringFontCharacter c3647font = new SpringFontCharacter((char)3647, new Rectangle(371, 830, 56, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c3647font.Character, c3647font);
            // 8352) 8352    Hex(20A0)    ₠    435-487
            SpringFontCharacter c8352font = new SpringFontCharacter((char)8352, new Rectangle(435, 830, 53, 129),
                1, 2, 10, 0);
            // Starts a run of 31 consecutive codes, 8352 through 8382, that fills the rest of this
            // row and the last two rows.
            FontDictionary.Add(c8352font.Character, c8352font);
            // 8353) 8353    Hex(20A1)    ₡    496-558
            SpringFontCharacter c8353font = new SpringFontCharacter((char)8353, new Rectangle(496, 830, 63, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8353font.Character, c8353font);
            // 8354) 8354    Hex(20A2)    ₢   567-626
            SpringFontCharacter c8354font = new SpringFontCharacter((char)8354, new Rectangle(567, 830, 60, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8354font.Character, c8354font);
            // 8355) 8355    Hex(20A3)    ₣    635-687
            SpringFontCharacter c8355font = new SpringFontCharacter((char)8355, new Rectangle(635, 830, 53, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8355font.Character, c8355font);
            // 8356) 8356    Hex(20A4)    ₤    696-745
            SpringFontCharacter c8356font = new SpringFontCharacter((char)8356, new Rectangle(696, 830, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8356font.Character, c8356font);
            // 8357) 8357    Hex(20A5)    ₥   754-832
            SpringFontCharacter c8357font = new SpringFontCharacter((char)8357, new Rectangle(754, 830, 79, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8357font.Character, c8357font);
            // 8358) 8358    Hex(20A6)    ₦    841-910
            SpringFontCharacter c8358font = new SpringFontCharacter((char)8358, new Rectangle(841, 830, 70, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8358font.Character, c8358font);
            // 8359) 8359    Hex(20A7)    ₧   919-1017
            SpringFontCharacter c8359font = new SpringFontCharacter((char)8359, new Rectangle(919, 830, 99, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8359font.Character, c8359font);
            // 8360) 8360    Hex(20A8)    ₨   1026-1127
            SpringFontCharacter c8360font = new SpringFontCharacter((char)8360, new Rectangle(1026, 830, 102, 129),
                1, 2, 10, 0);
            // At width 102 this is the widest rectangle in the table, spanning x 1026..1127.
            FontDictionary.Add(c8360font.Character, c8360font);
            // 8361) 8361    Hex(20A9)    ₩  1136-1225
            SpringFontCharacter c8361font = new SpringFontCharacter((char)8361, new Rectangle(1136, 830, 90, 129),
                1, 2, 10, 0);
            // Ends the seventh row at x 1136 + 90 = 1226, the furthest right edge of any entry.
            FontDictionary.Add(c8361font.Character, c8361font);
            // 8362) 8362    Hex(20AA)    ₪    8-76
            SpringFontCharacter c8362font = new SpringFontCharacter((char)8362, new Rectangle(8, 967, 69, 129),
                1, 2, 10, 0);
            // Eighth row: y = 830 + 137 = 967, and x returns to 8.
            FontDictionary.Add(c8362font.Character, c8362font);
            // 8363) 8363    Hex(20AB)    ₫    85-142
            SpringFontCharacter c8363font = new SpringFontCharacter((char)8363, new Rectangle(85, 967, 58, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8363font.Character, c8363font);
            // 8364) 8364    Hex(20AC)    €   151-210
            SpringFontCharacter c8364font = new SpringFontCharacter((char)8364, new Rectangle(151, 967, 60, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8364font.Character, c8364font);
            // 8365) 8365    Hex(20AD)    ₭    219-283
            SpringFontCharacter c8365font = new SpringFontCharacter((char)8365, new Rectangle(219, 967, 65, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8365font.Character, c8365font);
            // 8366) 8366    Hex(20AE)    ₮    292-353
            SpringFontCharacter c8366font = new SpringFontCharacter((char)8366, new Rectangle(292, 967, 62, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8366font.Character, c8366font);
            // 8367) 8367    Hex(20AF)    ₯    362-457
            SpringFontCharacter c8367font = new SpringFontCharacter((char)8367, new Rectangle(362, 967, 96, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8367font.Character, c8367font);
            // 8368) 8368    Hex(20B0)    ₰   466-515
            SpringFontCharacter c8368font = new SpringFontCharacter((char)8368, new Rectangle(466, 967, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8368font.Character, c8368font);
            // 8369) 8369    Hex(20B1)    ₱    524-581
            SpringFontCharacter c8369font = new SpringFontCharacter((char)8369, new Rectangle(524, 967, 58, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8369font.Character, c8369font);
            // 8370) 8370    Hex(20B2)    ₲    590-654
            SpringFontCharacter c8370font = new SpringFontCharacter((char)8370, new Rectangle(590, 967, 65, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8370font.Character, c8370font);
            // 8371) 8371    Hex(20B3)    ₳    663-728
            SpringFontCharacter c8371font = new SpringFontCharacter((char)8371, new Rectangle(663, 967, 66, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8371font.Character, c8371font);
            // 8372) 8372    Hex(20B4)    ₴    737-800
            SpringFontCharacter c8372font = new SpringFontCharacter((char)8372, new Rectangle(737, 967, 64, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8372font.Character, c8372font);
            // 8373) 8373    Hex(20B5)    ₵    809-868
            SpringFontCharacter c8373font = new SpringFontCharacter((char)8373, new Rectangle(809, 967, 60, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8373font.Character, c8373font);
            // 8374) 8374    Hex(20B6)    ₶    877-925
            SpringFontCharacter c8374font = new SpringFontCharacter((char)8374, new Rectangle(877, 967, 49, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8374font.Character, c8374font);
            // 8375) 8375    Hex(20B7)    ₷    934-997
            SpringFontCharacter c8375font = new SpringFontCharacter((char)8375, new Rectangle(934, 967, 64, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8375font.Character, c8375font);
            // 8376) 8376    Hex(20B8)    ₸   1006-1067
            SpringFontCharacter c8376font = new SpringFontCharacter((char)8376, new Rectangle(1006, 967, 62, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8376font.Character, c8376font);
            // 8377) 8377    Hex(20B9)    ₹  1076-1125
            SpringFontCharacter c8377font = new SpringFontCharacter((char)8377, new Rectangle(1076, 967, 50, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8377font.Character, c8377font);
            // 8378) 8378    Hex(20BA)    ₺   1134-1187
            SpringFontCharacter c8378font = new SpringFontCharacter((char)8378, new Rectangle(1134, 967, 54, 129),
                1, 2, 10, 0);
            // Ends the eighth row at x 1134 + 54 = 1188.
            FontDictionary.Add(c8378font.Character, c8378font);
            // 8379) 8379    Hex(20BB)    ₻    8-69
            SpringFontCharacter c8379font = new SpringFontCharacter((char)8379, new Rectangle(8, 1104, 62, 129),
                1, 2, 10, 0);
            // Ninth and last row: y = 967 + 137 = 1104. Its bottom edge is 1104 + 129 = 1233, the
            // lowest of any rectangle. The row holds four entries, 8379 to 8382.
            FontDictionary.Add(c8379font.Character, c8379font);
            // 8380) 8380    Hex(20BC)    ₼  78-152
            SpringFontCharacter c8380font = new SpringFontCharacter((char)8380, new Rectangle(78, 1104, 75, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8380font.Character, c8380font);
            // 8381) 8381    Hex(20BD)    ₽  161-214
            SpringFontCharacter c8381font = new SpringFontCharacter((char)8381, new Rectangle(161, 1104, 54, 129),
                1, 2, 10, 0);
            FontDictionary.Add(c8381font.Character, c8381font);
            // 8382) 8382    Hex(20BE)    ₾    223-287
            SpringFontCharacter c8382font = new SpringFontCharacter((char)8382, new Rectangle(223, 1104, 65, 129),
                1, 2, 10, 0);
            // The final entry. Its code, 8382, is the largest in the table and equals the endIndex
            // the constructor assigns.
            FontDictionary.Add(c8382font.Character, c8382font);
  	// End Gen
        }


        /// <summary>
        /// Only assigns four inherited members and never calls CreateFontSet. Building the glyph
        /// table is a separate step that the caller must take with its own dictionary.
        /// </summary>
        public FontSet_VFont_English()
        {
            // A fixed value that CreateFontSet never reads. The table it builds includes codes
            // above 255 regardless of this setting.
            CharacterSet = CharSet.Latin;

            // A relative path with no file extension. This class stores the string only and loads
            // nothing itself.
            TextureFileName = "Fonts/Verdana_pg01";
            // Equals the lowest code that CreateFontSet adds, the space character.
            startIndex = 32;
            // Equals the highest code added. The codes between the two bounds are not all present:
            // for example 128 to 161 and 166 to 401 have no entry. A check against startIndex and
            // endIndex alone therefore does not guarantee that the dictionary holds a given
            // character.
            endIndex = 8382;
        }
   }
}
