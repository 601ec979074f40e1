/*
 * Supplies drawing data keyed by CharacterType. GetCharacterInfo returns a CharacterInfo built
 * from one or four Rectangle regions and caches it in a static array the first time each type is
 * asked for. GetSkin turns a base monster and a skin number into its skin member, and
 * GetThisTexture picks the AssetContainer texture for a type and skin number.
 * GetStringToCharacterType turns a name into a CharacterType. Every skin member GetSkin can return
 * has its own case in GetCharacterInfo, and the same skin number given to GetThisTexture yields
 * DungeonSheet. A skin number of 4 or more makes GetSkin throw, and GetThisTexture too unless the
 * type's value is 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.Characters
{
    /// <summary>
    /// Every member is static, so callers reach it through the class name and never need an
    /// instance. With no access modifier the class is internal to its assembly, which matches its
    /// internal methods. Its only state is the cache field below, which GetCharacterInfo fills.
    /// </summary>
    class CharacterData
    {
        /// <summary>
        /// Indexed by the integer value of a CharacterType. It stays null until the first
        /// GetCharacterInfo call, then holds FullCount slots that all start null. A slot is written
        /// only while it is still null, so the first CharacterInfo built for a type is the one
        /// every later call receives. Nothing in this class clears or replaces a slot.
        /// </summary>
        static CharacterInfo[] characterinfo;        

        /// <summary>
        /// Gets the entry in four steps: create the array if needed, redirect Barret to BarretNoArm
        /// when PStats.AxeIGC is false, build the slot through the switch if it is null, then
        /// return the slot. A type with no case below leaves its slot null, so null comes back and
        /// the switch runs again on every later call for that type. A value below 0, or of
        /// FullCount or more, makes the array index throw IndexOutOfRangeException.
        /// </summary>
        internal static CharacterInfo GetCharacterInfo(CharacterType charactertype)
        {
            // The array has one slot for each CharacterType below FullCount, so it grows with the
            // enum.
            if (characterinfo == null) characterinfo = new CharacterInfo[(int)CharacterType.FullCount];
            // The redirect comes before the cache check, so Barret and BarretNoArm each fill their
            // own slot and the result follows the current flag on every call. Example: with the
            // flag false, a Barret request builds and returns the BarretNoArm slot, 26 wide. Once
            // the flag is true, the next Barret request builds the Barret slot, 28 wide, and does
            // not reuse the other one.
            if (charactertype == CharacterType.Barret)
            {
                // The flag is read on every Barret request, not only when a slot is built.
                // DecksAndDungeons.PlayerDir and its PStats must therefore be non-null whenever
                // Barret is looked up, or the member access throws NullReferenceException.
                if (!DecksAndDungeons.PlayerDir.PStats.AxeIGC)
                {
                    // Only the local parameter changes. The cache index and the returned entry now
                    // belong to BarretNoArm, while the caller's own variable still holds Barret.
                    charactertype = CharacterType.BarretNoArm;
                }
            }
            // A filled slot is never rebuilt, so editing a rectangle below only affects types not
            // yet requested in the running process. Anything already cached keeps its old values
            // for the life of the process.
            if (characterinfo[(int)charactertype] == null)
            {
                // Every case stores one new CharacterInfo built from XNA Rectangle(x, y, width,
                // height) values. Each region therefore runs from (x, y) up to, but not including,
                // (x + width, y + height). A type with no matching case leaves the switch without
                // writing anything.
                switch (charactertype)
                {
                    case CharacterType.Hero:
                        // Hero is built with four rectangles, not one. Traced: (1091,1172) to
                        // (1123,1210); (1211,1025) to (1243,1063); (1091,1025) to (1120,1063);
                        // (1091,1064) to (1120,1102). The last two share x = 1091 and stack
                        // vertically, the lower one starting at 1064, one row past the upper one's
                        // end at 1063. GetThisTexture gives Hero the Interiors texture.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1091, 1172, 32, 38),
                            new Rectangle(1211, 1025, 32, 38), new Rectangle(1091, 1025, 29, 38),
                            new Rectangle(1091, 1064, 29, 38));
                        // Each case section ends in break because C# does not let control run from
                        // one non-empty case section into the next. Leaving a break out is a
                        // compile error, not a silent fall-through into the following character.
                        break;

                    ////////////////////////////////////////////////////////////////////////
                    /////////////////            Monsters            ///////////////////////
                    ////////////////////////////////////////////////////////////////////////
                    
                    case CharacterType.GreenEyeBall:
                        // From here on each monster uses the one-rectangle constructor.
                        // GreenEyeBall covers (0,52) to (16,69). GetThisTexture does not list it,
                        // so at skin 0 it gets the default SpriteSheet, as most base monsters in
                        // this block do. Both of its skins keep the 16x17 size.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(0, 52, 16, 17));
                        break;
                    case CharacterType.Vert:
                        // Vert, VertVariant, VertSkin1 and VertSkin2 are all 32x34. Swapping Vert
                        // for a variant or a skin therefore changes only the top-left corner, not
                        // the frame size. Vert itself ends at (152,610).
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(120, 576, 32, 34));
                        break;
                    case CharacterType.SeaBear:
                        // SeaBear is 32x37 and SeaBearVariant matches it. SeaBearSkin1 is 36x38
                        // and SeaBearSkin2 is 32x38, so a SeaBear passed through GetSkin gets an
                        // entry 4 pixels wider in skin 1 and one row taller in both skins.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(132, 672, 32, 37));
                        break;
                    case CharacterType.EarthBall:
                        // Several monsters share the top edge y = 644: EarthBall at x 313, Rawr at
                        // 409, JadeOak at 541, CzarMii at 665, ElfSapling at 765 and Hotspot at
                        // 861. EarthBall spans x 313 to 336. EarthBallSkin1 is one pixel wider at
                        // 24x27, while the variant and skin 2 keep 23x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(313, 644, 23, 27));
                        break;
                    case CharacterType.KinoHikigaeru:
                        // KinoHikigaeru, its variant and both skins are 30x36. The variant's
                        // corner (1797,0) sits on the top edge y = 0. So do those of
                        // BocBocVariant, MagicodVariant, ClawsterVariant, SeaBearVariant and
                        // FairymonVariant.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(264, 672, 30, 36));
                        break;
                    case CharacterType.Rockzilla:
                        // Rockzilla spans y 611 to 643, ending one row above the y = 644 edge used
                        // by EarthBall and others. RockzillaVariant and both Rockzilla skins keep
                        // the 27x32 size.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(252, 611, 27, 32));
                        break;
                    case CharacterType.Yamauba:
                        // Yamauba runs from (0,711) to (28,739). It and its two skins are 28x28,
                        // while YamaubaVariant further down is 28x29, one row taller.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(0, 711, 28, 28));
                        break;
                    case CharacterType.ThoughtBag:
                        // ThoughtBag has the same 27x32 size and the same top edge y = 611 as
                        // Rockzilla, 112 pixels further right (364 − 252). ThoughtBagVariant and
                        // both ThoughtBag skins keep 27x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(364, 611, 27, 32));
                        break;
                    case CharacterType.JadeOak:
                        // JadeOak covers (541,644) to (571,670). Its variant and both skins keep
                        // the 30x26 size, so only the corner differs between them.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(541, 644, 30, 26));
                        break;
                    case CharacterType.Xenon:
                        // Xenon runs from (118,710) to (141,734). XenonVariant, XenonSkin1 and
                        // XenonSkin2 are also 23x24.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(118, 710, 23, 24));
                        break;
                    case CharacterType.Anguloid:
                        // Four 34-row-tall monsters share the top edge y = 576: Vert at x 120,
                        // Anguloid at 252, Trico at 380 and Chomper at 512. All end at y 610, and
                        // the row that starts at y 611 (Rockzilla, ThoughtBag, MicroGigantor and
                        // others) begins one row past that. AnguloidSkin1 is one row taller at
                        // 31x35.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(252, 576, 31, 34));
                        break;
                    case CharacterType.Rawr:
                        // Rawr covers (409,644) to (441,671). RawrVariant at (1785,37) keeps 32x27
                        // and reaches x 1817, and both Rawr skins are 32x27 as well.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(409, 644, 32, 27));
                        break;
                    case CharacterType.ResidentEye:
                        // ResidentEye runs from (836,581) to (868,610), below Womper, which ends
                        // at y 580 in the same x = 836 column. ResidentEyeSkin1 is 32x32, three
                        // rows taller than the base, the variant and skin 2, which are all 32x29.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(836, 581, 32, 29));
                        break;
                    case CharacterType.GreenTerror:
                        // GreenTerror covers (0,543) to (14,556), and Destruktor starts at
                        // (0,557). The two stack in the x = 0 column, the lower one starting one
                        // row past the upper one's end. GreenTerrorSkin1 is 14x15, two rows
                        // taller, while skin 2 keeps 14x13.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(0, 543, 14, 13));
                        break;
                    case CharacterType.Destruktor:
                        // Destruktor runs from (0,557) to (10,571). DestruktorSkin1 is 10x15, one
                        // row taller, and DestruktorSkin2 keeps 10x14.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(0, 557, 10, 14));
                        break;
                    case CharacterType.Triclops:
                        // Triclops covers (281,546) to (313,575). TriclopsVariant and
                        // TriclopsSkin2 are a row shorter at 32x28, while TriclopsSkin1 keeps
                        // 32x29.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(281, 546, 32, 29));
                        break;
                    case CharacterType.BocBoc:
                        // BocBoc covers (361,441) to (382,475). Magicod starts at (361,476) in the
                        // same column, one row past BocBoc's end. BocBocSkin1 widens to 26x34,
                        // while the variant and skin 2 keep 21x34.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(361, 441, 21, 34));
                        break;
                    case CharacterType.Cacodemon:
                        // Cacodemon's top edge is 612, not the 611 that its neighbours on this row
                        // use, yet 612 + 31 = 643 gives the same bottom as Rockzilla's 611 + 32.
                        // BossCacodemon is a separate member with its own 96x81 entry below.
                        // GetSkin maps Cacodemon to its skins but never to BossCacodemon.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(608, 612, 31, 31));
                        break;
                    case CharacterType.MicroGigantor:
                        // MicroGigantor spans (476,611) to (508,643). MicroGigantorSkin1 is 32x33,
                        // one row taller, while the variant and skin 2 keep 32x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(476, 611, 32, 32));
                        break;
                    case CharacterType.HorrorMutant:
                        // HorrorMutant covers (797,518) to (815,546). HorrorMutantSkin1 is 18x31,
                        // three rows taller, while skin 2 keeps 18x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(797, 518, 18, 28));
                        break;
                    case CharacterType.Nuon:
                        // Nuon is 11 wide, running from x 699 to 710. NuonSkin1 is 11x29, six rows
                        // taller than this 11x23 frame, and NuonSkin2 keeps 11x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(699, 732, 11, 23));
                        break;
                    case CharacterType.OtakuHunter:
                        // OtakuHunter, its variant and both skins are all 32x32, so every one of
                        // them yields the same frame size.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(449, 443, 32, 32));
                        break;
                    case CharacterType.ToxicBlob:
                        // ToxicBlob covers (689,519) to (715,546). ToxicBlobSkin1 is 26x28, one
                        // row taller, while skin 2 keeps 26x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(689, 519, 26, 27));
                        break;
                    case CharacterType.Voxel:
                        // Voxel heads a column at x = 97 that continues with Lwo at y 481,
                        // Ricochet at 510 and Soylent at 541. From Lwo down, each frame starts one
                        // row past the previous one's end: 481 + 28 = 509 and 510 + 30 = 540, so a
                        // one-pixel gap separates them. Voxel's variant and skins stay 24x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(97, 412, 24, 28));
                        break;
                    case CharacterType.HeartBeater:
                        // HeartBeater spans (467,731) to (499,755). Its variant and both skins are
                        // also 32x24.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(467, 731, 32, 24));
                        break;
                    case CharacterType.Sharpee:
                        // Sharpee covers (496,672) to (521,701). SharpeeSkin1 is one pixel wider
                        // at 26x29, while the variant and skin 2 keep 25x29.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(496, 672, 25, 29));
                        break;
                    case CharacterType.Hotspot:
                        // Hotspot covers (861,644) to (882,670), the rightmost of the y = 644 row
                        // listed at EarthBall. Both Hotspot skins are also 21x26.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(861, 644, 21, 26));
                        break;
                    case CharacterType.ElfSapling:
                        // ElfSapling runs from (765,644) to (788,670). Both of its skins keep
                        // 23x26.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(765, 644, 23, 26));
                        break;
                    case CharacterType.WaterSpirit:
                        // WaterSpirit sits in the x = 521 column described at TriEye. It starts at
                        // 859, one row past SkullDemon's end at 858. WaterSpiritSkin1 is 19x32,
                        // one pixel wider, while the variant and skin 2 keep 18x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(521, 859, 18, 32));
                        break;
                    case CharacterType.Slenticle:
                        // Slenticle covers (197,414) to (225,439). Both of its skins keep 28x25.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(197, 414, 28, 25));
                        break;
                    case CharacterType.Octo:
                        // Octo spans (843,732) to (863,756). OctoSkin1 is 20x23, one row shorter,
                        // while OctoSkin2 keeps 20x24.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(843, 732, 20, 24));
                        break;
                    case CharacterType.Zinting:
                        // Zinting covers (599,732) to (623,755), on the y = 732 top edge that it
                        // shares with Nuon, Vulgarus, UltimateTerror, Octo, Cruelien and Patch.
                        // Both Zinting skins are 24x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(599, 732, 24, 23));
                        break;
                    case CharacterType.TriEye:
                        // TriEye starts a column at x = 521. TriEye ends at 787; KiraKira runs 788
                        // to 823; SkullDemon runs 824 to 858; WaterSpirit runs 859 to 891;
                        // SpaceGoat runs 892 to 921. Each frame begins one row past the previous
                        // one's exclusive end. TriEyeSkin1 is 28x34, three rows taller than this
                        // 28x31 frame.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(521, 756, 28, 31));
                        break;
                    case CharacterType.Doom:
                        // Doom covers (633,787) to (654,823). DoomVariant is 21x26, ten rows
                        // shorter, while both Doom skins keep 21x36.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(633, 787, 21, 36));
                        break;
                    case CharacterType.Vulgarus:
                        // Vulgarus covers (390,732) to (408,755). Both of its skins keep 18x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(390, 732, 18, 23));
                        break;
                    case CharacterType.Cosmo:
                        // Cosmo has five entries, all 17x28: the base, CosmoVariant, CosmoSkin1,
                        // CosmoSkin2 and CosmoSkin3. It is the only base monster for which GetSkin
                        // has a skin-3 case.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(285, 517, 17, 28));
                        break;
                    case CharacterType.Opticrims:
                        // Opticrims covers (313,416) to (330,439). Both of its skins keep 17x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(313, 416, 17, 23));
                        break;
                    case CharacterType.Magicod:
                        // Magicod runs from (361,476) to (393,515), below BocBoc in the x = 361
                        // column. Its variant at (1425,0) and both skins are also 32x39.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(361, 476, 32, 39));
                        break;
                    case CharacterType.Chomper:
                        // Chomper covers (512,576) to (542,610), the last of the four frames on
                        // the y = 576 edge. ChomperVariant and both skins are 30x34 as well.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(512, 576, 30, 34));
                        break;
                    case CharacterType.Radian:
                        // Radian is 14 wide, from x 385 to 399. RadianSkin1 is 14x30, three rows
                        // taller, and RadianSkin2 keeps 14x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(385, 413, 14, 27));
                        break;
                    case CharacterType.Ricochet:
                        // Ricochet runs from y 510 to 540 in the x = 97 column, between Lwo and
                        // Soylent. RicochetSkin1 is 19x31, one row taller, while the variant and
                        // skin 2 keep 19x30.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(97, 510, 19, 30));
                        break;
                    case CharacterType.AmoebaCultist:
                        // AmoebaCultist starts at (185,548), one row past Hybernocturn's end at
                        // 547 in the same x = 185 column. Its variant and both skins keep 23x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(185, 548, 23, 27));
                        break;
                    case CharacterType.Overseer:
                        // Overseer covers (600,671) to (628,707). Both Overseer skins keep 28x36.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(600, 671, 28, 36));
                        break;
                    case CharacterType.Eggburgenejal:
                        // Eggburgenejal spans (277,483) to (297,516). Both of its skins keep
                        // 20x33.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(277, 483, 20, 33));
                        break;
                    case CharacterType.Oblong:
                        // Oblong is 9 wide, the narrowest width in this table, and its variant and
                        // both skins are also 9x22. It ends at y 731 in the x = 322 column, where
                        // UltimateTerror starts at 732.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(322, 709, 9, 22));
                        break;
                    case CharacterType.SodiumCloud:
                        // SodiumCloud covers (545,547) to (573,575). Its variant and both skins
                        // keep 28x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(545, 547, 28, 28));
                        break;
                    case CharacterType.UltimateTerror:
                        // UltimateTerror runs from (322,732) to (338,755). UltimateTerrorSkin1 is
                        // 16x24, one row taller, while skin 2 keeps 16x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(322, 732, 16, 23));
                        break;
                    case CharacterType.Devourer:
                        // Devourer covers (445,415) to (472,442). Both of its skins keep 27x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(445, 415, 27, 27));
                        break;
                    case CharacterType.Soylent:
                        // Soylent closes the x = 97 column, ending at y 571 (541 + 30). Both
                        // Soylent skins keep 21x30.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(97, 541, 21, 30));
                        break;
                    case CharacterType.Womper:
                        // Womper spans (836,547) to (862,580), with ResidentEye starting at y 581
                        // below it in the same column. Both Womper skins keep 26x33.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(836, 547, 26, 33));
                        break;
                    case CharacterType.GreatDragon:
                        // GreatDragon has no case in GetSkin, so every skin number from 0 to 3
                        // returns it unchanged. GetStringToCharacterType maps its name in the
                        // trailing group it shares with Patch.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(597, 859, 31, 32));
                        break;
                    case CharacterType.Hoggly:
                        // Hoggly covers (661,547) to (687,577). HogglySkin1 widens to 28x30, while
                        // the variant and skin 2 keep 26x30.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(661, 547, 26, 30));
                        break;
                    case CharacterType.Gorgle:
                        // Gorgle spans (177,482) to (201,517). Both of its skins keep 24x35.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(177, 482, 24, 35));
                        break;
                    case CharacterType.Bullzor:
                        // Bullzor covers (229,440) to (261,481). Both Bullzor skins keep 32x41.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(229, 440, 32, 41));
                        break;
                    case CharacterType.CzarMii:
                        // CzarMii covers (665,644) to (689,670). Its variant and both skins keep
                        // 24x26.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(665, 644, 24, 26));
                        break;
                    case CharacterType.Liveevil:
                        // Liveevil spans (116,735) to (130,753). LiveevilSkin1 is 14x21, three
                        // rows taller, while skin 2 keeps 14x18.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(116, 735, 14, 18));
                        break;
                    case CharacterType.DeciderForFates:
                        // DeciderForFates covers (362,710) to (390,731). Both of its skins keep
                        // 28x21.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(362, 710, 28, 21));
                        break;
                    case CharacterType.Nintoid:
                        // Nintoid is 20x22 here, but NintoidSkin1 is 24x27, larger in both
                        // directions. NintoidSkin2 keeps 20x22.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(714, 709, 20, 22));
                        break;
                    case CharacterType.Hybernocturn:
                        // Hybernocturn runs from (185,518) to (209,547), and AmoebaCultist begins
                        // one row past that end, at y 548. Both of its skins keep 24x29.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(185, 518, 24, 29));
                        break;
                    case CharacterType.Hankor:
                        // Hankor covers (357,516) to (388,545). HankorSkin1 is 31x32, three rows
                        // taller, while skin 2 keeps 31x29.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(357, 516, 31, 29));
                        break;
                    case CharacterType.Lwo:
                        // Lwo runs from (97,481) to (116,509), with Ricochet starting at 510 below
                        // it. LwoSkin1 grows to 22x30, while LwoSkin2 keeps 19x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(97, 481, 19, 28));
                        break;
                    case CharacterType.Ligon:
                        // Ligon covers (636,581) to (660,611). Both of its skins keep 24x30.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(636, 581, 24, 30));
                        break;
                    case CharacterType.DeMimic:
                        // DeMimic spans (736,579) to (760,610), and Bushnell starts at (736,611),
                        // one row past that end. Both DeMimic skins keep 24x31.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(736, 579, 24, 31));
                        break;
                    case CharacterType.Yellulon:
                        // Yellulon covers (581,443) to (613,475). Its variant and both skins keep
                        // 32x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(581, 443, 32, 32));
                        break;
                    case CharacterType.Cruelien:
                        // Cruelien spans (747,732) to (770,755). Both of its skins keep 23x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(747, 732, 23, 23));
                        break;
                    case CharacterType.Clams:
                        // Clams covers (478,709) to (500,730). Both of its skins keep 22x21.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(478, 709, 22, 21));
                        break;
                    case CharacterType.DeathKiss:
                        // DeathKiss spans (586,709) to (617,731). Its variant and both skins keep
                        // 31x22.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(586, 709, 31, 22));
                        break;
                    case CharacterType.Bulbon:
                        // Bulbon covers (589,518) to (613,546). BulbonSkin1 is 24x29, one row
                        // taller, while skin 2 keeps 24x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(589, 518, 24, 28));
                        break;
                    case CharacterType.Nuclien:
                        // Nuclien spans (844,611) to (866,643), the same bottom edge of 643 as the
                        // other frames on the y = 611 row. Both of its skins keep 22x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(844, 611, 22, 32));
                        break;
                    case CharacterType.Clawster:
                        // Clawster covers (388,672) to (414,708). ClawsterSkin1 widens to 30x36,
                        // while the variant and skin 2 keep 26x36.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(388, 672, 26, 36));
                        break;
                    case CharacterType.Youjinaka:
                        // Youjinaka is 20 wide and 38 tall, from (493,476) to (513,514). Both of
                        // its skins keep 20x38.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(493, 476, 20, 38));
                        break;
                    case CharacterType.Kyary:
                        // Kyary and Jubokko share the top edge y = 252 and the height 28, with
                        // Kyary at x 722 and Jubokko at 642. Kyary's variant and both skins keep
                        // 18x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(722, 252, 18, 28));
                        break;
                    case CharacterType.Trico:
                        // Trico covers (380,576) to (412,610) on the y = 576 edge. Both of its
                        // skins keep 32x34.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(380, 576, 32, 34));
                        break;
                    case CharacterType.KingSaga:
                        // KingSaga spans (413,548) to (445,575). Its variant and both skins keep
                        // 32x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(413, 548, 32, 27));
                        break;
                    case CharacterType.Basashi:
                        // Basashi covers (485,518) to (510,546). Both of its skins keep 25x28.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(485, 518, 25, 28));
                        break;
                    case CharacterType.KiraKira:
                        // KiraKira runs from y 788 to 823 in the x = 521 column, between TriEye
                        // and SkullDemon. Its variant and both skins keep 27x35.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(521, 788, 27, 35));
                        break;
                    case CharacterType.Zeke:
                        // Zeke is 26x42, taller than any other entry in this monster block, and
                        // spans (214,710) to (240,752). Both Zeke skins keep 26x42.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(214, 710, 26, 42));
                        break;
                    case CharacterType.Mao:
                        // Mao covers (936,611) to (950,642). Its variant and both skins keep
                        // 14x31.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(936, 611, 14, 31));
                        break;
                    case CharacterType.Josephine:
                        // Josephine spans (721,756) to (749,788). Both of its skins keep 28x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(721, 756, 28, 32));
                        break;
                    case CharacterType.Amazon:
                        // Amazon covers (637,756) to (657,781). Its variant and both skins keep
                        // 20x25.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(637, 756, 20, 25));
                        break;
                    case CharacterType.Bushnell:
                        // Bushnell starts at y 611 in the x = 736 column, one row past DeMimic's
                        // end at 610, and ends at 643. Both of its skins keep 26x32.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(736, 611, 26, 32));
                        break;
                    case CharacterType.Paraplant:
                        // Paraplant covers (940,671) to (957,695). ParaplantSkin1 widens to 19x24,
                        // while the variant and skin 2 keep 17x24.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(940, 671, 17, 24));
                        break;
                    case CharacterType.SkullDemon:
                        // SkullDemon runs from y 824 to 858 in the x = 521 column. Its variant and
                        // both skins keep 29x34.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(521, 824, 29, 34));
                        break;
                    case CharacterType.Simmons:
                        // Simmons spans (641,824) to (664,854). Both of its skins keep 23x30.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(641, 824, 23, 30));
                        break;
                    case CharacterType.Patch:
                        // Patch has no case in GetSkin, so skin numbers 0 to 3 return it
                        // unchanged. GetThisTexture gives it the default SpriteSheet at skin 0.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(927, 732, 14, 24));
                        break;
                    case CharacterType.BlueSpiky:
                        // BlueSpiky covers (879,412) to (902,440). Its variant and both skins keep
                        // 23x28. GetSkin lists it in a different place under skin 1 than under
                        // skin 2, and the order of labels in a switch does not change the mapping.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(879, 412, 23, 28));
                        break;
                    case CharacterType.GreenFurball:
                        // GreenFurball spans (901,817) to (925,843). Its variant and both skins
                        // keep 24x26.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(901, 817, 24, 26));
                        break;
                    case CharacterType.Crabby:
                        // Crabby covers (805,789) to (834,816). CrabbySkin1 is 29x31, four rows
                        // taller, while the variant and skin 2 keep 29x27.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(805, 789, 29, 27));
                        break;
                    case CharacterType.OrangeRobo:
                        // OrangeRobo spans (926,360) to (949,384). Both OrangeRobo skins are
                        // 23x23, one row shorter than this 23x24 frame.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(926, 360, 23, 24));
                        break;
                    case CharacterType.JellySlime:
                        // JellySlime covers (944,557) to (963,580). Its variant and both skins
                        // keep 19x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(944, 557, 19, 23));
                        break;
                    case CharacterType.BlueManta:
                        // BlueManta spans (942,385) to (961,408). BlueMantaSkin1 grows to 23x25,
                        // while the variant and skin 2 keep 19x23.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(942, 385, 19, 23));
                        break;
                    case CharacterType.Jubokko:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(642, 252, 19, 28));
                        break;
                    case CharacterType.RockBlock:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(837, 441, 32, 30));
                        break;
                    case CharacterType.OrangeOrge:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(713, 441, 30, 30));
                        break;
                    case CharacterType.SpaceGoat:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(521, 892, 30, 29));
                        break;
                    case CharacterType.Mummy:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(801, 493, 26, 24));
                        break;
                    case CharacterType.BlueJellyfish:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(834, 334, 25, 24));
                        break;
                    case CharacterType.PurpleDino:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(721, 789, 20, 27));
                        break;
                    case CharacterType.RedPeach:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(801, 472, 19, 20));
                        break;
                    case CharacterType.TinyYellowDemon:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(761, 923, 18, 17));
                        break;
                    case CharacterType.BuffaloWings:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(837, 757, 31, 31));
                        break;
                    case CharacterType.Sporora:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(849, 872, 28, 28));
                        break;
                    case CharacterType.Eyewant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(737, 872, 27, 28));
                        break;
                    case CharacterType.Screws:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(925, 789, 19, 27));
                        break;
                    case CharacterType.PaintGhost:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(968, 582, 12, 28));
                        break;
                    case CharacterType.Stitches:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(737, 845, 31, 26));
                        break;
                    case CharacterType.SoulBlob:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(873, 518, 30, 28));
                        break;
                    case CharacterType.YellowThing:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(865, 845, 22, 26));
                        break;
                    case CharacterType.StringBall:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(737, 817, 20, 27));
                        break;
                    case CharacterType.Stumper:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(834, 285, 31, 25));
                        break;
                    case CharacterType.FaceBlock:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(909, 491, 20, 26));
                        break;
                    case CharacterType.PinkClam:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(910, 708, 22, 23));
                        break;
                    case CharacterType.IceSpike:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(942, 317, 19, 18));
                        break;
                    case CharacterType.DemonBat:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(798, 709, 27, 22));
                        break;
                    case CharacterType.WoodFairy:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(88, 211, 21, 23));
                        break;
                    case CharacterType.TigerBounce:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(761, 901, 29, 21));
                        break;
                    case CharacterType.TVMon:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(645, 892, 22, 29));
                        break;
                    case CharacterType.Fairymon:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(881, 472, 20, 18));
                        break;
                    case CharacterType.RedBug:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(949, 646, 18, 24));
                        break;
                    case CharacterType.PinkOcto:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(834, 385, 26, 24));
                        break;
                    case CharacterType.Sunthorn:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(834, 311, 26, 22));
                        break;
                    case CharacterType.Greenie:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(834, 359, 22, 25));
                        break;
                    case CharacterType.Snail:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(803, 410, 18, 30));
                        break;
                    case CharacterType.BlueDiamond:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(821, 817, 19, 27));
                        break;
                    case CharacterType.Pinky:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(874, 957, 26, 28));
                        break;
                    case CharacterType.Kitsune:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(716, 671, 28, 31));
                        break;
                    case CharacterType.RockTurtle:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(873, 929, 23, 27));
                        break;
                    case CharacterType.Cactus:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(799, 255, 24, 25));
                        break;
                    case CharacterType.Wormhole:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(857, 145, 24, 23));
                        break;
                    case CharacterType.Puddle:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(881, 901, 26, 26));
                        break;
                    case CharacterType.OrangeHairball:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(832, 671, 26, 29));
                        break;
                    case CharacterType.Unihorn:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(860, 169, 23, 27));
                        break;
                    case CharacterType.BlueStarfish:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(752, 170, 26, 27));
                        break;
                    case CharacterType.Walrus:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(752, 225, 24, 26));
                        break;
                    case CharacterType.BlueCrab:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(769, 145, 21, 24));
                        break;
                    case CharacterType.Eagle:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(840, 198, 21, 26));
                        break;
                    case CharacterType.OrangeTriangle:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(752, 198, 21, 26));
                        break;
                    case CharacterType.PinkSpider:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(852, 225, 26, 26));
                        break;
                    case CharacterType.PurpleBlob:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1325, 733, 22, 24));
                        break;
                    case CharacterType.GreenEyeMonster:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1253, 733, 17, 24));
                        break;
                    case CharacterType.CrabBall:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1177, 712, 20, 20));
                        break;
                    case CharacterType.GreenFairy:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1261, 712, 21, 20));
                        break;
                    case CharacterType.BigBee:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1249, 758, 25, 25));
                        break;
                    case CharacterType.PurpleRabbit:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1353, 759, 27, 25));
                        break;
                    case CharacterType.FrogVine:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 594, 25, 21));
                        break;
                    case CharacterType.PurpleMush:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1177, 733, 18, 22));
                        break;
                    case CharacterType.RedEye:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1177, 756, 17, 28));
                        break;
                    case CharacterType.RockEye:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1177, 785, 24, 27));
                        break;
                    case CharacterType.CandleBoxer:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1277, 785, 24, 27));
                        break;
                    case CharacterType.SeaWave:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1377, 785, 26, 27));
                        break;
                    case CharacterType.PandaMon:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 539, 24, 26));
                        break;
                    case CharacterType.PurplePig:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 566, 25, 27));
                        break;
                    case CharacterType.GreenSlime:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(628, 958, 15, 18));
                        break;
                    case CharacterType.BlueSlime:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(692, 958, 15, 18));
                        break;

                    /////////////////////////////////////////////////////////////////////////
                    ////////////////////            VARIANTS          ///////////////////////       
                    /////////////////////////////////////////////////////////////////////////

                    case CharacterType.YamaubaVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(898, 255, 28, 29));
                        break;
                    case CharacterType.SoulBlobVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1128, 651, 30, 28));
                        break;
                    case CharacterType.CacodemonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1128, 680, 31, 31));
                        break;
                    case CharacterType.ResidentEyeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 40, 32, 29));
                        break;
                    case CharacterType.TriclopsVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 70, 32, 28));
                        break;
                    case CharacterType.VoxelVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1229, 70, 24, 28));
                        break;
                    case CharacterType.OtakuHunterVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 193, 32, 32));
                        break;
                    case CharacterType.CosmoVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1157, 70, 17, 28));
                        break;
                    case CharacterType.ThoughtBagVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 99, 27, 32));
                        break;
                    case CharacterType.SharpeeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1157, 40, 25, 29));
                        break;
                    case CharacterType.OrangeHairballVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 132, 26, 29));
                        break;
                    case CharacterType.DoomVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1137, 99, 21, 26));
                        break;
                    case CharacterType.MummyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1105, 226, 26, 24));
                        break;
                    case CharacterType.BlueDiamondVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 226, 19, 27));
                        break;
                    case CharacterType.BlueSpikyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1105, 162, 23, 28));
                        break;
                    case CharacterType.GreenieVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1133, 136, 22, 25));
                        break;
                    case CharacterType.RicochetVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 162, 19, 30));
                        break;
                    case CharacterType.YellulonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1157, 191, 32, 32));
                        break;
                    case CharacterType.EarthBallVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 254, 23, 27));
                        break;
                    case CharacterType.SpaceGoatVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1225, 99, 30, 29));
                        break;
                    case CharacterType.XenonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 282, 23, 24));
                        break;
                    case CharacterType.ParaplantVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 333, 17, 24));
                        break;
                    case CharacterType.TigerBounceVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1130, 629, 29, 21));
                        break;
                    case CharacterType.JubokkoVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1256, 683, 19, 28));
                        break;
                    case CharacterType.AmazonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1213, 224, 20, 25));
                        break;
                    case CharacterType.PinkyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1225, 129, 26, 28));
                        break;
                    case CharacterType.RedBugVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1130, 604, 18, 24));
                        break;
                    case CharacterType.PurpleMushVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1177, 332, 18, 22));
                        break;
                    case CharacterType.JellySlimeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1097, 333, 19, 23));
                        break;
                    case CharacterType.StumperVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1137, 307, 31, 24));
                        break;
                    case CharacterType.PurpleDinoVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1261, 42, 20, 27));
                        break;
                    case CharacterType.PurpleRabbitVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 307, 27, 25));
                        break;
                    case CharacterType.BocBocVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1205, 0, 21, 34));
                        break;
                    case CharacterType.WoodFairyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1206, 605, 21, 23));
                        break;
                    case CharacterType.SkullDemonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1121, 272, 29, 34));
                        break;
                    case CharacterType.GreenFairyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1201, 251, 21, 20));
                        break;
                    case CharacterType.WaterSpiritVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1225, 158, 18, 32));
                        break;
                    case CharacterType.MagicodVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1425, 0, 32, 39));
                        break;
                    case CharacterType.CrabBallVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(0, 699, 20, 20));
                        break;
                    case CharacterType.AmoebaCultistVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1345, 41, 23, 27));
                        break;
                    case CharacterType.BlueJellyfishVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1124, 392, 25, 24));
                        break;
                    case CharacterType.ClawsterVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1557, 0, 26, 36));
                        break;
                    case CharacterType.KyaryVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1329, 70, 18, 28));
                        break;
                    case CharacterType.SeaBearVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1665, 0, 32, 37));
                        break;
                    case CharacterType.PinkClamVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 426, 22, 23));
                        break;
                    case CharacterType.IceSpikeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(475, 672, 19, 18));
                        break;
                    case CharacterType.CrabbyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(574, 692, 29, 27));
                        break;
                    case CharacterType.WalrusVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1125, 542, 24, 26));
                        break;
                    case CharacterType.BlueCrabVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1252, 658, 21, 24));
                        break;
                    case CharacterType.BlueMantaVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 450, 19, 23));
                        break;
                    case CharacterType.MaoVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1289, 191, 14, 31));
                        break;
                    case CharacterType.SeaWaveVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1225, 542, 26, 27));
                        break;
                    case CharacterType.PinkOctoVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1441, 40, 26, 24));
                        break;
                    case CharacterType.RawrVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1785, 37, 32, 27));
                        break;
                    case CharacterType.KinoHikigaeruVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1797, 0, 30, 36));
                        break;
                    case CharacterType.JadeOakVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1549, 38, 30, 26));
                        break;
                    case CharacterType.RedPeachVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1121, 251, 19, 20));
                        break;
                    case CharacterType.OblongVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(791, 439, 9, 22));
                        break;
                    case CharacterType.HogglyVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1405, 69, 26, 30));
                        break;
                    case CharacterType.SnailVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 474, 18, 30));
                        break;
                    case CharacterType.RockTurtleVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1250, 630, 23, 27));
                        break;
                    case CharacterType.DemonBatVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1673, 38, 27, 22));
                        break;
                    case CharacterType.RedEyeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(502, 691, 17, 28));
                        break;
                    case CharacterType.WormholeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1294, 605, 24, 23));
                        break;
                    case CharacterType.CactusVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1297, 223, 24, 25));
                        break;
                    case CharacterType.UnihornVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1349, 100, 23, 27));
                        break;
                    case CharacterType.EagleVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1445, 100, 21, 26));
                        break;
                    case CharacterType.OrangeOrgeVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1301, 160, 30, 30));
                        break;
                    case CharacterType.DeathKissVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1290, 249, 31, 22));
                        break;
                    case CharacterType.CzarMiiVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1346, 629, 24, 26));
                        break;
                    case CharacterType.YellowThingVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1340, 656, 22, 26));
                        break;
                    case CharacterType.CandleBoxerVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1336, 683, 24, 27));
                        break;
                    case CharacterType.SodiumCloudVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1333, 129, 28, 28));
                        break;
                    case CharacterType.FairymonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1921, 0, 20, 18));
                        break;
                    case CharacterType.FaceBlockVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1436, 683, 20, 26));
                        break;
                    case CharacterType.OrangeRoboVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1436, 683, 20, 26));
                        break;
                    case CharacterType.GreenFurballVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1432, 656, 24, 26));
                        break;
                    case CharacterType.KingSagaVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1446, 628, 32, 27));
                        break;
                    case CharacterType.KiraKiraVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1225, 355, 27, 35));
                        break;
                    case CharacterType.HeartBeaterVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1228, 391, 32, 24));
                        break;
                    case CharacterType.VertVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1513, 65, 32, 34));
                        break;
                    case CharacterType.AnguloidVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1124, 417, 31, 34));
                        break;
                    case CharacterType.PandaMonVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1532, 656, 24, 26));
                        break;
                    case CharacterType.EyewantVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1105, 452, 27, 28));
                        break;
                    case CharacterType.KitsuneVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1349, 191, 28, 31));
                        break;
                    case CharacterType.MicroGigantorVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1425, 158, 32, 32));
                        break;
                    case CharacterType.ChomperVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1645, 65, 30, 34));
                        break;
                    case CharacterType.RockzillaVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 506, 27, 32));
                        break;
                    case CharacterType.StitchesVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1533, 100, 31, 26));
                        break;
                    case CharacterType.BuffaloWingsVariant:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1277, 272, 31, 31));
                        break;

                    ////////////////////////////////////////////////////////////////////////
                    /////////////////          BOSS/MINIBOSS          //////////////////////
                    ////////////////////////////////////////////////////////////////////////

                    case CharacterType.BossCacodemon:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(513, 1967, 96, 81));
                        break;

                    ////////////////////////////////////////////////////////////////////////
                    ///////////////////            SKINS            ////////////////////////
                    ////////////////////////////////////////////////////////////////////////
                    //Skin 1
                    case CharacterType.SoulBlobSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1137, 481, 30, 28));
                        break;
                    case CharacterType.BlueSpikySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1449, 127, 23, 28));
                        break;
                    case CharacterType.ResidentEyeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1900, 538, 32, 32));
                        break;
                    case CharacterType.GreenTerrorSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1963, 522, 14, 15));
                        break;
                    case CharacterType.TriclopsSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1855, 989, 32, 29));
                        break;
                    case CharacterType.DestruktorSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1965, 505, 10, 15));
                        break;
                    case CharacterType.CacodemonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1855, 1019, 31, 31));
                        break;
                    case CharacterType.YamaubaSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1811, 1051, 28, 28));
                        break;
                    case CharacterType.NuonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1929, 453, 11, 29));
                        break;
                    case CharacterType.StringBallSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1928, 958, 23, 30));
                        break;
                    case CharacterType.VoxelSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1927, 1051, 24, 28));
                        break;
                    case CharacterType.OtakuHunterSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1828, 1080, 32, 32));
                        break;
                    case CharacterType.CosmoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1977, 170, 17, 28));
                        break;
                    case CharacterType.OpticrimsSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1977, 481, 17, 23));
                        break;
                    case CharacterType.ThoughtBagSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1828, 1113, 27, 32));
                        break;
                    case CharacterType.HorrorMutantSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1960, 1080, 18, 31));
                        break;
                    case CharacterType.SharpeeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1940, 1113, 26, 29));
                        break;
                    case CharacterType.OrangeHairballSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1880, 1146, 26, 29));
                        break;
                    case CharacterType.VulgarusSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1804, 1152, 18, 23));
                        break;
                    case CharacterType.DoomSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1929, 1176, 21, 36));
                        break;
                    case CharacterType.TriEyeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1909, 1278, 28, 34));
                        break;
                    case CharacterType.MummySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1863, 1313, 24, 30));
                        break;
                    case CharacterType.BlueDiamondSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1895, 1214, 19, 27));
                        break;
                    case CharacterType.RadianSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1963, 1313, 14, 30));
                        break;
                    case CharacterType.SoylentSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1961, 1344, 21, 30));
                        break;
                    case CharacterType.GorgleSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1861, 1348, 24, 35));
                        break;
                    case CharacterType.GreenieSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1769, 1348, 22, 25));
                        break;
                    case CharacterType.ScrewsSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1689, 1348, 19, 29));
                        break;
                    case CharacterType.RicochetSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1969, 1375, 19, 31));
                        break;
                    case CharacterType.YellulonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1837, 1384, 32, 32));
                        break;
                    case CharacterType.EarthBallSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1525, 1413, 24, 27));
                        break;
                    case CharacterType.GreenEyeBallSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1769, 1374, 16, 17));
                        break;
                    case CharacterType.SpaceGoatSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1053, 1313, 30, 29));
                        break;
                    case CharacterType.ElfSaplingSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1953, 1490, 23, 26));
                        break;
                    case CharacterType.XenonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1869, 1443, 23, 24));
                        break;
                    case CharacterType.ToxicBlobSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1737, 1490, 26, 28));
                        break;
                    case CharacterType.ZintingSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1397, 1441, 24, 23));
                        break;
                    case CharacterType.ParaplantSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1789, 1443, 19, 24));
                        break;
                    case CharacterType.TigerBounceSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1849, 1468, 29, 21));
                        break;
                    case CharacterType.JubokkoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1969, 1459, 19, 28));
                        break;
                    case CharacterType.AmazonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1497, 1441, 20, 25));
                        break;
                    case CharacterType.PinkySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1845, 1490, 26, 28));
                        break;
                    case CharacterType.RedBugSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1753, 1392, 20, 25));
                        break;
                    case CharacterType.LwoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1045, 1343, 22, 30));
                        break;
                    case CharacterType.BullzorSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1225, 1349, 32, 41));
                        break;
                    case CharacterType.PurpleMushSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1505, 1383, 30, 29));
                        break;
                    case CharacterType.EggburgenejalSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1485, 1348, 20, 33));
                        break;
                    case CharacterType.HankorSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1357, 1349, 31, 32));
                        break;
                    case CharacterType.JellySlimeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1969, 1407, 19, 23));
                        break;
                    case CharacterType.StumperSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1737, 1418, 31, 24));
                        break;
                    case CharacterType.PurpleDinoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1965, 1431, 20, 27));
                        break;
                    case CharacterType.BigBeeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1865, 1417, 25, 25));
                        break;
                    case CharacterType.NintoidSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1425, 1413, 24, 27));
                        break;
                    case CharacterType.PurpleRabbitSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1581, 1441, 27, 25));
                        break;
                    case CharacterType.BocBocSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1629, 1383, 26, 34));
                        break;
                    case CharacterType.RockBlockSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1373, 1382, 32, 30));
                        break;
                    case CharacterType.WoodFairySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1693, 1443, 23, 24));
                        break;
                    case CharacterType.SkullDemonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1569, 1348, 29, 34));
                        break;
                    case CharacterType.GreenFairySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1269, 1391, 25, 21));
                        break;
                    case CharacterType.FrogVineSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1625, 1418, 27, 21));
                        break;
                    case CharacterType.WaterSpiritSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1689, 1519, 19, 32));
                        break;
                    case CharacterType.MagicodSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1769, 1549, 32, 39));
                        break;
                    case CharacterType.OctoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1453, 1492, 20, 23));
                        break;
                    case CharacterType.CrabBallSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1673, 1468, 20, 20));
                        break;
                    case CharacterType.ClamsSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1757, 1468, 22, 21));
                        break;
                    case CharacterType.AmoebaCultistSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1853, 1521, 23, 27));
                        break;
                    case CharacterType.PurpleBlobSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1537, 1492, 22, 24));
                        break;
                    case CharacterType.BlueJellyfishSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1401, 1467, 25, 24));
                        break;
                    case CharacterType.UltimateTerrorSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1329, 1441, 16, 24));
                        break;
                    case CharacterType.ClawsterSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1645, 1552, 30, 36));
                        break;
                    case CharacterType.KyarySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1777, 1520, 18, 28));
                        break;
                    case CharacterType.SeaBearSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1901, 1549, 36, 38));
                        break;
                    case CharacterType.BushnellSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1461, 1517, 26, 32));
                        break;
                    case CharacterType.PinkClamSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1361, 1492, 22, 23));
                        break;
                    case CharacterType.WomperSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1341, 1545, 26, 33));
                        break;
                    case CharacterType.IceSpikeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1593, 1467, 19, 21));
                        break;
                    case CharacterType.CrabbySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1569, 1519, 29, 31));
                        break;
                    case CharacterType.SimmonsSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1549, 1551, 23, 30));
                        break;
                    case CharacterType.SpororaSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1345, 1516, 28, 28));
                        break;
                    case CharacterType.WalrusSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1449, 1550, 24, 26));
                        break;
                    case CharacterType.BlueCrabSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1505, 1467, 21, 24));
                        break;
                    case CharacterType.PaintGhostSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1265, 1517, 19, 28));
                        break;
                    case CharacterType.BlueMantaSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1305, 1466, 23, 25));
                        break;
                    case CharacterType.DevourerSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1229, 1545, 27, 27));
                        break;
                    case CharacterType.MaoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1975, 1213, 14, 31));
                        break;
                    case CharacterType.SeaWaveSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1209, 1413, 26, 27));
                        break;
                    case CharacterType.PinkOctoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1629, 1489, 26, 27));
                        break;
                    case CharacterType.RawrSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(913, 1350, 32, 27));
                        break;
                    case CharacterType.BlueStarfishSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1317, 1413, 26, 27));
                        break;
                    case CharacterType.BulbonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1949, 1519, 24, 29));
                        break;
                    case CharacterType.HotspotSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1113, 1439, 21, 26));
                        break;
                    case CharacterType.KinoHikigaeruSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1925, 1588, 30, 36));
                        break;
                    case CharacterType.JadeOakSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1105, 1466, 30, 26));
                        break;
                    case CharacterType.HybernocturnSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1109, 1409, 24, 29));
                        break;
                    case CharacterType.RedPeachSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1165, 1496, 19, 20));
                        break;
                    case CharacterType.SlenticleSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1049, 1493, 28, 25));
                        break;
                    case CharacterType.OblongSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1321, 1493, 9, 22));
                        break;
                    case CharacterType.TinyYellowDemonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1245, 1498, 18, 17));
                        break;
                    case CharacterType.HogglySkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(985, 1378, 28, 30));
                        break;
                    case CharacterType.SnailSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1229, 1464, 18, 30));
                        break;
                    case CharacterType.OverseerSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1809, 1589, 28, 36));
                        break;
                    case CharacterType.RockTurtleSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1169, 1517, 23, 27));
                        break;
                    case CharacterType.DemonBatSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1697, 1622, 27, 22));
                        break;
                    case CharacterType.RedEyeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(913, 1378, 17, 28));
                        break;
                    case CharacterType.PurplePigSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(813, 1410, 25, 27));
                        break;
                    case CharacterType.WormholeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1069, 1519, 24, 25));
                        break;
                    case CharacterType.OrangeTriangleSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(901, 1465, 26, 27));
                        break;
                    case CharacterType.CactusSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1013, 1439, 24, 25));
                        break;
                    case CharacterType.UnihornSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1009, 1465, 23, 27));
                        break;
                    case CharacterType.SunthornSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1589, 1622, 26, 22));
                        break;
                    case CharacterType.LigonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1709, 1589, 24, 30));
                        break;
                    case CharacterType.EagleSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(917, 1409, 21, 28));
                        break;
                    case CharacterType.OrangeOrgeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1101, 1378, 30, 30));
                        break;
                    case CharacterType.DeathKissSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1201, 1441, 31, 22));
                        break;
                    case CharacterType.RockEyeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1605, 1589, 25, 30));
                        break;
                    case CharacterType.BasashiSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1005, 1409, 25, 28));
                        break;
                    case CharacterType.CzarMiiSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(913, 1438, 24, 26));
                        break;
                    case CharacterType.YellowThingSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(957, 1493, 22, 26));
                        break;
                    case CharacterType.CandleBoxerSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(813, 1349, 24, 27));
                        break;
                    case CharacterType.NuclienSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(821, 1377, 22, 32));
                        break;
                    case CharacterType.CruelienSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(973, 1520, 23, 23));
                        break;
                    case CharacterType.SodiumCloudSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(729, 1493, 28, 28));
                        break;
                    case CharacterType.ZekeSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1341, 1606, 26, 42));
                        break;
                    case CharacterType.FairymonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1809, 1626, 22, 18));
                        break;
                    case CharacterType.FaceBlockSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1145, 1545, 20, 26));
                        break;
                    case CharacterType.OrangeRoboSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(701, 1522, 23, 23));
                        break;
                    case CharacterType.DeMimicSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1449, 1577, 24, 31));
                        break;
                    case CharacterType.GreenFurballSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(813, 1438, 24, 26));
                        break;
                    case CharacterType.GreenEyeMonsterSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(741, 1439, 17, 24));
                        break;
                    case CharacterType.KingSagaSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(769, 1465, 32, 27));
                        break;
                    case CharacterType.PuddleSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1341, 1579, 26, 26));
                        break;
                    case CharacterType.KiraKiraSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1229, 1573, 27, 35));
                        break;
                    case CharacterType.HeartBeaterSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(616, 1378, 32, 24));
                        break;
                    case CharacterType.PinkSpiderSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(717, 1546, 26, 26));
                        break;
                    case CharacterType.VertSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1449, 1609, 32, 34));
                        break;
                    case CharacterType.AnguloidSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1101, 1572, 31, 35));
                        break;
                    case CharacterType.YoujinakaSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1257, 1609, 20, 38));
                        break;
                    case CharacterType.PandaMonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1045, 1545, 24, 26));
                        break;
                    case CharacterType.TricoSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1125, 1609, 32, 34));
                        break;
                    case CharacterType.EyewantSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(845, 1493, 27, 28));
                        break;
                    case CharacterType.KitsuneSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(725, 1576, 28, 31));
                        break;
                    case CharacterType.MicroGigantorSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(969, 1574, 32, 33));
                        break;
                    case CharacterType.LiveevilSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(797, 1522, 14, 21));
                        break;
                    case CharacterType.DeciderForFatesSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(857, 1522, 28, 21));
                        break;
                    case CharacterType.ChomperSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1001, 1608, 30, 34));
                        break;
                    case CharacterType.RockzillaSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(889, 1608, 27, 32));
                        break;
                    case CharacterType.JosephineSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(773, 1608, 28, 32));
                        break;
                    case CharacterType.StitchesSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(825, 1544, 31, 26));
                        break;
                    case CharacterType.TVMonSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(953, 1544, 22, 29));
                        break;
                    case CharacterType.BuffaloWingsSkin1:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(841, 1576, 31, 31));
                        break;

                    //Skin2
                    case CharacterType.ResidentEyeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1569, 127, 32, 29));
                        break;
                    case CharacterType.GreenTerrorSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1425, 711, 14, 13));
                        break;
                    case CharacterType.TriclopsSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1917, 37, 32, 28));
                        break;
                    case CharacterType.DestruktorSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(511, 657, 10, 14));
                        break;
                    case CharacterType.CacodemonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1303, 572, 31, 31));
                        break;
                    case CharacterType.SoulBlobSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1701, 129, 30, 28));
                        break;
                    case CharacterType.YamaubaSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1825, 128, 28, 28));
                        break;
                    case CharacterType.NuonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1360, 392, 11, 23));
                        break;
                    case CharacterType.StringBallSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1333, 544, 20, 27));
                        break;
                    case CharacterType.VoxelSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1773, 99, 24, 28));
                        break;
                    case CharacterType.OtakuHunterSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1769, 66, 32, 32));
                        break;
                    case CharacterType.CosmoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1701, 100, 17, 28));
                        break;
                    case CharacterType.OpticrimsSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1490, 604, 17, 23));
                        break;
                    case CharacterType.ThoughtBagSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1557, 157, 27, 32));
                        break;
                    case CharacterType.HorrorMutantSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1873, 99, 18, 28));
                        break;
                    case CharacterType.SharpeeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1465, 191, 25, 29));
                        break;
                    case CharacterType.OrangeHairballSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1941, 128, 26, 29));
                        break;
                    case CharacterType.VulgarusSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1397, 223, 18, 23));
                        break;
                    case CharacterType.DoomSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1372, 416, 21, 36));
                        break;
                    case CharacterType.TriEyeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1283, 510, 28, 31));
                        break;
                    case CharacterType.MummySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1309, 456, 26, 24));
                        break;
                    case CharacterType.BlueDiamondSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1533, 221, 19, 27));
                        break;
                    case CharacterType.RadianSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1473, 221, 14, 27));
                        break;
                    case CharacterType.BlueSpikySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1261, 481, 23, 28));
                        break;
                    case CharacterType.SoylentSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1569, 190, 21, 30));
                        break;
                    case CharacterType.GorgleSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1337, 355, 24, 35));
                        break;
                    case CharacterType.GreenieSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1217, 455, 22, 25));
                        break;
                    case CharacterType.ScrewsSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1613, 221, 19, 27));
                        break;
                    case CharacterType.RicochetSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1657, 190, 19, 30));
                        break;
                    case CharacterType.YellulonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1901, 66, 32, 32));
                        break;
                    case CharacterType.EarthBallSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1949, 99, 23, 27));
                        break;
                    case CharacterType.GreenEyeBallSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1349, 715, 16, 17));
                        break;
                    case CharacterType.SpaceGoatSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1418, 249, 30, 29));
                        break;
                    case CharacterType.ElfSaplingSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1520, 683, 23, 26));
                        break;
                    case CharacterType.XenonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1408, 391, 23, 24));
                        break;
                    case CharacterType.ToxicBlobSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1381, 482, 26, 27));
                        break;
                    case CharacterType.ZintingSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1405, 279, 24, 23));
                        break;
                    case CharacterType.ParaplantSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1405, 303, 17, 24));
                        break;
                    case CharacterType.TigerBounceSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1431, 582, 29, 21));
                        break;
                    case CharacterType.JubokkoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1417, 453, 19, 28));
                        break;
                    case CharacterType.AmazonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1505, 278, 20, 25));
                        break;
                    case CharacterType.PinkySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1542, 249, 26, 28));
                        break;
                    case CharacterType.RedBugSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1637, 303, 18, 24));
                        break;
                    case CharacterType.LwoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1650, 249, 19, 28));
                        break;
                    case CharacterType.BullzorSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1796, 848, 32, 41));
                        break;
                    case CharacterType.PurpleMushSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1477, 304, 18, 22));
                        break;
                    case CharacterType.EggburgenejalSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1437, 357, 20, 33));
                        break;
                    case CharacterType.HankorSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1399, 510, 31, 29));
                        break;
                    case CharacterType.JellySlimeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1504, 391, 19, 23));
                        break;
                    case CharacterType.StumperSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1589, 278, 31, 24));
                        break;
                    case CharacterType.PurpleDinoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1489, 482, 20, 27));
                        break;
                    case CharacterType.BigBeeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1405, 329, 25, 25));
                        break;
                    case CharacterType.NintoidSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1553, 304, 20, 22));
                        break;
                    case CharacterType.PurpleRabbitSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1616, 683, 27, 26));
                        break;
                    case CharacterType.BocBocSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1521, 356, 21, 34));
                        break;
                    case CharacterType.RockBlockSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1669, 158, 32, 30));
                        break;
                    case CharacterType.WoodFairySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1584, 391, 21, 23));
                        break;
                    case CharacterType.SkullDemonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1460, 416, 29, 34));
                        break;
                    case CharacterType.GreenFairySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1713, 303, 21, 20));
                        break;
                    case CharacterType.FrogVineSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1717, 281, 25, 21));
                        break;
                    case CharacterType.WaterSpiritSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1609, 358, 18, 32));
                        break;
                    case CharacterType.MagicodSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1428, 540, 32, 39));
                        break;
                    case CharacterType.OctoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1562, 603, 20, 24));
                        break;
                    case CharacterType.CrabBallSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1551, 582, 20, 20));
                        break;
                    case CharacterType.ClamsSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1821, 281, 22, 21));
                        break;
                    case CharacterType.AmoebaCultistSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1509, 328, 23, 27));
                        break;
                    case CharacterType.PurpleBlobSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1646, 603, 22, 24));
                        break;
                    case CharacterType.BlueJellyfishSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1728, 685, 25, 24));
                        break;
                    case CharacterType.UltimateTerrorSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1672, 391, 16, 23));
                        break;
                    case CharacterType.ClawsterSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1660, 890, 26, 36));
                        break;
                    case CharacterType.KyarySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1605, 328, 18, 28));
                        break;
                    case CharacterType.SeaBearSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1560, 543, 32, 38));
                        break;
                    case CharacterType.BushnellSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1685, 358, 26, 32));
                        break;
                    case CharacterType.PinkClamSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1832, 686, 22, 23));
                        break;
                    case CharacterType.WomperSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1580, 415, 26, 33));
                        break;
                    case CharacterType.IceSpikeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1635, 584, 19, 18));
                        break;
                    case CharacterType.CrabbySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1693, 221, 29, 27));
                        break;
                    case CharacterType.SimmonsSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1730, 250, 23, 30));
                        break;
                    case CharacterType.SpororaSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1681, 329, 28, 28));
                        break;
                    case CharacterType.WalrusSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1632, 656, 24, 26));
                        break;
                    case CharacterType.BlueCrabSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1801, 303, 21, 24));
                        break;
                    case CharacterType.PaintGhostSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1732, 656, 12, 28));
                        break;
                    case CharacterType.BlueMantaSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1740, 391, 19, 23));
                        break;
                    case CharacterType.DevourerSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1578, 628, 27, 27));
                        break;
                    case CharacterType.MaoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1737, 189, 14, 31));
                        break;
                    case CharacterType.SeaWaveSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1690, 628, 26, 27));
                        break;
                    case CharacterType.PinkOctoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1889, 303, 26, 24));
                        break;
                    case CharacterType.RawrSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1784, 657, 32, 27));
                        break;
                    case CharacterType.BlueStarfishSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1797, 328, 26, 27));
                        break;
                    case CharacterType.BulbonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1798, 628, 24, 28));
                        break;
                    case CharacterType.HotspotSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1905, 328, 21, 26));
                        break;
                    case CharacterType.KinoHikigaeruSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1768, 890, 30, 36));
                        break;
                    case CharacterType.JadeOakSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1320, 991, 30, 26));
                        break;
                    case CharacterType.HybernocturnSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1527, 510, 24, 29));
                        break;
                    case CharacterType.RedPeachSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1913, 282, 19, 20));
                        break;
                    case CharacterType.SlenticleSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1924, 684, 28, 25));
                        break;
                    case CharacterType.OblongSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(2009, 0, 9, 22));
                        break;
                    case CharacterType.TinyYellowDemonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1885, 158, 18, 17));
                        break;
                    case CharacterType.HogglySkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1826, 250, 26, 30));
                        break;
                    case CharacterType.SnailSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1934, 250, 18, 30));
                        break;
                    case CharacterType.OverseerSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1892, 890, 28, 36));
                        break;
                    case CharacterType.RockTurtleSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1813, 222, 23, 27));
                        break;
                    case CharacterType.DemonBatSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1797, 199, 27, 22));
                        break;
                    case CharacterType.RedEyeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1838, 599, 17, 28));
                        break;
                    case CharacterType.PurplePigSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1909, 223, 25, 26));
                        break;
                    case CharacterType.WormholeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1909, 199, 24, 23));
                        break;
                    case CharacterType.OrangeTriangleSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1916, 657, 21, 26));
                        break;
                    case CharacterType.CactusSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1738, 602, 24, 25));
                        break;
                    case CharacterType.UnihornSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1898, 629, 23, 27));
                        break;
                    case CharacterType.SunthornSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1715, 579, 26, 22));
                        break;
                    case CharacterType.LigonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1497, 451, 24, 30));
                        break;
                    case CharacterType.EagleSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1910, 602, 21, 26));
                        break;
                    case CharacterType.OrangeOrgeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1688, 415, 30, 30));
                        break;
                    case CharacterType.DeathKissSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1820, 391, 31, 22));
                        break;
                    case CharacterType.RockEyeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1573, 482, 24, 27));
                        break;
                    case CharacterType.BasashiSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1627, 510, 25, 28));
                        break;
                    case CharacterType.CzarMiiSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1673, 483, 24, 26));
                        break;
                    case CharacterType.YellowThingSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1773, 483, 22, 26));
                        break;
                    case CharacterType.CandleBoxerSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1731, 510, 24, 27));
                        break;
                    case CharacterType.NuclienSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1597, 449, 22, 32));
                        break;
                    case CharacterType.CruelienSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1948, 391, 23, 23));
                        break;
                    case CharacterType.SodiumCloudSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1812, 414, 28, 28));
                        break;
                    case CharacterType.ZekeSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1928, 847, 26, 42));
                        break;
                    case CharacterType.FairymonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1801, 158, 20, 18));
                        break;
                    case CharacterType.FaceBlockSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1928, 415, 20, 26));
                        break;
                    case CharacterType.OrangeRoboSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1910, 578, 23, 23));
                        break;
                    case CharacterType.DeMimicSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1793, 359, 24, 31));
                        break;
                    case CharacterType.GreenFurballSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1865, 483, 24, 26));
                        break;
                    case CharacterType.GreenEyeMonsterSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1320, 929, 17, 24));
                        break;
                    case CharacterType.KingSagaSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1831, 510, 32, 27));
                        break;
                    case CharacterType.PuddleSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1392, 929, 26, 26));
                        break;
                    case CharacterType.KiraKiraSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1689, 447, 27, 35));
                        break;
                    case CharacterType.HeartBeaterSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1899, 822, 32, 24));
                        break;
                    case CharacterType.PinkSpiderSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1500, 929, 26, 26));
                        break;
                    case CharacterType.VertSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1893, 356, 32, 34));
                        break;
                    case CharacterType.AnguloidSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1801, 448, 31, 34));
                        break;
                    case CharacterType.YoujinakaSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1692, 539, 20, 38));
                        break;
                    case CharacterType.PandaMonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1608, 929, 24, 26));
                        break;
                    case CharacterType.TricoSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1320, 956, 32, 34));
                        break;
                    case CharacterType.EyewantSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1708, 927, 27, 28));
                        break;
                    case CharacterType.KitsuneSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1452, 956, 28, 31));
                        break;
                    case CharacterType.MicroGigantorSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1568, 956, 32, 32));
                        break;
                    case CharacterType.LiveevilSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1801, 177, 14, 18));
                        break;
                    case CharacterType.DeciderForFatesSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1861, 177, 28, 21));
                        break;
                    case CharacterType.ChomperSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1776, 538, 30, 34));
                        break;
                    case CharacterType.RockzillaSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1700, 956, 27, 32));
                        break;
                    case CharacterType.JosephineSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1812, 956, 28, 32));
                        break;
                    case CharacterType.StitchesSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1820, 927, 31, 26));
                        break;
                    case CharacterType.TVMonSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1948, 927, 22, 29));
                        break;
                    case CharacterType.BuffaloWingsSkin2:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1851, 779, 31, 31));
                        break;

                    //Skin3
                    case CharacterType.CosmoSkin3:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1153, 1349, 17, 28));
                        break;

                    ////////////////////////////////////////////////////////////////////////
                    //////////////////           OTHER         /////////////////////
                    ////////////////////////////////////////////////////////////////////////

                    case CharacterType.Barret:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(577, 476, 28, 38));
                        break;
                    case CharacterType.BarretNoArm:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(693, 476, 26, 38));
                        break;
                    case CharacterType.Mum:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(761, 980, 26, 44));
                        break;
                    case CharacterType.Gonky:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(761, 941, 27, 38));
                        break;
                    case CharacterType.Eric:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(869, 986, 32, 38));
                        break;
                    case CharacterType.Milla:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1293, 0, 32, 40));
                        break;
                    case CharacterType.OldAdventurer:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1252, 416, 29, 37),
                            new Rectangle(495, 1378, 29, 37), new Rectangle(1252, 416, 29, 37),
                            new Rectangle(1252, 416, 29, 37));
                        break;
                    case CharacterType.PVPKnight:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1265, 309, 34, 45));
                        break;
                    case CharacterType.Bill:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1025, 0, 44, 39));
                        break;
                    case CharacterType.TrackerGirl:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1660, 848, 33, 41));
                        break;
                    case CharacterType.DemonGuard:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(592, 929, 103, 107));
                        break;
                    case CharacterType.Summer:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1444, 989, 44, 40));
                        break;
                    case CharacterType.Shopkeeper:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1878, 1531, 40, 38));
                        break;
                    case CharacterType.Dad:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1014, 1651, 31, 43));
                        break;

                    case CharacterType.BreedingGuy:
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(1878, 1531, 40, 38));
                        break;
                    case >= CharacterType.G_First_Brazier and <= CharacterType.HIDDEN:
                        // The tower guardians and the hidden portrait have no art of their own yet: a
                        // blank monster-sized frame.
                        characterinfo[(int)charactertype] = new CharacterInfo(new Rectangle(0, 0, 32, 32));
                        break;
                }
            }
            return characterinfo[(int)charactertype];
        }


        internal static CharacterType GetSkin(CharacterType BaseCharacater, int SkinType)
        {
            if (SkinType == 1)
            {
                switch(BaseCharacater)
                {
                    case CharacterType.SoulBlob:
                        return CharacterType.SoulBlobSkin1;
                    case CharacterType.BlueSpiky:
                        return CharacterType.BlueSpikySkin1;
                    case CharacterType.ResidentEye:
                        return CharacterType.ResidentEyeSkin1;
                    case CharacterType.GreenTerror:
                        return CharacterType.GreenTerrorSkin1;
                    case CharacterType.Triclops:
                        return CharacterType.TriclopsSkin1;
                    case CharacterType.Destruktor:
                        return CharacterType.DestruktorSkin1;
                    case CharacterType.Cacodemon:
                        return CharacterType.CacodemonSkin1;
                    case CharacterType.Yamauba:
                        return CharacterType.YamaubaSkin1;
                    case CharacterType.Nuon:
                        return CharacterType.NuonSkin1;
                    case CharacterType.StringBall:
                        return CharacterType.StringBallSkin1;
                    case CharacterType.Voxel:
                        return CharacterType.VoxelSkin1;
                    case CharacterType.OtakuHunter:
                        return CharacterType.OtakuHunterSkin1;
                    case CharacterType.Cosmo:
                        return CharacterType.CosmoSkin1;
                    case CharacterType.Opticrims:
                        return CharacterType.OpticrimsSkin1;
                    case CharacterType.ThoughtBag:
                        return CharacterType.ThoughtBagSkin1;
                    case CharacterType.HorrorMutant:
                        return CharacterType.HorrorMutantSkin1;
                    case CharacterType.Sharpee:
                        return CharacterType.SharpeeSkin1;
                    case CharacterType.OrangeHairball:
                        return CharacterType.OrangeHairballSkin1;
                    case CharacterType.Vulgarus:
                        return CharacterType.VulgarusSkin1;
                    case CharacterType.Doom:
                        return CharacterType.DoomSkin1;
                    case CharacterType.TriEye:
                        return CharacterType.TriEyeSkin1;
                    case CharacterType.Mummy:
                        return CharacterType.MummySkin1;
                    case CharacterType.BlueDiamond:
                        return CharacterType.BlueDiamondSkin1;
                    case CharacterType.Radian:
                        return CharacterType.RadianSkin1;
                    case CharacterType.Soylent:
                        return CharacterType.SoylentSkin1;
                    case CharacterType.Gorgle:
                        return CharacterType.GorgleSkin1;
                    case CharacterType.Greenie:
                        return CharacterType.GreenieSkin1;
                    case CharacterType.Screws:
                        return CharacterType.ScrewsSkin1;
                    case CharacterType.Ricochet:
                        return CharacterType.RicochetSkin1;
                    case CharacterType.Yellulon:
                        return CharacterType.YellulonSkin1;
                    case CharacterType.EarthBall:
                        return CharacterType.EarthBallSkin1;
                    case CharacterType.GreenEyeBall:
                        return CharacterType.GreenEyeBallSkin1;
                    case CharacterType.SpaceGoat:
                        return CharacterType.SpaceGoatSkin1;
                    case CharacterType.ElfSapling:
                        return CharacterType.ElfSaplingSkin1;
                    case CharacterType.Xenon:
                        return CharacterType.XenonSkin1;
                    case CharacterType.ToxicBlob:
                        return CharacterType.ToxicBlobSkin1;
                    case CharacterType.Zinting:
                        return CharacterType.ZintingSkin1;
                    case CharacterType.Paraplant:
                        return CharacterType.ParaplantSkin1;
                    case CharacterType.TigerBounce:
                        return CharacterType.TigerBounceSkin1;
                    case CharacterType.Jubokko:
                        return CharacterType.JubokkoSkin1;
                    case CharacterType.Amazon:
                        return CharacterType.AmazonSkin1;
                    case CharacterType.Pinky:
                        return CharacterType.PinkySkin1;
                    case CharacterType.RedBug:
                        return CharacterType.RedBugSkin1;
                    case CharacterType.Lwo:
                        return CharacterType.LwoSkin1;
                    case CharacterType.Bullzor:
                        return CharacterType.BullzorSkin1;
                    case CharacterType.PurpleMush:
                        return CharacterType.PurpleMushSkin1;
                    case CharacterType.Eggburgenejal:
                        return CharacterType.EggburgenejalSkin1;
                    case CharacterType.Hankor:
                        return CharacterType.HankorSkin1;
                    case CharacterType.JellySlime:
                        return CharacterType.JellySlimeSkin1;
                    case CharacterType.Stumper:
                        return CharacterType.StumperSkin1;
                    case CharacterType.PurpleDino:
                        return CharacterType.PurpleDinoSkin1;
                    case CharacterType.BigBee:
                        return CharacterType.BigBeeSkin1;
                    case CharacterType.Nintoid:
                        return CharacterType.NintoidSkin1;
                    case CharacterType.PurpleRabbit:
                        return CharacterType.PurpleRabbitSkin1;
                    case CharacterType.BocBoc:
                        return CharacterType.BocBocSkin1;
                    case CharacterType.RockBlock:
                        return CharacterType.RockBlockSkin1;
                    case CharacterType.WoodFairy:
                        return CharacterType.WoodFairySkin1;
                    case CharacterType.SkullDemon:
                        return CharacterType.SkullDemonSkin1;
                    case CharacterType.GreenFairy:
                        return CharacterType.GreenFairySkin1;
                    case CharacterType.FrogVine:
                        return CharacterType.FrogVineSkin1;
                    case CharacterType.WaterSpirit:
                        return CharacterType.WaterSpiritSkin1;
                    case CharacterType.Magicod:
                        return CharacterType.MagicodSkin1;
                    case CharacterType.Octo:
                        return CharacterType.OctoSkin1;
                    case CharacterType.CrabBall:
                        return CharacterType.CrabBallSkin1;
                    case CharacterType.Clams:
                        return CharacterType.ClamsSkin1;
                    case CharacterType.AmoebaCultist:
                        return CharacterType.AmoebaCultistSkin1;
                    case CharacterType.PurpleBlob:
                        return CharacterType.PurpleBlobSkin1;
                    case CharacterType.BlueJellyfish:
                        return CharacterType.BlueJellyfishSkin1;
                    case CharacterType.UltimateTerror:
                        return CharacterType.UltimateTerrorSkin1;
                    case CharacterType.Clawster:
                        return CharacterType.ClawsterSkin1;
                    case CharacterType.Kyary:
                        return CharacterType.KyarySkin1;
                    case CharacterType.SeaBear:
                        return CharacterType.SeaBearSkin1;
                    case CharacterType.Bushnell:
                        return CharacterType.BushnellSkin1;
                    case CharacterType.PinkClam:
                        return CharacterType.PinkClamSkin1;
                    case CharacterType.Womper:
                        return CharacterType.WomperSkin1;
                    case CharacterType.IceSpike:
                        return CharacterType.IceSpikeSkin1;
                    case CharacterType.Crabby:
                        return CharacterType.CrabbySkin1;
                    case CharacterType.Simmons:
                        return CharacterType.SimmonsSkin1;
                    case CharacterType.Sporora:
                        return CharacterType.SpororaSkin1;
                    case CharacterType.Walrus:
                        return CharacterType.WalrusSkin1;
                    case CharacterType.BlueCrab:
                        return CharacterType.BlueCrabSkin1;
                    case CharacterType.PaintGhost:
                        return CharacterType.PaintGhostSkin1;
                    case CharacterType.BlueManta:
                        return CharacterType.BlueMantaSkin1;
                    case CharacterType.Devourer:
                        return CharacterType.DevourerSkin1;
                    case CharacterType.Mao:
                        return CharacterType.MaoSkin1;
                    case CharacterType.SeaWave:
                        return CharacterType.SeaWaveSkin1;
                    case CharacterType.PinkOcto:
                        return CharacterType.PinkOctoSkin1;
                    case CharacterType.Rawr:
                        return CharacterType.RawrSkin1;
                    case CharacterType.BlueStarfish:
                        return CharacterType.BlueStarfishSkin1;
                    case CharacterType.Bulbon:
                        return CharacterType.BulbonSkin1;
                    case CharacterType.Hotspot:
                        return CharacterType.HotspotSkin1;
                    case CharacterType.KinoHikigaeru:
                        return CharacterType.KinoHikigaeruSkin1;
                    case CharacterType.JadeOak:
                        return CharacterType.JadeOakSkin1;
                    case CharacterType.Hybernocturn:
                        return CharacterType.HybernocturnSkin1;
                    case CharacterType.RedPeach:
                        return CharacterType.RedPeachSkin1;
                    case CharacterType.Slenticle:
                        return CharacterType.SlenticleSkin1;
                    case CharacterType.Oblong:
                        return CharacterType.OblongSkin1;
                    case CharacterType.TinyYellowDemon:
                        return CharacterType.TinyYellowDemonSkin1;
                    case CharacterType.Hoggly:
                        return CharacterType.HogglySkin1;
                    case CharacterType.Snail:
                        return CharacterType.SnailSkin1;
                    case CharacterType.Overseer:
                        return CharacterType.OverseerSkin1;
                    case CharacterType.RockTurtle:
                        return CharacterType.RockTurtleSkin1;
                    case CharacterType.DemonBat:
                        return CharacterType.DemonBatSkin1;
                    case CharacterType.RedEye:
                        return CharacterType.RedEyeSkin1;
                    case CharacterType.PurplePig:
                        return CharacterType.PurplePigSkin1;
                    case CharacterType.Wormhole:
                        return CharacterType.WormholeSkin1;
                    case CharacterType.OrangeTriangle:
                        return CharacterType.OrangeTriangleSkin1;
                    case CharacterType.Cactus:
                        return CharacterType.CactusSkin1;
                    case CharacterType.Unihorn:
                        return CharacterType.UnihornSkin1;
                    case CharacterType.Sunthorn:
                        return CharacterType.SunthornSkin1;
                    case CharacterType.Ligon:
                        return CharacterType.LigonSkin1;
                    case CharacterType.Eagle:
                        return CharacterType.EagleSkin1;
                    case CharacterType.OrangeOrge:
                        return CharacterType.OrangeOrgeSkin1;
                    case CharacterType.DeathKiss:
                        return CharacterType.DeathKissSkin1;
                    case CharacterType.RockEye:
                        return CharacterType.RockEyeSkin1;
                    case CharacterType.Basashi:
                        return CharacterType.BasashiSkin1;
                    case CharacterType.CzarMii:
                        return CharacterType.CzarMiiSkin1;
                    case CharacterType.YellowThing:
                        return CharacterType.YellowThingSkin1;
                    case CharacterType.CandleBoxer:
                        return CharacterType.CandleBoxerSkin1;
                    case CharacterType.Nuclien:
                        return CharacterType.NuclienSkin1;
                    case CharacterType.Cruelien:
                        return CharacterType.CruelienSkin1;
                    case CharacterType.SodiumCloud:
                        return CharacterType.SodiumCloudSkin1;
                    case CharacterType.Zeke:
                        return CharacterType.ZekeSkin1;
                    case CharacterType.Fairymon:
                        return CharacterType.FairymonSkin1;
                    case CharacterType.FaceBlock:
                        return CharacterType.FaceBlockSkin1;
                    case CharacterType.OrangeRobo:
                        return CharacterType.OrangeRoboSkin1;
                    case CharacterType.DeMimic:
                        return CharacterType.DeMimicSkin1;
                    case CharacterType.GreenFurball:
                        return CharacterType.GreenFurballSkin1;
                    case CharacterType.GreenEyeMonster:
                        return CharacterType.GreenEyeMonsterSkin1;
                    case CharacterType.KingSaga:
                        return CharacterType.KingSagaSkin1;
                    case CharacterType.Puddle:
                        return CharacterType.PuddleSkin1;
                    case CharacterType.KiraKira:
                        return CharacterType.KiraKiraSkin1;
                    case CharacterType.HeartBeater:
                        return CharacterType.HeartBeaterSkin1;
                    case CharacterType.PinkSpider:
                        return CharacterType.PinkSpiderSkin1;
                    case CharacterType.Vert:
                        return CharacterType.VertSkin1;
                    case CharacterType.Anguloid:
                        return CharacterType.AnguloidSkin1;
                    case CharacterType.Youjinaka:
                        return CharacterType.YoujinakaSkin1;
                    case CharacterType.PandaMon:
                        return CharacterType.PandaMonSkin1;
                    case CharacterType.Trico:
                        return CharacterType.TricoSkin1;
                    case CharacterType.Eyewant:
                        return CharacterType.EyewantSkin1;
                    case CharacterType.Kitsune:
                        return CharacterType.KitsuneSkin1;
                    case CharacterType.MicroGigantor:
                        return CharacterType.MicroGigantorSkin1;
                    case CharacterType.Liveevil:
                        return CharacterType.LiveevilSkin1;
                    case CharacterType.DeciderForFates:
                        return CharacterType.DeciderForFatesSkin1;
                    case CharacterType.Chomper:
                        return CharacterType.ChomperSkin1;
                    case CharacterType.Rockzilla:
                        return CharacterType.RockzillaSkin1;
                    case CharacterType.Josephine:
                        return CharacterType.JosephineSkin1;
                    case CharacterType.Stitches:
                        return CharacterType.StitchesSkin1;
                    case CharacterType.TVMon:
                        return CharacterType.TVMonSkin1;
                    case CharacterType.BuffaloWings:
                        return CharacterType.BuffaloWingsSkin1;
                }
            }
            if (SkinType == 2)
            {
                switch (BaseCharacater)
                {
                    case CharacterType.ResidentEye:
                        return CharacterType.ResidentEyeSkin2;
                    case CharacterType.GreenTerror:
                        return CharacterType.GreenTerrorSkin2;
                    case CharacterType.Triclops:
                        return CharacterType.TriclopsSkin2;
                    case CharacterType.Destruktor:
                        return CharacterType.DestruktorSkin2;
                    case CharacterType.Cacodemon:
                        return CharacterType.CacodemonSkin2;
                    case CharacterType.SoulBlob:
                        return CharacterType.SoulBlobSkin2;
                    case CharacterType.Yamauba:
                        return CharacterType.YamaubaSkin2;
                    case CharacterType.Nuon:
                        return CharacterType.NuonSkin2;
                    case CharacterType.StringBall:
                        return CharacterType.StringBallSkin2;
                    case CharacterType.Voxel:
                        return CharacterType.VoxelSkin2;
                    case CharacterType.OtakuHunter:
                        return CharacterType.OtakuHunterSkin2;
                    case CharacterType.Cosmo:
                        return CharacterType.CosmoSkin2;
                    case CharacterType.Opticrims:
                        return CharacterType.OpticrimsSkin2;
                    case CharacterType.ThoughtBag:
                        return CharacterType.ThoughtBagSkin2;
                    case CharacterType.HorrorMutant:
                        return CharacterType.HorrorMutantSkin2;
                    case CharacterType.Sharpee:
                        return CharacterType.SharpeeSkin2;
                    case CharacterType.OrangeHairball:
                        return CharacterType.OrangeHairballSkin2;
                    case CharacterType.Vulgarus:
                        return CharacterType.VulgarusSkin2;
                    case CharacterType.Doom:
                        return CharacterType.DoomSkin2;
                    case CharacterType.TriEye:
                        return CharacterType.TriEyeSkin2;
                    case CharacterType.Mummy:
                        return CharacterType.MummySkin2;
                    case CharacterType.BlueDiamond:
                        return CharacterType.BlueDiamondSkin2;
                    case CharacterType.Radian:
                        return CharacterType.RadianSkin2;
                    case CharacterType.BlueSpiky:
                        return CharacterType.BlueSpikySkin2;
                    case CharacterType.Soylent:
                        return CharacterType.SoylentSkin2;
                    case CharacterType.Gorgle:
                        return CharacterType.GorgleSkin2;
                    case CharacterType.Greenie:
                        return CharacterType.GreenieSkin2;
                    case CharacterType.Screws:
                        return CharacterType.ScrewsSkin2;
                    case CharacterType.Ricochet:
                        return CharacterType.RicochetSkin2;
                    case CharacterType.Yellulon:
                        return CharacterType.YellulonSkin2;
                    case CharacterType.EarthBall:
                        return CharacterType.EarthBallSkin2;
                    case CharacterType.GreenEyeBall:
                        return CharacterType.GreenEyeBallSkin2;
                    case CharacterType.SpaceGoat:
                        return CharacterType.SpaceGoatSkin2;
                    case CharacterType.ElfSapling:
                        return CharacterType.ElfSaplingSkin2;
                    case CharacterType.Xenon:
                        return CharacterType.XenonSkin2;
                    case CharacterType.ToxicBlob:
                        return CharacterType.ToxicBlobSkin2;
                    case CharacterType.Zinting:
                        return CharacterType.ZintingSkin2;
                    case CharacterType.Paraplant:
                        return CharacterType.ParaplantSkin2;
                    case CharacterType.TigerBounce:
                        return CharacterType.TigerBounceSkin2;
                    case CharacterType.Jubokko:
                        return CharacterType.JubokkoSkin2;
                    case CharacterType.Amazon:
                        return CharacterType.AmazonSkin2;
                    case CharacterType.Pinky:
                        return CharacterType.PinkySkin2;
                    case CharacterType.RedBug:
                        return CharacterType.RedBugSkin2;
                    case CharacterType.Lwo:
                        return CharacterType.LwoSkin2;
                    case CharacterType.Bullzor:
                        return CharacterType.BullzorSkin2;
                    case CharacterType.PurpleMush:
                        return CharacterType.PurpleMushSkin2;
                    case CharacterType.Eggburgenejal:
                        return CharacterType.EggburgenejalSkin2;
                    case CharacterType.Hankor:
                        return CharacterType.HankorSkin2;
                    case CharacterType.JellySlime:
                        return CharacterType.JellySlimeSkin2;
                    case CharacterType.Stumper:
                        return CharacterType.StumperSkin2;
                    case CharacterType.PurpleDino:
                        return CharacterType.PurpleDinoSkin2;
                    case CharacterType.BigBee:
                        return CharacterType.BigBeeSkin2;
                    case CharacterType.Nintoid:
                        return CharacterType.NintoidSkin2;
                    case CharacterType.PurpleRabbit:
                        return CharacterType.PurpleRabbitSkin2;
                    case CharacterType.BocBoc:
                        return CharacterType.BocBocSkin2;
                    case CharacterType.RockBlock:
                        return CharacterType.RockBlockSkin2;
                    case CharacterType.WoodFairy:
                        return CharacterType.WoodFairySkin2;
                    case CharacterType.SkullDemon:
                        return CharacterType.SkullDemonSkin2;
                    case CharacterType.GreenFairy:
                        return CharacterType.GreenFairySkin2;
                    case CharacterType.FrogVine:
                        return CharacterType.FrogVineSkin2;
                    case CharacterType.WaterSpirit:
                        return CharacterType.WaterSpiritSkin2;
                    case CharacterType.Magicod:
                        return CharacterType.MagicodSkin2;
                    case CharacterType.Octo:
                        return CharacterType.OctoSkin2;
                    case CharacterType.CrabBall:
                        return CharacterType.CrabBallSkin2;
                    case CharacterType.Clams:
                        return CharacterType.ClamsSkin2;
                    case CharacterType.AmoebaCultist:
                        return CharacterType.AmoebaCultistSkin2;
                    case CharacterType.PurpleBlob:
                        return CharacterType.PurpleBlobSkin2;
                    case CharacterType.BlueJellyfish:
                        return CharacterType.BlueJellyfishSkin2;
                    case CharacterType.UltimateTerror:
                        return CharacterType.UltimateTerrorSkin2;
                    case CharacterType.Clawster:
                        return CharacterType.ClawsterSkin2;
                    case CharacterType.Kyary:
                        return CharacterType.KyarySkin2;
                    case CharacterType.SeaBear:
                        return CharacterType.SeaBearSkin2;
                    case CharacterType.Bushnell:
                        return CharacterType.BushnellSkin2;
                    case CharacterType.PinkClam:
                        return CharacterType.PinkClamSkin2;
                    case CharacterType.Womper:
                        return CharacterType.WomperSkin2;
                    case CharacterType.IceSpike:
                        return CharacterType.IceSpikeSkin2;
                    case CharacterType.Crabby:
                        return CharacterType.CrabbySkin2;
                    case CharacterType.Simmons:
                        return CharacterType.SimmonsSkin2;
                    case CharacterType.Sporora:
                        return CharacterType.SpororaSkin2;
                    case CharacterType.Walrus:
                        return CharacterType.WalrusSkin2;
                    case CharacterType.BlueCrab:
                        return CharacterType.BlueCrabSkin2;
                    case CharacterType.PaintGhost:
                        return CharacterType.PaintGhostSkin2;
                    case CharacterType.BlueManta:
                        return CharacterType.BlueMantaSkin2;
                    case CharacterType.Devourer:
                        return CharacterType.DevourerSkin2;
                    case CharacterType.Mao:
                        return CharacterType.MaoSkin2;
                    case CharacterType.SeaWave:
                        return CharacterType.SeaWaveSkin2;
                    case CharacterType.PinkOcto:
                        return CharacterType.PinkOctoSkin2;
                    case CharacterType.Rawr:
                        return CharacterType.RawrSkin2;
                    case CharacterType.BlueStarfish:
                        return CharacterType.BlueStarfishSkin2;
                    case CharacterType.Bulbon:
                        return CharacterType.BulbonSkin2;
                    case CharacterType.Hotspot:
                        return CharacterType.HotspotSkin2;
                    case CharacterType.KinoHikigaeru:
                        return CharacterType.KinoHikigaeruSkin2;
                    case CharacterType.JadeOak:
                        return CharacterType.JadeOakSkin2;
                    case CharacterType.Hybernocturn:
                        return CharacterType.HybernocturnSkin2;
                    case CharacterType.RedPeach:
                        return CharacterType.RedPeachSkin2;
                    case CharacterType.Slenticle:
                        return CharacterType.SlenticleSkin2;
                    case CharacterType.Oblong:
                        return CharacterType.OblongSkin2;
                    case CharacterType.TinyYellowDemon:
                        return CharacterType.TinyYellowDemonSkin2;
                    case CharacterType.Hoggly:
                        return CharacterType.HogglySkin2;
                    case CharacterType.Snail:
                        return CharacterType.SnailSkin2;
                    case CharacterType.Overseer:
                        return CharacterType.OverseerSkin2;
                    case CharacterType.RockTurtle:
                        return CharacterType.RockTurtleSkin2;
                    case CharacterType.DemonBat:
                        return CharacterType.DemonBatSkin2;
                    case CharacterType.RedEye:
                        return CharacterType.RedEyeSkin2;
                    case CharacterType.PurplePig:
                        return CharacterType.PurplePigSkin2;
                    case CharacterType.Wormhole:
                        return CharacterType.WormholeSkin2;
                    case CharacterType.OrangeTriangle:
                        return CharacterType.OrangeTriangleSkin2;
                    case CharacterType.Cactus:
                        return CharacterType.CactusSkin2;
                    case CharacterType.Unihorn:
                        return CharacterType.UnihornSkin2;
                    case CharacterType.Sunthorn:
                        return CharacterType.SunthornSkin2;
                    case CharacterType.Ligon:
                        return CharacterType.LigonSkin2;
                    case CharacterType.Eagle:
                        return CharacterType.EagleSkin2;
                    case CharacterType.OrangeOrge:
                        return CharacterType.OrangeOrgeSkin2;
                    case CharacterType.DeathKiss:
                        return CharacterType.DeathKissSkin2;
                    case CharacterType.RockEye:
                        return CharacterType.RockEyeSkin2;
                    case CharacterType.Basashi:
                        return CharacterType.BasashiSkin2;
                    case CharacterType.CzarMii:
                        return CharacterType.CzarMiiSkin2;
                    case CharacterType.YellowThing:
                        return CharacterType.YellowThingSkin2;
                    case CharacterType.CandleBoxer:
                        return CharacterType.CandleBoxerSkin2;
                    case CharacterType.Nuclien:
                        return CharacterType.NuclienSkin2;
                    case CharacterType.Cruelien:
                        return CharacterType.CruelienSkin2;
                    case CharacterType.SodiumCloud:
                        return CharacterType.SodiumCloudSkin2;
                    case CharacterType.Zeke:
                        return CharacterType.ZekeSkin2;
                    case CharacterType.Fairymon:
                        return CharacterType.FairymonSkin2;
                    case CharacterType.FaceBlock:
                        return CharacterType.FaceBlockSkin2;
                    case CharacterType.OrangeRobo:
                        return CharacterType.OrangeRoboSkin2;
                    case CharacterType.DeMimic:
                        return CharacterType.DeMimicSkin2;
                    case CharacterType.GreenFurball:
                        return CharacterType.GreenFurballSkin2;
                    case CharacterType.GreenEyeMonster:
                        return CharacterType.GreenEyeMonsterSkin2;
                    case CharacterType.KingSaga:
                        return CharacterType.KingSagaSkin2;
                    case CharacterType.Puddle:
                        return CharacterType.PuddleSkin2;
                    case CharacterType.KiraKira:
                        return CharacterType.KiraKiraSkin2;
                    case CharacterType.HeartBeater:
                        return CharacterType.HeartBeaterSkin2;
                    case CharacterType.PinkSpider:
                        return CharacterType.PinkSpiderSkin2;
                    case CharacterType.Vert:
                        return CharacterType.VertSkin2;
                    case CharacterType.Anguloid:
                        return CharacterType.AnguloidSkin2;
                    case CharacterType.Youjinaka:
                        return CharacterType.YoujinakaSkin2;
                    case CharacterType.PandaMon:
                        return CharacterType.PandaMonSkin2;
                    case CharacterType.Trico:
                        return CharacterType.TricoSkin2;
                    case CharacterType.Eyewant:
                        return CharacterType.EyewantSkin2;
                    case CharacterType.Kitsune:
                        return CharacterType.KitsuneSkin2;
                    case CharacterType.MicroGigantor:
                        return CharacterType.MicroGigantorSkin2;
                    case CharacterType.Liveevil:
                        return CharacterType.LiveevilSkin2;
                    case CharacterType.DeciderForFates:
                        return CharacterType.DeciderForFatesSkin2;
                    case CharacterType.Chomper:
                        return CharacterType.ChomperSkin2;
                    case CharacterType.Rockzilla:
                        return CharacterType.RockzillaSkin2;
                    case CharacterType.Josephine:
                        return CharacterType.JosephineSkin2;
                    case CharacterType.Stitches:
                        return CharacterType.StitchesSkin2;
                    case CharacterType.TVMon:
                        return CharacterType.TVMonSkin2;
                    case CharacterType.BuffaloWings:
                        return CharacterType.BuffaloWingsSkin2;
                    default:
                        return BaseCharacater;
                }
            }
            if (SkinType == 3)
            {
                switch (BaseCharacater)
                {
                    case CharacterType.Cosmo:
                        return CharacterType.CosmoSkin3;
                }
            }
            else if (SkinType > 1)
            {
                throw new Exception("Skin does not exist");
            }

            

            return BaseCharacater;
        }            

        internal static Texture2D GetThisTexture(CharacterType character, int Skin = 0)
        {
            if (character == 0)
            {
                return AssetContainer.Interiors;
            }
            else if (Skin > 0)
            {
                if(Skin == 1)
                {
                    return AssetContainer.DungeonSheet;
                }
                else if (Skin == 2)
                {
                    return AssetContainer.DungeonSheet;
                }
                else if (Skin == 3)
                {
                    return AssetContainer.DungeonSheet;
                }
                else
                {
                    throw new Exception("HUH! need to know laaah");
                }
            }
            else
            {
                switch (character)
                {   
                    case CharacterType.PurpleMush:
                    case CharacterType.BigBee:
                    case CharacterType.PurpleRabbit:
                    case CharacterType.GreenFairy:
                    case CharacterType.FrogVine:
                    case CharacterType.CrabBall:
                    case CharacterType.PurpleBlob:
                    case CharacterType.SeaWave:
                    case CharacterType.RedEye:
                    case CharacterType.PurplePig:
                    case CharacterType.RockEye:
                    case CharacterType.CandleBoxer:
                    case CharacterType.GreenEyeMonster:
                    case CharacterType.PandaMon:

                    //Variant and skin
                    case CharacterType.SoulBlobVariant:
                    case CharacterType.CacodemonVariant:
                    case CharacterType.ResidentEyeVariant:
                    case CharacterType.TriclopsVariant:
                    case CharacterType.VoxelVariant:
                    case CharacterType.OtakuHunterVariant:
                    case CharacterType.CosmoVariant:
                    case CharacterType.ThoughtBagVariant:
                    case CharacterType.SharpeeVariant:
                    case CharacterType.OrangeHairballVariant:
                    case CharacterType.DoomVariant:
                    case CharacterType.MummyVariant:
                    case CharacterType.BlueDiamondVariant:
                    case CharacterType.BlueSpikyVariant:
                    case CharacterType.GreenieVariant:
                    case CharacterType.RicochetVariant:
                    case CharacterType.YellulonVariant:
                    case CharacterType.EarthBallVariant:
                    case CharacterType.SpaceGoatVariant:
                    case CharacterType.XenonVariant:
                    case CharacterType.ParaplantVariant:
                    case CharacterType.TigerBounceVariant:
                    case CharacterType.JubokkoVariant:
                    case CharacterType.AmazonVariant:
                    case CharacterType.PinkyVariant:
                    case CharacterType.RedBugVariant:
                    case CharacterType.PurpleMushVariant:
                    case CharacterType.JellySlimeVariant:
                    case CharacterType.StumperVariant:
                    case CharacterType.PurpleDinoVariant:
                    case CharacterType.PurpleRabbitVariant:
                    case CharacterType.BocBocVariant:
                    case CharacterType.WoodFairyVariant:
                    case CharacterType.SkullDemonVariant:
                    case CharacterType.GreenFairyVariant:
                    case CharacterType.WaterSpiritVariant:
                    case CharacterType.MagicodVariant:
                    case CharacterType.CrabBallVariant:
                    case CharacterType.AmoebaCultistVariant:
                    case CharacterType.BlueJellyfishVariant:
                    case CharacterType.ClawsterVariant:
                    case CharacterType.KyaryVariant:
                    case CharacterType.SeaBearVariant:
                    case CharacterType.PinkClamVariant:
                    case CharacterType.IceSpikeVariant:
                    case CharacterType.CrabbyVariant:
                    case CharacterType.WalrusVariant:
                    case CharacterType.BlueCrabVariant:
                    case CharacterType.BlueMantaVariant:
                    case CharacterType.MaoVariant:
                    case CharacterType.SeaWaveVariant:
                    case CharacterType.PinkOctoVariant:
                    case CharacterType.RawrVariant:

                    case CharacterType.KinoHikigaeruVariant:
                    case CharacterType.JadeOakVariant:
                    case CharacterType.RedPeachVariant:
                    case CharacterType.OblongVariant:
                    case CharacterType.HogglyVariant:
                    case CharacterType.SnailVariant:
                    case CharacterType.RockTurtleVariant:
                    case CharacterType.DemonBatVariant:
                    case CharacterType.RedEyeVariant:
                    case CharacterType.WormholeVariant:
                    case CharacterType.CactusVariant:
                    case CharacterType.UnihornVariant:
                    case CharacterType.EagleVariant:
                    case CharacterType.OrangeOrgeVariant:
                    case CharacterType.DeathKissVariant:
                    case CharacterType.CzarMiiVariant:
                    case CharacterType.YellowThingVariant:
                    case CharacterType.CandleBoxerVariant:
                    case CharacterType.SodiumCloudVariant:
                    case CharacterType.FairymonVariant:
                    case CharacterType.FaceBlockVariant:
                    case CharacterType.OrangeRoboVariant:
                    case CharacterType.GreenFurballVariant:
                    case CharacterType.KingSagaVariant:
                    case CharacterType.KiraKiraVariant:
                    case CharacterType.HeartBeaterVariant:
                    case CharacterType.VertVariant:
                    case CharacterType.AnguloidVariant:
                    case CharacterType.PandaMonVariant:
                    case CharacterType.EyewantVariant:
                    case CharacterType.KitsuneVariant:
                    case CharacterType.MicroGigantorVariant:
                    case CharacterType.ChomperVariant:
                    case CharacterType.RockzillaVariant:
                    case CharacterType.StitchesVariant:
                    case CharacterType.BuffaloWingsVariant:
                    case CharacterType.Milla:
                    case CharacterType.OldAdventurer:
                    case CharacterType.PVPKnight:
                    case CharacterType.TrackerGirl:
                    case CharacterType.DemonGuard:
                    case CharacterType.Bill:
                    case CharacterType.Summer:
                    case CharacterType.Dad:
                    case CharacterType.BreedingGuy:
                        return AssetContainer.DungeonSheet;
                    case CharacterType.Shopkeeper:
                        return AssetContainer.Interiors;
                    case CharacterType.BossCacodemon:
                        return AssetContainer.Interiors;
                    case CharacterType.Hero:
                        return AssetContainer.Interiors;
                    default:
                        return AssetContainer.SpriteSheet;
                }
            }
        }

        internal static CharacterType GetStringToCharacterType(string Name)
        {
            switch (Name)
            {

                case "GreenEyeBall":
                    return CharacterType.GreenEyeBall;
                case "Vert":
                    return CharacterType.Vert;
                case "SeaBear":
                    return CharacterType.SeaBear;
                case "EarthBall":
                    return CharacterType.EarthBall;
                case "KinoHikigaeru":
                    return CharacterType.KinoHikigaeru;
                case "Rockzilla":
                    return CharacterType.Rockzilla;
                case "Yamauba":
                    return CharacterType.Yamauba;
                case "ThoughtBag":
                    return CharacterType.ThoughtBag;
                case "JadeOak":
                    return CharacterType.JadeOak;
                case "Xenon":
                    return CharacterType.Xenon;
                case "Anguloid":
                    return CharacterType.Anguloid;
                case "Rawr":
                    return CharacterType.Rawr;
                case "ResidentEye":
                    return CharacterType.ResidentEye;
                case "GreenTerror":
                    return CharacterType.GreenTerror;
                case "Destruktor":
                    return CharacterType.Destruktor;
                case "Triclops":
                    return CharacterType.Triclops;
                case "BocBoc":
                    return CharacterType.BocBoc;
                case "Cacodemon":
                    return CharacterType.Cacodemon;
                case "MicroGigantor":
                    return CharacterType.MicroGigantor;
                case "HorrorMutant":
                    return CharacterType.HorrorMutant;
                case "Nuon":
                    return CharacterType.Nuon;
                case "OtakuHunter":
                    return CharacterType.OtakuHunter;
                case "ToxicBlob":
                    return CharacterType.ToxicBlob;
                case "Voxel":
                    return CharacterType.Voxel;
                case "HeartBeater":
                    return CharacterType.HeartBeater;
                case "Sharpee":
                    return CharacterType.Sharpee;
                case "Hotspot":
                    return CharacterType.Hotspot;
                case "ElfSapling":
                    return CharacterType.ElfSapling;
                case "WaterSpirit":
                    return CharacterType.WaterSpirit;
                case "Slenticle":
                    return CharacterType.Slenticle;
                case "Octo":
                    return CharacterType.Octo;
                case "Zinting":
                    return CharacterType.Zinting;
                case "TriEye":
                    return CharacterType.TriEye;
                case "Doom":
                    return CharacterType.Doom;
                case "Vulgarus":
                    return CharacterType.Vulgarus;
                case "Cosmo":
                    return CharacterType.Cosmo;
                case "Opticrims":
                    return CharacterType.Opticrims;
                case "Magicod":
                    return CharacterType.Magicod;
                case "Chomper":
                    return CharacterType.Chomper;
                case "Radian":
                    return CharacterType.Radian;
                case "Ricochet":
                    return CharacterType.Ricochet;
                case "AmoebaCultist":
                    return CharacterType.AmoebaCultist;
                case "Overseer":
                    return CharacterType.Overseer;
                case "Eggburgenejal":
                    return CharacterType.Eggburgenejal;
                case "Oblong":
                    return CharacterType.Oblong;
                case "SodiumCloud":
                    return CharacterType.SodiumCloud;
                case "UltimateTerror":
                    return CharacterType.UltimateTerror;
                case "Devourer":
                    return CharacterType.Devourer;
                case "Soylent":
                    return CharacterType.Soylent;
                case "Womper":
                    return CharacterType.Womper;
                case "Hoggly":
                    return CharacterType.Hoggly;
                case "Gorgle":
                    return CharacterType.Gorgle;
                case "Bullzor":
                    return CharacterType.Bullzor;
                case "CzarMii":
                    return CharacterType.CzarMii;
                case "Liveevil":
                    return CharacterType.Liveevil;
                case "DeciderForFates":
                    return CharacterType.DeciderForFates;
                case "Nintoid":
                    return CharacterType.Nintoid;
                case "Hybernocturn":
                    return CharacterType.Hybernocturn;
                case "Hankor":
                    return CharacterType.Hankor;
                case "Lwo":
                    return CharacterType.Lwo;
                case "Ligon":
                    return CharacterType.Ligon;
                case "DeMimic":
                    return CharacterType.DeMimic;
                case "Yellulon":
                    return CharacterType.Yellulon;
                case "Cruelien":
                    return CharacterType.Cruelien;
                case "Clams":
                    return CharacterType.Clams;
                case "DeathKiss":
                    return CharacterType.DeathKiss;
                case "Bulbon":
                    return CharacterType.Bulbon;
                case "Nuclien":
                    return CharacterType.Nuclien;
                case "Clawster":
                    return CharacterType.Clawster;
                case "Youjinaka":
                    return CharacterType.Youjinaka;
                case "Kyary":
                    return CharacterType.Kyary;
                case "Trico":
                    return CharacterType.Trico;
                case "KingSaga":
                    return CharacterType.KingSaga;
                case "Basashi":
                    return CharacterType.Basashi;
                case "KiraKira":
                    return CharacterType.KiraKira;
                case "Zeke":
                    return CharacterType.Zeke;
                case "Mao":
                    return CharacterType.Mao;
                case "Josephine":
                    return CharacterType.Josephine;
                case "Amazon":
                    return CharacterType.Amazon;
                case "Bushnell":
                    return CharacterType.Bushnell;
                case "Paraplant":
                    return CharacterType.Paraplant;
                case "SkullDemon":
                    return CharacterType.SkullDemon;
                case "Simmons":
                    return CharacterType.Simmons;
                case "BlueSpiky":
                    return CharacterType.BlueSpiky;
                case "GreenFurball":
                    return CharacterType.GreenFurball;
                case "Crabby":
                    return CharacterType.Crabby;
                case "OrangeRobo":
                    return CharacterType.OrangeRobo;
                case "JellySlime":
                    return CharacterType.JellySlime;
                case "BlueManta":
                    return CharacterType.BlueManta;
                case "Jubokko":
                    return CharacterType.Jubokko;
                case "RockBlock":
                    return CharacterType.RockBlock;
                case "OrangeOrge":
                    return CharacterType.OrangeOrge;
                case "SpaceGoat":
                    return CharacterType.SpaceGoat;
                case "Mummy":
                    return CharacterType.Mummy;
                case "BlueJellyfish":
                    return CharacterType.BlueJellyfish;
                case "PurpleDino":
                    return CharacterType.PurpleDino;
                case "RedPeach":
                    return CharacterType.RedPeach;
                case "TinyYellowDemon":
                    return CharacterType.TinyYellowDemon;
                case "BuffaloWings":
                    return CharacterType.BuffaloWings;
                case "Sporora":
                    return CharacterType.Sporora;
                case "Eyewant":
                    return CharacterType.Eyewant;
                case "Screws":
                    return CharacterType.Screws;
                case "PaintGhost":
                    return CharacterType.PaintGhost;
                case "Stitches":
                    return CharacterType.Stitches;
                case "SoulBlob":
                    return CharacterType.SoulBlob;
                case "YellowThing":
                    return CharacterType.YellowThing;
                case "StringBall":
                    return CharacterType.StringBall;
                case "Stumper":
                    return CharacterType.Stumper;
                case "FaceBlock":
                    return CharacterType.FaceBlock;
                case "PinkClam":
                    return CharacterType.PinkClam;
                case "IceSpike":
                    return CharacterType.IceSpike;
                case "DemonBat":
                    return CharacterType.DemonBat;
                case "WoodFairy":
                    return CharacterType.WoodFairy;
                case "TigerBounce":
                    return CharacterType.TigerBounce;
                case "TVMon":
                    return CharacterType.TVMon;
                case "Fairymon":
                    return CharacterType.Fairymon;
                case "RedBug":
                    return CharacterType.RedBug;
                case "PinkOcto":
                    return CharacterType.PinkOcto;
                case "Sunthorn":
                    return CharacterType.Sunthorn;
                case "Greenie":
                    return CharacterType.Greenie;
                case "Snail":
                    return CharacterType.Snail;
                case "BlueDiamond":
                    return CharacterType.BlueDiamond;
                case "Pinky":
                    return CharacterType.Pinky;
                case "Kitsune":
                    return CharacterType.Kitsune;
                case "RockTurtle":
                    return CharacterType.RockTurtle;
                case "Cactus":
                    return CharacterType.Cactus;
                case "Wormhole":
                    return CharacterType.Wormhole;
                case "Puddle":
                    return CharacterType.Puddle;
                case "OrangeHairball":
                    return CharacterType.OrangeHairball;
                case "Unihorn":
                    return CharacterType.Unihorn;
                case "BlueStarfish":
                    return CharacterType.BlueStarfish;
                case "Walrus":
                    return CharacterType.Walrus;
                case "BlueCrab":
                    return CharacterType.BlueCrab;
                case "Eagle":
                    return CharacterType.Eagle;
                case "OrangeTriangle":
                    return CharacterType.OrangeTriangle;
                case "PinkSpider":
                    return CharacterType.PinkSpider;
                case "PurpleBlob":
                    return CharacterType.PurpleBlob;
                case "GreenEyeMonster":
                    return CharacterType.GreenEyeMonster;
                case "CrabBall":
                    return CharacterType.CrabBall;
                case "GreenFairy":
                    return CharacterType.GreenFairy;
                case "BigBee":
                    return CharacterType.BigBee;
                case "PurpleRabbit":
                    return CharacterType.PurpleRabbit;
                case "FrogVine":
                    return CharacterType.FrogVine;
                case "PurpleMush":
                    return CharacterType.PurpleMush;
                case "RedEye":
                    return CharacterType.RedEye;
                case "RockEye":
                    return CharacterType.RockEye;
                case "CandleBoxer":
                    return CharacterType.CandleBoxer;
                case "SeaWave":
                    return CharacterType.SeaWave;
                case "PandaMon":
                    return CharacterType.PandaMon;
                case "PurplePig":
                    return CharacterType.PurplePig;
                case "GreenSlime":
                    return CharacterType.GreenSlime;
                case "BlueSlime":
                    return CharacterType.BlueSlime;
                case "Count":
                    return CharacterType.Count;
                //Variants
                case "YamaubaVariant":
                    return CharacterType.YamaubaVariant;
                case "SoulBlobVariant":
                    return CharacterType.SoulBlobVariant;
                case "CacodemonVariant":
                    return CharacterType.CacodemonVariant;
                case "ResidentEyeVariant":
                    return CharacterType.ResidentEyeVariant;
                case "TriclopsVariant":
                    return CharacterType.TriclopsVariant;
                case "VoxelVariant":
                    return CharacterType.VoxelVariant;
                case "OtakuHunterVariant":
                    return CharacterType.OtakuHunterVariant;
                case "CosmoVariant":
                    return CharacterType.CosmoVariant;
                case "ThoughtBagVariant":
                    return CharacterType.ThoughtBagVariant;
                case "SharpeeVariant":
                    return CharacterType.SharpeeVariant;
                case "OrangeHairballVariant":
                    return CharacterType.OrangeHairballVariant;
                case "DoomVariant":
                    return CharacterType.DoomVariant;
                case "MummyVariant":
                    return CharacterType.MummyVariant;
                case "BlueDiamondVariant":
                    return CharacterType.BlueDiamondVariant;
                case "BlueSpikyVariant":
                    return CharacterType.BlueSpikyVariant;
                case "GreenieVariant":
                    return CharacterType.GreenieVariant;
                case "RicochetVariant":
                    return CharacterType.RicochetVariant;
                case "YellulonVariant":
                    return CharacterType.YellulonVariant;
                case "EarthBallVariant":
                    return CharacterType.EarthBallVariant;
                case "SpaceGoatVariant":
                    return CharacterType.SpaceGoatVariant;
                case "XenonVariant":
                    return CharacterType.XenonVariant;
                case "ParaplantVariant":
                    return CharacterType.ParaplantVariant;
                case "TigerBounceVariant":
                    return CharacterType.TigerBounceVariant;
                case "JubokkoVariant":
                    return CharacterType.JubokkoVariant;
                case "AmazonVariant":
                    return CharacterType.AmazonVariant;
                case "PinkyVariant":
                    return CharacterType.PinkyVariant;
                case "RedBugVariant":
                    return CharacterType.RedBugVariant;
                case "PurpleMushVariant":
                    return CharacterType.PurpleMushVariant;
                case "JellySlimeVariant":
                    return CharacterType.JellySlimeVariant;
                case "StumperVariant":
                    return CharacterType.StumperVariant;
                case "PurpleDinoVariant":
                    return CharacterType.PurpleDinoVariant;
                case "PurpleRabbitVariant":
                    return CharacterType.PurpleRabbitVariant;
                case "BocBocVariant":
                    return CharacterType.BocBocVariant;
                case "WoodFairyVariant":
                    return CharacterType.WoodFairyVariant;
                case "SkullDemonVariant":
                    return CharacterType.SkullDemonVariant;
                case "GreenFairyVariant":
                    return CharacterType.GreenFairyVariant;
                case "WaterSpiritVariant":
                    return CharacterType.WaterSpiritVariant;
                case "MagicodVariant":
                    return CharacterType.MagicodVariant;
                case "CrabBallVariant":
                    return CharacterType.CrabBallVariant;
                case "AmoebaCultistVariant":
                    return CharacterType.AmoebaCultistVariant;
                case "BlueJellyfishVariant":
                    return CharacterType.BlueJellyfishVariant;
                case "ClawsterVariant":
                    return CharacterType.ClawsterVariant;
                case "KyaryVariant":
                    return CharacterType.KyaryVariant;
                case "SeaBearVariant":
                    return CharacterType.SeaBearVariant;
                case "PinkClamVariant":
                    return CharacterType.PinkClamVariant;
                case "IceSpikeVariant":
                    return CharacterType.IceSpikeVariant;
                case "CrabbyVariant":
                    return CharacterType.CrabbyVariant;
                case "WalrusVariant":
                    return CharacterType.WalrusVariant;
                case "BlueCrabVariant":
                    return CharacterType.BlueCrabVariant;
                case "BlueMantaVariant":
                    return CharacterType.BlueMantaVariant;
                case "MaoVariant":
                    return CharacterType.MaoVariant;
                case "SeaWaveVariant":
                    return CharacterType.SeaWaveVariant;
                case "PinkOctoVariant":
                    return CharacterType.PinkOctoVariant;               
                case "RawrVariant":
                    return CharacterType.RawrVariant;              
                case "KinoHikigaeruVariant":
                    return CharacterType.KinoHikigaeruVariant;
                case "JadeOakVariant":
                    return CharacterType.JadeOakVariant;
                case "RedPeachVariant":
                    return CharacterType.RedPeachVariant;
                case "OblongVariant":
                    return CharacterType.OblongVariant;
                case "HogglyVariant":
                    return CharacterType.HogglyVariant;
                case "SnailVariant":
                    return CharacterType.SnailVariant;
                case "RockTurtleVariant":
                    return CharacterType.RockTurtleVariant;
                case "DemonBatVariant":
                    return CharacterType.DemonBatVariant;
                case "RedEyeVariant":
                    return CharacterType.RedEyeVariant;
                case "WormholeVariant":
                    return CharacterType.WormholeVariant;
                case "CactusVariant":
                    return CharacterType.CactusVariant;
                case "UnihornVariant":
                    return CharacterType.UnihornVariant;
                case "EagleVariant":
                    return CharacterType.EagleVariant;
                case "OrangeOrgeVariant":
                    return CharacterType.OrangeOrgeVariant;
                case "DeathKissVariant":
                    return CharacterType.DeathKissVariant;
                case "CzarMiiVariant":
                    return CharacterType.CzarMiiVariant;
                case "YellowThingVariant":
                    return CharacterType.YellowThingVariant;
                case "CandleBoxerVariant":
                    return CharacterType.CandleBoxerVariant;
                case "SodiumCloudVariant":
                    return CharacterType.SodiumCloudVariant;
                case "FairymonVariant":
                    return CharacterType.FairymonVariant;
                case "FaceBlockVariant":
                    return CharacterType.FaceBlockVariant;
                case "OrangeRoboVariant":
                    return CharacterType.OrangeRoboVariant;
                case "GreenFurballVariant":
                    return CharacterType.GreenFurballVariant;
                case "KingSagaVariant":
                    return CharacterType.KingSagaVariant;
                case "KiraKiraVariant":
                    return CharacterType.KiraKiraVariant;
                case "HeartBeaterVariant":
                    return CharacterType.HeartBeaterVariant;
                case "VertVariant":
                    return CharacterType.VertVariant;
                case "AnguloidVariant":
                    return CharacterType.AnguloidVariant;
                case "PandaMonVariant":
                    return CharacterType.PandaMonVariant;
                case "EyewantVariant":
                    return CharacterType.EyewantVariant;
                case "KitsuneVariant":
                    return CharacterType.KitsuneVariant;
                case "MicroGigantorVariant":
                    return CharacterType.MicroGigantorVariant;
                case "ChomperVariant":
                    return CharacterType.ChomperVariant;
                case "RockzillaVariant":
                    return CharacterType.RockzillaVariant;
                case "StitchesVariant":
                    return CharacterType.StitchesVariant;
                case "BuffaloWingsVariant":
                    return CharacterType.BuffaloWingsVariant;
                ///////////////////////////////////////////////////////////////////
                ///////////////     BOSS/MINIBOSS         /////////////////////////
                ///////////////////////////////////////////////////////////////////
                case "BossCacodemon":
                    return CharacterType.BossCacodemon;
                case string guardian when guardian.StartsWith("G_"):
                    return Enum.Parse<CharacterType>(guardian);
                //Others
                case "Patch":
                    return CharacterType.Patch;
                case "GreatDragon":
                    return CharacterType.GreatDragon;
                case "NULL":
                    return CharacterType.Hero;
            }
            throw new Exception("NOT FOUND");
        }
    }
}
