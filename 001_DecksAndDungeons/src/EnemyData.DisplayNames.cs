/*
 * Maps a character type to the name shown for it, mostly by looking up a numbered entry in the
 * GalvoVio text table. Each plain type reads one entry. Each variant type reads a shared prefix
 * entry, 408, then adds its base type's name by calling this same method again. The boss type uses
 * a literal prefix instead, and the two slime types return literal text with no lookup at all.
 * Nothing is stored between calls: every call runs the switch and its lookups again, and a type
 * without a case ends in an exception.
 */
namespace DecksAndDungeons
{
    internal partial class EnemyData
    {
        /// <summary>
        /// The result takes one of three shapes: GetText(id) alone for a base type, GetText(408) +
        /// " " + the base name for a variant, or a literal (optionally followed by a base name).
        /// The method is static and internal, so code in the same assembly can call it without an
        /// EnemyData instance. It keeps no cache, so a caller that asks for the same name
        /// repeatedly pays for the lookups each time.
        /// </summary>
        internal static string GetEnemyDisplayName(Characters.CharacterType enemytype)
        {
            // C# compares the enum value against each case label, and it rejects two labels with
            // the same constant value. If two CharacterType members ever share a number, the build
            // fails here until one case is removed. Every case ends in a return or a throw, so no
            // case falls through into the next, and the order of cases affects only readability,
            // not which branch runs.
            switch (enemytype)
            {
                // Base types: each case passes a fixed text-table id to GetText and returns the
                // result unchanged. The first four cases are not in id order (259, 260, 258, 257),
                // so a type's id cannot be worked out from where its case sits; read the case
                // itself. Changing an id here changes the shown name of this type and also,
                // through the recursive variant cases further down, the name of any variant built
                // on it.
                case Characters.CharacterType.EarthBall:
                    // GetText receives only the integer id; the enum value never reaches the text
                    // table. The whole link from character type to text therefore lives in this
                    // switch, and a type with no case here cannot get a name from the table.
                    return GalvoVio.Localization.Localization.GetText(259);
                case Characters.CharacterType.KinoHikigaeru:
                    return GalvoVio.Localization.Localization.GetText(260);
                // SeaBear is also the base for SeaBearVariant further down, so entry 258 supplies
                // the part of that variant's name after the space.
                case Characters.CharacterType.SeaBear:
                    return GalvoVio.Localization.Localization.GetText(258);
                case Characters.CharacterType.Vert:
                    return GalvoVio.Localization.Localization.GetText(257);
                // Hero uses 409, outside the 256–407 run that the other base types fill and one
                // past the prefix entry 408 used by the variants. Because Hero has a case in this
                // method, passing it returns a name rather than reaching the default throw.
                case Characters.CharacterType.Hero:
                    return GalvoVio.Localization.Localization.GetText(409);
                // GreenEyeBall has the lowest id in the method, 256. No variant case below refers
                // to it, so its entry is read only from this branch.
                case Characters.CharacterType.GreenEyeBall:
                    return GalvoVio.Localization.Localization.GetText(256);
                // From Rockzilla at 261, the ids rise by exactly one per case down to PurplePig at
                // 407. Within that stretch, a type's id is 261 plus the number of cases above it
                // in the run. For example, Oblong has 39 cases above it, so 261 + 39 = 300, which
                // matches its case. A new base type needs an id not already listed; reusing an id
                // would make two types show the same text.
                case Characters.CharacterType.Rockzilla:
                    return GalvoVio.Localization.Localization.GetText(261);
                // Yamauba's entry 262 is also read by YamaubaVariant, the first variant case and
                // the first place where the method calls itself.
                case Characters.CharacterType.Yamauba:
                    return GalvoVio.Localization.Localization.GetText(262);
                case Characters.CharacterType.ThoughtBag:
                    return GalvoVio.Localization.Localization.GetText(263);
                case Characters.CharacterType.JadeOak:
                    return GalvoVio.Localization.Localization.GetText(264);
                case Characters.CharacterType.Xenon:
                    return GalvoVio.Localization.Localization.GetText(265);
                case Characters.CharacterType.Anguloid:
                    return GalvoVio.Localization.Localization.GetText(266);
                case Characters.CharacterType.Rawr:
                    return GalvoVio.Localization.Localization.GetText(267);
                case Characters.CharacterType.ResidentEye:
                    return GalvoVio.Localization.Localization.GetText(268);
                case Characters.CharacterType.GreenTerror:
                    return GalvoVio.Localization.Localization.GetText(269);
                case Characters.CharacterType.Destruktor:
                    return GalvoVio.Localization.Localization.GetText(270);
                case Characters.CharacterType.Triclops:
                    return GalvoVio.Localization.Localization.GetText(271);
                case Characters.CharacterType.BocBoc:
                    return GalvoVio.Localization.Localization.GetText(272);
                // Cacodemon's entry 273 is used three times: here, by CacodemonVariant after the
                // shared prefix 408, and by BossCacodemon after a literal prefix. Changing this id
                // or that text entry therefore changes all three names.
                case Characters.CharacterType.Cacodemon:
                    return GalvoVio.Localization.Localization.GetText(273);
                case Characters.CharacterType.MicroGigantor:
                    return GalvoVio.Localization.Localization.GetText(274);
                case Characters.CharacterType.HorrorMutant:
                    return GalvoVio.Localization.Localization.GetText(275);
                case Characters.CharacterType.Nuon:
                    return GalvoVio.Localization.Localization.GetText(276);
                case Characters.CharacterType.OtakuHunter:
                    return GalvoVio.Localization.Localization.GetText(277);
                case Characters.CharacterType.ToxicBlob:
                    return GalvoVio.Localization.Localization.GetText(278);
                case Characters.CharacterType.Voxel:
                    return GalvoVio.Localization.Localization.GetText(279);
                case Characters.CharacterType.HeartBeater:
                    return GalvoVio.Localization.Localization.GetText(280);
                case Characters.CharacterType.Sharpee:
                    return GalvoVio.Localization.Localization.GetText(281);
                case Characters.CharacterType.Hotspot:
                    return GalvoVio.Localization.Localization.GetText(282);
                case Characters.CharacterType.ElfSapling:
                    return GalvoVio.Localization.Localization.GetText(283);
                case Characters.CharacterType.WaterSpirit:
                    return GalvoVio.Localization.Localization.GetText(284);
                case Characters.CharacterType.Slenticle:
                    return GalvoVio.Localization.Localization.GetText(285);
                case Characters.CharacterType.Octo:
                    return GalvoVio.Localization.Localization.GetText(286);
                case Characters.CharacterType.Zinting:
                    return GalvoVio.Localization.Localization.GetText(287);
                case Characters.CharacterType.TriEye:
                    return GalvoVio.Localization.Localization.GetText(288);
                case Characters.CharacterType.Doom:
                    return GalvoVio.Localization.Localization.GetText(289);
                case Characters.CharacterType.Vulgarus:
                    return GalvoVio.Localization.Localization.GetText(290);
                case Characters.CharacterType.Cosmo:
                    return GalvoVio.Localization.Localization.GetText(291);
                case Characters.CharacterType.Opticrims:
                    return GalvoVio.Localization.Localization.GetText(292);
                case Characters.CharacterType.Magicod:
                    return GalvoVio.Localization.Localization.GetText(293);
                case Characters.CharacterType.Chomper:
                    return GalvoVio.Localization.Localization.GetText(294);
                case Characters.CharacterType.Radian:
                    return GalvoVio.Localization.Localization.GetText(295);
                case Characters.CharacterType.Ricochet:
                    return GalvoVio.Localization.Localization.GetText(296);
                case Characters.CharacterType.AmoebaCultist:
                    return GalvoVio.Localization.Localization.GetText(297);
                case Characters.CharacterType.Overseer:
                    return GalvoVio.Localization.Localization.GetText(298);
                case Characters.CharacterType.Eggburgenejal:
                    return GalvoVio.Localization.Localization.GetText(299);
                case Characters.CharacterType.Oblong:
                    return GalvoVio.Localization.Localization.GetText(300);
                case Characters.CharacterType.SodiumCloud:
                    return GalvoVio.Localization.Localization.GetText(301);
                // UltimateTerror, Devourer and GreatDragon in this stretch have no variant case
                // below, so their entries are read only from these branches and an edit to them
                // affects one name each.
                case Characters.CharacterType.UltimateTerror:
                    return GalvoVio.Localization.Localization.GetText(302);
                case Characters.CharacterType.Devourer:
                    return GalvoVio.Localization.Localization.GetText(303);
                case Characters.CharacterType.Soylent:
                    return GalvoVio.Localization.Localization.GetText(304);
                case Characters.CharacterType.Womper:
                    return GalvoVio.Localization.Localization.GetText(305);
                case Characters.CharacterType.GreatDragon:
                    return GalvoVio.Localization.Localization.GetText(306);
                case Characters.CharacterType.Hoggly:
                    return GalvoVio.Localization.Localization.GetText(307);
                case Characters.CharacterType.Gorgle:
                    return GalvoVio.Localization.Localization.GetText(308);
                case Characters.CharacterType.Bullzor:
                    return GalvoVio.Localization.Localization.GetText(309);
                case Characters.CharacterType.CzarMii:
                    return GalvoVio.Localization.Localization.GetText(310);
                case Characters.CharacterType.Liveevil:
                    return GalvoVio.Localization.Localization.GetText(311);
                case Characters.CharacterType.DeciderForFates:
                    return GalvoVio.Localization.Localization.GetText(312);
                case Characters.CharacterType.Nintoid:
                    return GalvoVio.Localization.Localization.GetText(313);
                case Characters.CharacterType.Hybernocturn:
                    return GalvoVio.Localization.Localization.GetText(314);
                case Characters.CharacterType.Hankor:
                    return GalvoVio.Localization.Localization.GetText(315);
                case Characters.CharacterType.Lwo:
                    return GalvoVio.Localization.Localization.GetText(316);
                case Characters.CharacterType.Ligon:
                    return GalvoVio.Localization.Localization.GetText(317);
                case Characters.CharacterType.DeMimic:
                    return GalvoVio.Localization.Localization.GetText(318);
                case Characters.CharacterType.Yellulon:
                    return GalvoVio.Localization.Localization.GetText(319);
                case Characters.CharacterType.Cruelien:
                    return GalvoVio.Localization.Localization.GetText(320);
                case Characters.CharacterType.Clams:
                    return GalvoVio.Localization.Localization.GetText(321);
                case Characters.CharacterType.DeathKiss:
                    return GalvoVio.Localization.Localization.GetText(322);
                case Characters.CharacterType.Bulbon:
                    return GalvoVio.Localization.Localization.GetText(323);
                case Characters.CharacterType.Nuclien:
                    return GalvoVio.Localization.Localization.GetText(324);
                case Characters.CharacterType.Clawster:
                    return GalvoVio.Localization.Localization.GetText(325);
                case Characters.CharacterType.Youjinaka:
                    return GalvoVio.Localization.Localization.GetText(326);
                case Characters.CharacterType.Kyary:
                    return GalvoVio.Localization.Localization.GetText(327);
                case Characters.CharacterType.Trico:
                    return GalvoVio.Localization.Localization.GetText(328);
                case Characters.CharacterType.KingSaga:
                    return GalvoVio.Localization.Localization.GetText(329);
                case Characters.CharacterType.Basashi:
                    return GalvoVio.Localization.Localization.GetText(330);
                case Characters.CharacterType.KiraKira:
                    return GalvoVio.Localization.Localization.GetText(331);
                case Characters.CharacterType.Zeke:
                    return GalvoVio.Localization.Localization.GetText(332);
                case Characters.CharacterType.Mao:
                    return GalvoVio.Localization.Localization.GetText(333);
                case Characters.CharacterType.Josephine:
                    return GalvoVio.Localization.Localization.GetText(334);
                case Characters.CharacterType.Amazon:
                    return GalvoVio.Localization.Localization.GetText(335);
                case Characters.CharacterType.Bushnell:
                    return GalvoVio.Localization.Localization.GetText(336);
                case Characters.CharacterType.Paraplant:
                    return GalvoVio.Localization.Localization.GetText(337);
                case Characters.CharacterType.SkullDemon:
                    return GalvoVio.Localization.Localization.GetText(338);
                case Characters.CharacterType.Simmons:
                    return GalvoVio.Localization.Localization.GetText(339);
                case Characters.CharacterType.Patch:
                    return GalvoVio.Localization.Localization.GetText(340);
                case Characters.CharacterType.BlueSpiky:
                    return GalvoVio.Localization.Localization.GetText(341);
                case Characters.CharacterType.GreenFurball:
                    return GalvoVio.Localization.Localization.GetText(342);
                case Characters.CharacterType.Crabby:
                    return GalvoVio.Localization.Localization.GetText(343);
                case Characters.CharacterType.OrangeRobo:
                    return GalvoVio.Localization.Localization.GetText(344);
                case Characters.CharacterType.JellySlime:
                    return GalvoVio.Localization.Localization.GetText(345);
                case Characters.CharacterType.BlueManta:
                    return GalvoVio.Localization.Localization.GetText(346);
                case Characters.CharacterType.Jubokko:
                    return GalvoVio.Localization.Localization.GetText(347);
                case Characters.CharacterType.RockBlock:
                    return GalvoVio.Localization.Localization.GetText(348);
                case Characters.CharacterType.OrangeOrge:
                    return GalvoVio.Localization.Localization.GetText(349);
                // A quick check when editing the run: SpaceGoat has 89 cases above it after
                // Rockzilla, and 261 + 89 = 350, which is its id. If such a check fails after a
                // change, positions and ids have drifted apart. That does not change behaviour,
                // but it means the position shortcut no longer works for finding an id.
                case Characters.CharacterType.SpaceGoat:
                    return GalvoVio.Localization.Localization.GetText(350);
                case Characters.CharacterType.Mummy:
                    return GalvoVio.Localization.Localization.GetText(351);
                case Characters.CharacterType.BlueJellyfish:
                    return GalvoVio.Localization.Localization.GetText(352);
                case Characters.CharacterType.PurpleDino:
                    return GalvoVio.Localization.Localization.GetText(353);
                case Characters.CharacterType.RedPeach:
                    return GalvoVio.Localization.Localization.GetText(354);
                case Characters.CharacterType.TinyYellowDemon:
                    return GalvoVio.Localization.Localization.GetText(355);
                case Characters.CharacterType.BuffaloWings:
                    return GalvoVio.Localization.Localization.GetText(356);
                case Characters.CharacterType.Sporora:
                    return GalvoVio.Localization.Localization.GetText(357);
                case Characters.CharacterType.Eyewant:
                    return GalvoVio.Localization.Localization.GetText(358);
                case Characters.CharacterType.Screws:
                    return GalvoVio.Localization.Localization.GetText(359);
                case Characters.CharacterType.PaintGhost:
                    return GalvoVio.Localization.Localization.GetText(360);
                case Characters.CharacterType.Stitches:
                    return GalvoVio.Localization.Localization.GetText(361);
                case Characters.CharacterType.SoulBlob:
                    return GalvoVio.Localization.Localization.GetText(362);
                case Characters.CharacterType.YellowThing:
                    return GalvoVio.Localization.Localization.GetText(363);
                case Characters.CharacterType.StringBall:
                    return GalvoVio.Localization.Localization.GetText(364);
                case Characters.CharacterType.Stumper:
                    return GalvoVio.Localization.Localization.GetText(365);
                case Characters.CharacterType.FaceBlock:
                    return GalvoVio.Localization.Localization.GetText(366);
                case Characters.CharacterType.PinkClam:
                    return GalvoVio.Localization.Localization.GetText(367);
                case Characters.CharacterType.IceSpike:
                    return GalvoVio.Localization.Localization.GetText(368);
                case Characters.CharacterType.DemonBat:
                    return GalvoVio.Localization.Localization.GetText(369);
                case Characters.CharacterType.WoodFairy:
                    return GalvoVio.Localization.Localization.GetText(370);
                case Characters.CharacterType.TigerBounce:
                    return GalvoVio.Localization.Localization.GetText(371);
                case Characters.CharacterType.TVMon:
                    return GalvoVio.Localization.Localization.GetText(372);
                case Characters.CharacterType.Fairymon:
                    return GalvoVio.Localization.Localization.GetText(373);
                case Characters.CharacterType.RedBug:
                    return GalvoVio.Localization.Localization.GetText(374);
                case Characters.CharacterType.PinkOcto:
                    return GalvoVio.Localization.Localization.GetText(375);
                case Characters.CharacterType.Sunthorn:
                    return GalvoVio.Localization.Localization.GetText(376);
                case Characters.CharacterType.Greenie:
                    return GalvoVio.Localization.Localization.GetText(377);
                case Characters.CharacterType.Snail:
                    return GalvoVio.Localization.Localization.GetText(378);
                case Characters.CharacterType.BlueDiamond:
                    return GalvoVio.Localization.Localization.GetText(379);
                case Characters.CharacterType.Pinky:
                    return GalvoVio.Localization.Localization.GetText(380);
                case Characters.CharacterType.Kitsune:
                    return GalvoVio.Localization.Localization.GetText(381);
                case Characters.CharacterType.RockTurtle:
                    return GalvoVio.Localization.Localization.GetText(382);
                case Characters.CharacterType.Cactus:
                    return GalvoVio.Localization.Localization.GetText(383);
                case Characters.CharacterType.Wormhole:
                    return GalvoVio.Localization.Localization.GetText(384);
                case Characters.CharacterType.Puddle:
                    return GalvoVio.Localization.Localization.GetText(385);
                case Characters.CharacterType.OrangeHairball:
                    return GalvoVio.Localization.Localization.GetText(386);
                case Characters.CharacterType.Unihorn:
                    return GalvoVio.Localization.Localization.GetText(387);
                case Characters.CharacterType.BlueStarfish:
                    return GalvoVio.Localization.Localization.GetText(388);
                case Characters.CharacterType.Walrus:
                    return GalvoVio.Localization.Localization.GetText(389);
                case Characters.CharacterType.BlueCrab:
                    return GalvoVio.Localization.Localization.GetText(390);
                case Characters.CharacterType.Eagle:
                    return GalvoVio.Localization.Localization.GetText(391);
                case Characters.CharacterType.OrangeTriangle:
                    return GalvoVio.Localization.Localization.GetText(392);
                case Characters.CharacterType.PinkSpider:
                    return GalvoVio.Localization.Localization.GetText(393);
                case Characters.CharacterType.PurpleBlob:
                    return GalvoVio.Localization.Localization.GetText(394);
                // GreenEyeMonster (395) and GreenEyeBall (256) are separate members with separate
                // entries; similar names do not share text here.
                case Characters.CharacterType.GreenEyeMonster:
                    return GalvoVio.Localization.Localization.GetText(395);
                case Characters.CharacterType.CrabBall:
                    return GalvoVio.Localization.Localization.GetText(396);
                case Characters.CharacterType.GreenFairy:
                    return GalvoVio.Localization.Localization.GetText(397);
                case Characters.CharacterType.BigBee:
                    return GalvoVio.Localization.Localization.GetText(398);
                case Characters.CharacterType.PurpleRabbit:
                    return GalvoVio.Localization.Localization.GetText(399);
                case Characters.CharacterType.FrogVine:
                    return GalvoVio.Localization.Localization.GetText(400);
                case Characters.CharacterType.PurpleMush:
                    return GalvoVio.Localization.Localization.GetText(401);
                case Characters.CharacterType.RedEye:
                    return GalvoVio.Localization.Localization.GetText(402);
                case Characters.CharacterType.RockEye:
                    return GalvoVio.Localization.Localization.GetText(403);
                case Characters.CharacterType.CandleBoxer:
                    return GalvoVio.Localization.Localization.GetText(404);
                case Characters.CharacterType.SeaWave:
                    return GalvoVio.Localization.Localization.GetText(405);
                case Characters.CharacterType.PandaMon:
                    return GalvoVio.Localization.Localization.GetText(406);
                // PurplePig closes the base run at 407. The next id, 408, belongs to no single
                // type: every variant case reads it as a prefix, so it is the one entry shared
                // across many names.
                case Characters.CharacterType.PurplePig:
                    return GalvoVio.Localization.Localization.GetText(407);

                // GreenSlime and BlueSlime return literal strings and make no GetText call, so
                // their names come only from this source and do not change with the text table. No
                // variant or boss case refers to them, so these literals are never combined with a
                // prefix in this method.
                case Characters.CharacterType.GreenSlime:
                    return "Green Slime";
                case Characters.CharacterType.BlueSlime:
                    return "Blue Slime";

                // Each variant case builds its name in two parts joined by one space: shared entry
                // 408 first, then the base type's name, got by calling this method again. For
                // YamaubaVariant, the inner call re-enters the switch with Yamauba, which returns
                // GetText(262), so the result is GetText(408) + " " + GetText(262). The word order
                // is set here in code, not in the text table, so every language gets the prefix in
                // front of the base name.
                case Characters.CharacterType.YamaubaVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Yamauba);
                // Each variant case passes a base type that has its own GetText case above, never
                // another variant or a literal case. The recursion is therefore exactly one level
                // deep and always ends. A variant pointed at itself would recurse until the stack
                // overflows, and one pointed at a type with no case would reach the default throw.
                case Characters.CharacterType.SoulBlobVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.SoulBlob);
                // CacodemonVariant and BossCacodemon both build on Cacodemon but with different
                // prefixes. This case uses table entry 408, while the boss case near the end uses
                // a literal word.
                case Characters.CharacterType.CacodemonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Cacodemon);
                case Characters.CharacterType.ResidentEyeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.ResidentEye);
                // Each variant name costs two GetText calls plus one extra call into this method,
                // and the result is not kept. A caller asking for the same variant name repeatedly
                // repeats all of that work each time.
                case Characters.CharacterType.TriclopsVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Triclops);
                case Characters.CharacterType.VoxelVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Voxel);
                case Characters.CharacterType.OtakuHunterVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.OtakuHunter);
                case Characters.CharacterType.CosmoVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Cosmo);
                case Characters.CharacterType.ThoughtBagVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.ThoughtBag);
                // A variant's text is assembled, not stored, so no text-table entry holds a
                // variant's full name. Giving one variant a wording of its own means replacing its
                // recursive call with its own GetText id, as the base cases use.
                case Characters.CharacterType.SharpeeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Sharpee);
                case Characters.CharacterType.OrangeHairballVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.OrangeHairball);
                case Characters.CharacterType.DoomVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Doom);
                case Characters.CharacterType.MummyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Mummy);
                // Editing entry 408 in the text table changes the first word of every variant name
                // at once. Editing a base entry changes only that base and the single variant case
                // that names it.
                case Characters.CharacterType.BlueDiamondVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BlueDiamond);
                case Characters.CharacterType.BlueSpikyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BlueSpiky);
                case Characters.CharacterType.GreenieVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Greenie);
                case Characters.CharacterType.RicochetVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Ricochet);
                case Characters.CharacterType.YellulonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Yellulon);
                case Characters.CharacterType.EarthBallVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.EarthBall);
                case Characters.CharacterType.SpaceGoatVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.SpaceGoat);
                case Characters.CharacterType.XenonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Xenon);
                case Characters.CharacterType.ParaplantVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Paraplant);
                case Characters.CharacterType.TigerBounceVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.TigerBounce);
                case Characters.CharacterType.JubokkoVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Jubokko);
                case Characters.CharacterType.AmazonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Amazon);
                case Characters.CharacterType.PinkyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Pinky);
                case Characters.CharacterType.RedBugVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.RedBug);
                case Characters.CharacterType.PurpleMushVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.PurpleMush);
                case Characters.CharacterType.JellySlimeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.JellySlime);
                // The variant cases follow neither the order of their bases nor the order of base
                // ids. StumperVariant here builds on a base with id 365, while the very next case
                // builds on one with 353. To find out whether a type has a variant, search for its
                // name rather than scanning a range of cases.
                case Characters.CharacterType.StumperVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Stumper);
                case Characters.CharacterType.PurpleDinoVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.PurpleDino);
                case Characters.CharacterType.PurpleRabbitVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.PurpleRabbit);
                case Characters.CharacterType.BocBocVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BocBoc);
                case Characters.CharacterType.WoodFairyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.WoodFairy);
                case Characters.CharacterType.SkullDemonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.SkullDemon);
                case Characters.CharacterType.GreenFairyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.GreenFairy);
                case Characters.CharacterType.WaterSpiritVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.WaterSpirit);
                case Characters.CharacterType.MagicodVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Magicod);
                case Characters.CharacterType.CrabBallVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.CrabBall);
                case Characters.CharacterType.AmoebaCultistVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.AmoebaCultist);
                case Characters.CharacterType.BlueJellyfishVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BlueJellyfish);
                case Characters.CharacterType.ClawsterVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Clawster);
                case Characters.CharacterType.KyaryVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Kyary);
                case Characters.CharacterType.SeaBearVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.SeaBear);
                case Characters.CharacterType.PinkClamVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.PinkClam);
                case Characters.CharacterType.IceSpikeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.IceSpike);
                case Characters.CharacterType.CrabbyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Crabby);
                case Characters.CharacterType.WalrusVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Walrus);
                case Characters.CharacterType.BlueCrabVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BlueCrab);
                case Characters.CharacterType.BlueMantaVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BlueManta);
                case Characters.CharacterType.MaoVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Mao);
                case Characters.CharacterType.SeaWaveVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.SeaWave);
                case Characters.CharacterType.PinkOctoVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.PinkOcto);
                case Characters.CharacterType.RawrVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Rawr);
                // KinoHikigaeruVariant builds on KinoHikigaeru, whose id 260 sits in the
                // out-of-order group at the top of the method. The recursive call finds that case
                // by type, so where the base case sits makes no difference.
                case Characters.CharacterType.KinoHikigaeruVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.KinoHikigaeru);
                case Characters.CharacterType.JadeOakVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.JadeOak);
                case Characters.CharacterType.RedPeachVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.RedPeach);
                case Characters.CharacterType.OblongVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Oblong);
                case Characters.CharacterType.HogglyVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Hoggly);
                case Characters.CharacterType.SnailVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Snail);
                case Characters.CharacterType.RockTurtleVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.RockTurtle);
                case Characters.CharacterType.DemonBatVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.DemonBat);
                case Characters.CharacterType.RedEyeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.RedEye);
                case Characters.CharacterType.WormholeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Wormhole);
                case Characters.CharacterType.CactusVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Cactus);
                case Characters.CharacterType.UnihornVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Unihorn);
                case Characters.CharacterType.EagleVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Eagle);
                case Characters.CharacterType.OrangeOrgeVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.OrangeOrge);
                case Characters.CharacterType.DeathKissVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.DeathKiss);
                // The link between a variant and its base exists only in this call: the enum
                // values are not related by any arithmetic here. Moving or renumbering enum
                // members therefore does not change which base a variant names, as long as the
                // member names stay the same.
                case Characters.CharacterType.CzarMiiVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.CzarMii);
                case Characters.CharacterType.YellowThingVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.YellowThing);
                case Characters.CharacterType.CandleBoxerVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.CandleBoxer);
                case Characters.CharacterType.SodiumCloudVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.SodiumCloud);
                case Characters.CharacterType.FairymonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Fairymon);
                case Characters.CharacterType.FaceBlockVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.FaceBlock);
                case Characters.CharacterType.OrangeRoboVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.OrangeRobo);
                case Characters.CharacterType.GreenFurballVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.GreenFurball);
                case Characters.CharacterType.KingSagaVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.KingSaga);
                case Characters.CharacterType.KiraKiraVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.KiraKira);
                case Characters.CharacterType.HeartBeaterVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.HeartBeater);
                case Characters.CharacterType.VertVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Vert);
                case Characters.CharacterType.AnguloidVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Anguloid);
                case Characters.CharacterType.PandaMonVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.PandaMon);
                case Characters.CharacterType.EyewantVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Eyewant);
                case Characters.CharacterType.KitsuneVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Kitsune);
                case Characters.CharacterType.MicroGigantorVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.MicroGigantor);
                case Characters.CharacterType.ChomperVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Chomper);
                case Characters.CharacterType.RockzillaVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Rockzilla);
                case Characters.CharacterType.StitchesVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.Stitches);
                // BuffaloWingsVariant is the last variant case. A new variant added after it would
                // take the same shape and must name a base type with its own case above; otherwise
                // the inner call reaches the default throw.
                case Characters.CharacterType.BuffaloWingsVariant:
                    return GalvoVio.Localization.Localization.GetText(408) + " " + GetEnemyDisplayName(Characters.CharacterType.BuffaloWings);

                // BossCacodemon puts the literal "Gargant " (trailing space included) in place of
                // entry 408, then adds the Cacodemon name from entry 273, giving "Gargant " +
                // GetText(273). The prefix is fixed text and does not change with the text table,
                // while the part after it does.
                case Characters.CharacterType.BossCacodemon:
                    return "Gargant " + GetEnemyDisplayName(Characters.CharacterType.Cacodemon);

                // Any value with no case lands here. This includes an enum member added later
                // without a matching case and an integer cast to CharacterType that matches no
                // member. The method throws a plain System.Exception instead of returning a
                // fallback name, so a caller that may pass such values must check the type first
                // or catch the exception. A missing case shows up as an exception at the call
                // site, not as blank text.
                default:
                    // The exception message is a fixed literal that does not include the value
                    // passed in. To find which type reached this branch, look at the caller's
                    // argument or the stack trace.
                    throw new System.Exception("Noooooo");
            }
        }
    }
}
