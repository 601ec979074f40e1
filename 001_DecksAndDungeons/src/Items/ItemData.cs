/*
 * Supplies per-item-type data for dungeon tile objects: sprite and animation settings, display
 * names, hover descriptions, and factory methods that put crates, spikes, wells, pits and exits on
 * the current map. Sprite settings are built lazily into two static arrays indexed by the item
 * type's integer value and reused on later calls. One array holds an item's normal look and the
 * other a trap's death animation. Descriptions read live state from the tile objects passed in and
 * also start their pulse effects. The factory methods pick a tile through CurrentMapStatus, which
 * a forced location can override, then build and set up a TileItem_Or_Effect, or return null when
 * no tile is found.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.MapStatus;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.Items
{
    /// <summary>
    /// Static lookup and factory helpers keyed by ItemType. It has no instance state; both caches
    /// below are shared by every caller.
    /// </summary>
    class ItemData
    {
        /// <summary>
        /// Lazily filled cache of normal-look sprite settings, one slot per ItemType value.
        /// GetItemInfo creates it with 36 slots, so any ItemType cast to an int must stay below 36.
        /// </summary>
        static ItemInfo[] iteminfo;
        /// <summary>
        /// Separate 36-slot cache for the death-animation sprites of trap items, filled by
        /// GetItemDeathAnimInfo.
        /// </summary>
        static ItemInfo[] itemDeathInfoinfo;

        /// <summary>
        /// True for the five bomb tiers, the plain Bomb included. ExplodingBarrel and FloorMine are
        /// not in the list, so they return false even though they explode.
        /// </summary>
        internal static bool IsThisABomb(ItemType thisitem)
        {
            if (thisitem == ItemType.Bomb
            || thisitem == ItemType.NormalBomb
            || thisitem == ItemType.RareBomb
            || thisitem == ItemType.EpicBomb
            || thisitem == ItemType.LegendaryBomb) return true;
            return false;
        }
        /// <summary>
        /// True only for the five trap tiers from CommonTrap to LegendaryTrap.
        /// </summary>
        internal static bool ItsATrap(ItemType thisitem)
        {
            if (thisitem == ItemType.CommonTrap
            || thisitem == ItemType.NormalTrap
            || thisitem == ItemType.RareTrap
            || thisitem == ItemType.EpicTrap
            || thisitem == ItemType.LegendaryTrap) return true;
            return false;
        }

        /// <summary>
        /// Returns the cached death-animation sprite for a trap, building it on first request. Only
        /// the five trap types have a case, so any other type leaves its slot null and returns null
        /// on every call.
        /// </summary>
        internal static ItemInfo GetItemDeathAnimInfo(ItemType itemtype)
        {
            // The array is created on first use, not when the class loads. The index (int)itemtype
            // must be below 36.
            if (itemDeathInfoinfo == null) itemDeathInfoinfo = new ItemInfo[36];
            if (itemDeathInfoinfo[(int)itemtype] == null)
            {
                switch (itemtype)
                {
                    case ItemType.CommonTrap:
                        // The first four traps reuse the same source rectangles as their normal
                        // sprites in GetItemInfo. Here they play 3 or 4 looping frames at 0.1
                        // instead of one non-looping frame.
                        itemDeathInfoinfo[(int)itemtype] = new ItemInfo(new Rectangle(589, 172, 20, 20), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.1f, true);
                        break;
                    case ItemType.NormalTrap:
                        itemDeathInfoinfo[(int)itemtype] = new ItemInfo(new Rectangle(656, 173, 20, 20), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.1f, true);
                        break;
                    case ItemType.RareTrap:
                        itemDeathInfoinfo[(int)itemtype] = new ItemInfo(new Rectangle(831, 443, 20, 20), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.1f, true);
                        break;
                    case ItemType.EpicTrap:
                        itemDeathInfoinfo[(int)itemtype] = new ItemInfo(new Rectangle(719, 172, 22, 21), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.1f, true);
                        break;
                    case ItemType.LegendaryTrap:
                        itemDeathInfoinfo[(int)itemtype] = new ItemInfo(new Rectangle(838, 587, 37, 44), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.2f, true);
                        // The legendary trap death sprite is larger than its normal sprite (37x44
                        // against 35x34), so it gets its own origin point instead of the default.
                        itemDeathInfoinfo[(int)itemtype].SetCustomOrigin(new Vector2(19, 32));
                        break;


                }
            }
            // Null if the switch had no case for this type.
            return itemDeathInfoinfo[(int)itemtype];
        }

        /// <summary>
        /// Builds the hover text for the item stack on a tile. tileobjects[0] is the item being
        /// described, and fire types also scan the rest of the list. Pieces are joined with '~' and
        /// '~~' separators. Bomb and trap text comes from the matching card descriptions.
        /// </summary>
        internal static string GetItemDescription(ItemType itemtype, List<TileItem_Or_Effect> tileobjects)
        {
            // Read before the switch, so an empty list throws for every item type, even those that
            // never use te.
            TileItem_Or_Effect te = tileobjects[0];

            switch (itemtype)
            {
                case ItemType.Apple: return Localization.GetText(495);
                case ItemType.Banana: return Localization.GetText(496);
                case ItemType.Bomb: return GetBombDesc(CardType.CommonBomb, te);
                case ItemType.Bread: return Localization.GetText(497);
                case ItemType.BrownClayPot: return Localization.GetText(498);
                case ItemType.Chicken: return Localization.GetText(499);
                case ItemType.CommonTrap: return "~" + CardData.GetCardDescription(CardType.CommonTrap);
                case ItemType.EpicBomb: return GetBombDesc(CardType.EpicBomb, te);
                case ItemType.EpicTrap: return "~" + CardData.GetCardDescription(CardType.EpicTrap);
                // Fire starts the first object's lifetimer pulse, then counts every object in the
                // stack with a fire component and adds up their damage. For example, three objects
                // where two carry fire dealing 4 and 6 give a count of 2 and a damage of 10. The
                // turns shown come only from the first object.
                case ItemType.Fire:
                    te.lifetimer.DoRenderPulse();
                    int fireDamage = 0;
                    int fireCount = 0;
                    for (int i = 0; i < tileobjects.Count; i++)
                    {
                        if (tileobjects[i].firecomponent != null)
                        {
                            fireCount++;
                            fireDamage += tileobjects[i].firecomponent.GetDamage(false);
                        }
                    }
                    // The blank value is replaced at once; the count line is added after the
                    // damage line.
                    string riskLevel = "";
                    riskLevel = "~" + Localization.GetText(1137) + ": " + fireCount.ToString();
                    string firetext = Localization.GetText(500);
                    return firetext + "~~" + Localization.GetText(1136) + ": " + te.lifetimer.TurnsRemaining.ToString() + "~" + Localization.GetText(424) + fireDamage.ToString() + riskLevel;
                // Elemental fire takes the largest damage and the largest turns remaining across
                // the stack instead of summing them. For example, two flames with damage 3 and 5
                // and turns 2 and 4 show damage 5 and 4 turns.
                case ItemType.ElementalFire:
                    te.lifetimer.DoRenderPulse();
                    int ElefireDamage = 0;
                    int ElefireRemainingturns = 0;


                    for (int i = 0; i < tileobjects.Count; i++)
                    {
                        if (tileobjects[i].ElementalFirecomponent != null)
                        {
                            // The argument here is true, while plain fire passes false to its
                            // GetDamage.
                            int thisdam = tileobjects[i].ElementalFirecomponent.GetDamage(true);
                            int turnsremaining = tileobjects[i].lifetimer.TurnsRemaining;
                            if (thisdam > ElefireDamage) ElefireDamage = thisdam;
                            if (turnsremaining > ElefireRemainingturns) ElefireRemainingturns = turnsremaining;
                        }
                    }



                    // This line is a fixed English string, while the labels around it go through
                    // Localization.
                    string Eletext = "Elemental flames will damage any non fire monster that cross it.";
                    return Eletext + "~~" + Localization.GetText(1136) + ": " + ElefireRemainingturns.ToString() + "~" + Localization.GetText(424) + ElefireDamage.ToString();
                case ItemType.FloorSpikes:
                    return "Spikes will errupt from the ground, severely injuring Hiro. Just before they fire, you will see the points of the spikes appear in the holes, so get out of the way!";
                case ItemType.LegendaryBomb: return GetBombDesc(CardType.LegendaryBomb, te);
                case ItemType.LegendaryTrap: return "~" + CardData.GetCardDescription(CardType.LegendaryTrap);
                case ItemType.NormalBomb: return GetBombDesc(CardType.NormalBomb, te);
                case ItemType.NormalTrap: return "~" + CardData.GetCardDescription(CardType.NormalTrap);
                case ItemType.PoisonPuddle: return "~Poison Slime";
                case ItemType.RareBomb: return GetBombDesc(CardType.RareBomb, te);
                case ItemType.RareTrap: return "~" + CardData.GetCardDescription(CardType.RareTrap);
                case ItemType.WoodenCrateOne: return Localization.GetText(501);
                case ItemType.CoinCrate: return Localization.GetText(925);
                case ItemType.MouldImmunity: return "~" + Localization.GetText(1084);
                case ItemType.Barrel: return "~" + Localization.GetText(1085);
                // Several types below use literal text instead of localized text ids.
                case ItemType.Teleport: return "~Stand on a teleporter and get whisked across the map! Anything standing on one will be transported, friend or foe!." +
                    "~Note, if someone is stood on other end of a teleporter you will not be able to use it, but you could always try throwing a bomb through!";
                case ItemType.ExplodingBarrel: return "~Exploding barrels act very much like bombs, shoot one when a mortal enemy is nearby!";
                case ItemType.FloorMine: return "~Stand on a mine to start the fuse, 3 turns later chaos will ensue!";
                case ItemType.FireGas: return "~These gas valves will burn forever is lit on fire, if one is nexct to another the fire will spread across them instantly.";
                case ItemType.CinderPit: return "~Set these on fire to illumiate the darkness around them indefintaely.";
                case ItemType.Switch: return "~A switch that will open doors or change the state of something permanently.";
                case ItemType.TimedSwitch: return "~A switch that will change something for a limited durstion.";
                case ItemType.FloorDirectionalSlide: return "~stand on a greased tile, and have your momentum carry an extra tile. These can be used my enemies too, and can even be chained together";
                case ItemType.Turret: return "~Shoots a deadly projectile across the map, try to avoid them, or in some cases use switches to make the turrets work for you!";
                // Any type without a case here throws, for example EnergyWell and RogueExit.
                default: throw new Exception("iusfhisef");
            }
        }

        /// <summary>
        /// Shared bomb description. It has side effects: it starts the countdown render pulse and
        /// the explosion range pulse, so showing the text also shows those effects. The item must
        /// have both a countdown and an explosion component.
        /// </summary>
        private static string GetBombDesc(CardType cardtype, TileItem_Or_Effect item)
        {
            item.countdown.DoRenderPulse();
            item.explosion.DoRangePulse();
            // Card text, then the countdown's turns remaining, then the damage figure from the
            // explosion.
            return "~" + CardData.GetCardDescription(cardtype) + "~~" + Localization.GetText(1134) + ": " + item.countdown.TurnsRemaining.ToString() + "~~" + Localization.GetText(1135) + ": " + item.explosion.GetDamageForInfo().ToString();
        }

        /// <summary>
        /// Display name for an item type. Bomb and trap names come from CardData, so an item on the
        /// map carries the same name as the card that placed it. The plain Bomb maps to CommonBomb.
        /// </summary>
        internal static string GetItemName(ItemType itemtype)
        {
            switch (itemtype)
            {
                case ItemType.Apple: return Localization.GetText(502);
                case ItemType.Banana: return Localization.GetText(503);
                case ItemType.Bomb: return CardData.GetCardName(CardType.CommonBomb);
                case ItemType.Bread: return Localization.GetText(504);
                case ItemType.BrownClayPot: return Localization.GetText(505);
                case ItemType.Chicken: return Localization.GetText(506);
                case ItemType.CommonTrap: return CardData.GetCardName(CardType.CommonTrap);
                case ItemType.EpicBomb: return CardData.GetCardName(CardType.EpicBomb);
                case ItemType.EpicTrap: return CardData.GetCardName(CardType.EpicTrap);
                case ItemType.Fire: return Localization.GetText(507);
                case ItemType.FloorSpikes: return "Mechanical Spikes";
                case ItemType.LegendaryBomb: return CardData.GetCardName(CardType.LegendaryBomb);
                case ItemType.LegendaryTrap: return CardData.GetCardName(CardType.LegendaryTrap);
                case ItemType.NormalBomb: return CardData.GetCardName(CardType.NormalBomb);
                case ItemType.NormalTrap: return CardData.GetCardName(CardType.NormalTrap);
                case ItemType.PoisonPuddle: return "Poison Slime";
                case ItemType.RareBomb: return CardData.GetCardName(CardType.RareBomb);
                case ItemType.RareTrap: return CardData.GetCardName(CardType.RareTrap);
                case ItemType.WoodenCrateOne: return Localization.GetText(508);
                case ItemType.CoinCrate: return Localization.GetText(1086);
                case ItemType.Barrel: return Localization.GetText(1087);
                case ItemType.MouldImmunity: return Localization.GetText(1088);
                case ItemType.RogueExit: return "This platform allows you to exit the dungeon, But to use it, you must have the key";
                case ItemType.ElementalFire: return "Elemental Flames";
                case ItemType.Teleport: return "Teleporter";
                case ItemType.ExplodingBarrel: return "Exploding Barrel";
                case ItemType.FloorMine: return "Delayed Mine";
                case ItemType.FireGas: return "Gas Vent";
                case ItemType.Switch: return "Toggle Switch";
                case ItemType.TimedSwitch: return "Timed Switch";
                case ItemType.FloorDirectionalSlide: return "Greased floor";
                case ItemType.Turret: return "Turret";
                case ItemType.CinderPit: return "Cinder Pit";
                // Types not listed, such as EnergyWell, throw.
                default: throw new Exception("iusfhisef");
            }
        }
        /// <summary>
        /// Returns the cached normal sprite settings for a type, building them on first request.
        /// Types with no case, for example Teleport or Turret, leave their slot null, so the switch
        /// runs again and null comes back on every call.
        /// </summary>
        internal static ItemInfo GetItemInfo(ItemType itemtype)
        {
            if (iteminfo == null) iteminfo = new ItemInfo[36];
            // Only an empty slot is built, so the settings objects are created once and shared by
            // every tile of that type.
            if (iteminfo[(int)itemtype] == null)
            {
                switch (itemtype)
                {

                    case ItemType.PoisonPuddle:
                        // The poison puddle plays a 2-frame intro from a second rectangle before
                        // its 4-frame loop.
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(115, 0, 27, 20), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.2f);
                        iteminfo[(int)itemtype].SetUpIntroAnimation(new Rectangle(115, 37, 25, 15), 2);
                        break;

                    case ItemType.BrownClayPot:
                        // A frame count of 0 is used for static sprites such as crates, food and
                        // the barrel.
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(80, 55, 22, 28), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.EnergyWell:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(114, 121, 32, 32), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.2f);
                        break;
                    case ItemType.CoinCrate:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(620, 119, 19, 23), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.MouldImmunity:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(862, 335, 23, 25), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.Barrel:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(130, 265, 21, 32), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.WoodenCrateOne:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(0, 0, 19, 30), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.Apple:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(183, 37, 10, 14), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.Chicken:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(33, 80, 21, 23), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.Banana:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(56, 71, 16, 18), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.Bread:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(33, 104, 18, 17), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;
                    case ItemType.FloorSpikes:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(28, 55, 27, 24), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        break;

                    case ItemType.Fire:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(227, 13, 30, 38), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.2f);
                        break;
                    case ItemType.ElementalFire:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(227, 13, 30, 38), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.2f);
                        // Elemental fire shares plain fire's rectangle and tells the two apart
                        // only by the (1, 0, 1) offset colour.
                        iteminfo[(int)itemtype].SetOffsetColour(new Vector3(1, 0, 1));
                        break;
                    case ItemType.Bomb:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(177, 208, 22, 18), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.2f);
                        break;
                    case ItemType.NormalBomb:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(787, 144, 17, 16), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.2f);
                        break;
                    case ItemType.RareBomb:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(448, 173, 23, 19), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.2f);
                        break;
                    case ItemType.EpicBomb:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(520, 173, 22, 19), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.2f);
                        break;
                    case ItemType.LegendaryBomb:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(382, 173, 21, 18), Vector2.Zero, AssetContainer.DungeonSheet, 3, 0.2f);
                        break;
                    case ItemType.CommonTrap:
                        // Placed traps show one frame with looping switched off. Their animated
                        // version is in the death-animation cache.
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(589, 172, 20, 20), Vector2.Zero, AssetContainer.DungeonSheet, 1, 0.2f, false);
                        break;
                    case ItemType.NormalTrap:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(656, 173, 20, 20), Vector2.Zero, AssetContainer.DungeonSheet, 1, 0.2f, false);
                        break;
                    case ItemType.RareTrap:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(831, 443, 20, 20), Vector2.Zero, AssetContainer.DungeonSheet, 1, 0.2f, false);
                        break;
                    case ItemType.EpicTrap:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(719, 172, 22, 21), Vector2.Zero, AssetContainer.DungeonSheet, 1, 0.2f, false);
                        break;
                    case ItemType.LegendaryTrap:
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(846, 552, 35, 34), Vector2.Zero, AssetContainer.DungeonSheet, 4, 0.2f);
                        iteminfo[(int)itemtype].SetCustomOrigin(new Vector2(18, 23));
                        break;
                    case ItemType.RogueExit:
                        // The exit sprite is 64x64 and uses origin (48, 48) instead of the
                        // default.
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(65, 232, 64, 64), Vector2.Zero, AssetContainer.DungeonSheet, 0, 0.2f);
                        iteminfo[(int)itemtype].SetCustomOrigin(new Vector2(48, 48));
                        break;
                    case ItemType.CinderPit:
                        // The cinder pit uses the same rectangle as EnergyWell and differs only by
                        // its (1, 1, 0) offset colour.
                        iteminfo[(int)itemtype] = new ItemInfo(new Rectangle(114, 121, 32, 32), Vector2.Zero,  AssetContainer.DungeonSheet   , 4, 0.2f);
                        iteminfo[(int)itemtype].SetOffsetColour(new Vector3(1, 1, 0));
                        break;
                }
            }
            return iteminfo[(int)itemtype];
        }

        /// <summary>
        /// Places a wooden health crate that breaks with a value of 1. A forced location replaces
        /// the random tile, and the tutorial layout check may then change the tile again.
        /// </summary>
        internal static TileItem_Or_Effect GetHealthCrate(Random seededRand, Vector2Int ForceThisLocation = null)
        {
            // GetEmptyFloor is called with seededRand even when a forced location will replace its
            // result.
            TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);

            // The forced tile is taken as it is: unlike GetSpikes, this path does not check
            // whether the tile is blocked or a wall.
            if (ForceThisLocation != null) boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y);

            // Passed by reference so the tutorial layout can move or clear the chosen tile. The
            // null check that follows covers both that case and a failed floor search.
            TutorialMapLayouts.CheckHealthCratePosition(ref boss);

            if (boss != null)
            {
                // Only the tile's location is stored in the new item, not the TileStatus object.
                TileItem_Or_Effect ti = new TileItem_Or_Effect(boss.TileLocation, ItemType.WoodenCrateOne);
                ti.MakeDestructable(1);
                return ti;
            }
            return null;
        }
        /// <summary>
        /// Places a cinder pit with no extra setup, on a random empty floor or on the forced
        /// location.
        /// </summary>
        internal static TileItem_Or_Effect GetCinderPit(Random seededRand, Vector2Int ForceThisLocation = null)
        {
            TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);
            if (ForceThisLocation != null) boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y);

            if (boss != null)
            {
                return new TileItem_Or_Effect(boss.TileLocation, ItemType.CinderPit);
            }
            return null;
        }
        /// <summary>
        /// Places a coin crate. CN is passed to MakeMollahCrate before the crate is made
        /// destructible with a value of 1.
        /// </summary>
        internal static TileItem_Or_Effect GetMollahCrate(Random seededRand, int CN, Vector2Int ForceThisLocation = null)
        {
            TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);
            if (ForceThisLocation != null) boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y);

            if (boss != null)
            {
                TileItem_Or_Effect ti = new TileItem_Or_Effect(boss.TileLocation, ItemType.CoinCrate);
                ti.MakeMollahCrate(CN);
                ti.MakeDestructable(1);
                return ti;
            }
            return null;
        }
        /// <summary>
        /// Places a barrel carrying the mould immunity effect. It has no forced-location option, so
        /// the tile is always drawn from seededRand.
        /// </summary>
        internal static TileItem_Or_Effect GetSporeImmunity(Random seededRand)
        {
            TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);

            if (boss != null)
            {
                TileItem_Or_Effect ti = new TileItem_Or_Effect(boss.TileLocation, ItemType.Barrel);
                ti.MakeMouldImmunity();
                ti.MakeDestructable(1);
                return ti;
            }
            return null;
        }
        /// <summary>
        /// Places floor spikes that run an event cycle of FullCycle steps, starting at step
        /// ThisCyle. With the defaults, that is a 3-step cycle starting at step 0.
        /// </summary>
        internal static TileItem_Or_Effect GetSpikes(Random seededRand, Vector2Int ForceThisLocation = null, int ThisCyle = 0, int FullCycle = 3)
        {
            TileStatus boss = null;
            // Unlike the other factories, a forced location is checked first and the random floor
            // search is skipped entirely. A forced tile that is blocked or a wall gives null, not
            // a fallback tile.
            if (ForceThisLocation != null)
            {
                if (DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y).IsBlocked == false
                    && DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y).IsWall == false)
                {
                    boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y);
                }
            }
            else
            {
                boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);
            }

            if (boss != null)
            {
                TileItem_Or_Effect ti = new TileItem_Or_Effect(boss.TileLocation, ItemType.FloorSpikes);
                ti.CreateEventCycle(FullCycle, ThisCyle);
                return ti;
            }
            return null;
        }
        /// <summary>
        /// Places an energy well on a random empty floor, or on the forced location when one is
        /// given.
        /// </summary>
        internal static TileItem_Or_Effect GetEnergyWell(Random seededRand, Vector2Int ForceThisLocation = null)
        {

            TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);
            if (ForceThisLocation != null) boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y);
            if (boss != null)
            {

                return new TileItem_Or_Effect(boss.TileLocation, ItemType.EnergyWell); ;
            }
            return null;

        }
        /// <summary>
        /// Makes up to 100 attempts, each drawing a new empty floor from seededRand, and returns an
        /// exit on the first tile CheckCanBeRogueExit accepts. If every attempt is rejected it
        /// returns null.
        /// </summary>
        internal static TileItem_Or_Effect GetRogueExit(Random seededRand)
        {
            for (int n = 0; n < 100; n++)
            {
                TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);

                if (CurrentMapStatus.CheckCanBeRogueExit(boss.TileLocation))
                {
                    return new TileItem_Or_Effect(boss.TileLocation, ItemType.RogueExit);
                }
            }
            return null;
        }

        /// <summary>
        /// Places a clay pot holding an energy pick-up. The tutorial layout check may change or
        /// clear the tile, as with health crates.
        /// </summary>
        internal static TileItem_Or_Effect GetEnergyCrate(Random seededRand, Vector2Int ForceThisLocation = null)
        {

            TileStatus boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetEmptyFloor(seededRand, true);
            if (ForceThisLocation != null) boss = DecksAndDungeons.GamePlay.CurrentMapStatus.GetThisTile(ForceThisLocation.X, ForceThisLocation.Y);
            TutorialMapLayouts.CheckStaminaCratePosition(ref boss);
            if (boss != null)
            {

                TileItem_Or_Effect ti = new TileItem_Or_Effect(boss.TileLocation, ItemType.BrownClayPot);
                // The amount uses the shared Game1.Rnd, not seededRand, so the tile choice can
                // repeat from a seed while the amount does not. A 50/50 roll gives half or full
                // MaxEnergy, with integer division: a MaxEnergy of 7 gives 3 or 7.
                if (Game1.Rnd.Next(0, 2) == 0)
                    ti.MakeEnergyPickUp((DecksAndDungeons.PlayerDir.PlayerLiveStats.MaxEnergy / 2));
                else
                    ti.MakeEnergyPickUp(DecksAndDungeons.PlayerDir.PlayerLiveStats.MaxEnergy);
                ti.MakeDestructable(1);
                return ti;
            }
            return null;

        }
    }
    /// <summary>
    /// Sprite and animation settings for one item type. The constructor sets the base values, and
    /// the optional intro, custom origin and tint are switched on afterwards by the setter methods.
    /// Instances are cached in ItemData and shared.
    /// </summary>
    class ItemInfo
    {
        /// <summary>
        /// Source rectangle on DrawTexture for the main animation.
        /// </summary>
        public Rectangle baseRectangle;
        public Rectangle IntroAnimationbaseRectangle;
        /// <summary>
        /// Number of animation frames. 0 is used for static sprites.
        /// </summary>
        public int Frames;
        public int IntroFrames;
        public bool HasIntro;
        /// <summary>
        /// Set from the constructor argument; every call in this document passes Vector2.Zero.
        /// </summary>
        Vector2 DrawOrigin;
        public bool Looping;
        public Texture2D DrawTexture;
        public float FrameRate;

        /// <summary>
        /// Only meaningful once HasCustomOrigin returns true.
        /// </summary>
        public Vector2 CustomOrigin;
        bool UsingCustomOrigin;

        /// <summary>
        /// Tint offset as an RGB vector, read only when UsesCustomColour is set.
        /// </summary>
        public Vector3 CustomColour;
        public bool UsesCustomColour;

        /// <summary>
        /// Frame count defaults to 0, frame rate to 0.2 and looping to true, so most callers pass
        /// only a rectangle, an origin and a texture.
        /// </summary>
        public ItemInfo(Rectangle BaseRect, Vector2 _DrawOrigin, Texture2D texture, int _Frames = 0, float _FrameRate = 0.2f, bool _Looping = true)
        {
            Looping = _Looping;
            FrameRate = _FrameRate;
            DrawTexture = texture;
            DrawOrigin = _DrawOrigin;
            Frames = _Frames;
            baseRectangle = BaseRect;
        }
        public void SetOffsetColour(Vector3 OffColour)
        {
            UsesCustomColour = true;
            CustomColour = OffColour;
        }
        /// <summary>
        /// Turns on a separate intro animation with its own rectangle and frame count, kept apart
        /// from the main Frames value.
        /// </summary>
        public void SetUpIntroAnimation(Rectangle _IntroAnimationbaseRectangle, int _Frames = 0)
        {
            HasIntro = true;
            IntroFrames = _Frames;
            IntroAnimationbaseRectangle = _IntroAnimationbaseRectangle;
        }

        public bool HasCustomOrigin()
        {
            return UsingCustomOrigin;
        }

        /// <summary>
        /// Setting an origin also raises the flag that HasCustomOrigin reports. Nothing here clears
        /// it again.
        /// </summary>
        public void SetCustomOrigin(Vector2 NewOrigin)
        {
            UsingCustomOrigin = true;
            CustomOrigin = NewOrigin;
        }
    }
    class ItemStats
    {
    }
}
