/*
 * Builds a card table on first use, shared by the whole process and indexed by CardType, and
 * offers string-to-enum parsers and localized text lookups for cards. The first GetCardInfo call
 * reads Wpn.csv and finds its columns by header name. It turns each data row into a CardInfo
 * through the parser methods, then runs SetUpRectangles, SetUpSpecials and SetUpSounds on the
 * filled table, in that order. Later calls return entries from the shared static array without
 * rereading the file. The description, class-name, dust and evolution helpers read through
 * GetCardInfo, so whichever of them runs first triggers the load.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.Items;
using DecksAndDungeons.Audio;
using GalvoVio.Localization;
namespace DecksAndDungeons.Cards
{ 
    /// <summary>
    /// Every shown member is static, so the card table lives in static fields shared by all
    /// callers: there is one table per process and no instance state.
    /// </summary>
    internal class CardData
    {
        /// <summary>
        /// Returns the dust multiplier for a card's rarity: 5, 20, 40, 100 and 400 for Common,
        /// Uncommon, Rare, Epic and Legendary. Any other rarity gets its underlying enum value
        /// times five, raised to 1 when that product is zero. The rarity lookup goes through
        /// GetCardInfo, so this can trigger the CSV load and throws the same way for a card type
        /// with no data.
        /// </summary>
        internal static int GetrarityDustMult(CardType cardtype)
        {
            int Num = 1;
            
                // Num is computed before the switch but reaches the caller only through the
                // default branch; e.g. an unnamed rarity with underlying value 6 yields 6 * 5 =
                // 30.
                RarityType rarity = CardData.GetCardInfo(cardtype).rarity;
                Num = ((int)rarity) * 5;
               // Keeps the fallback from ever being 0: an unnamed rarity with underlying value 0
               // gives 0 * 5 = 0, which is raised to 1.
               if (Num == 0)
               {
                   Num = 1;
               }
            // The five named rarities ignore Num entirely; e.g. Epic always gives 100, whatever
            // its underlying value.
            switch (rarity)
            {
                case RarityType.Common:
                    return 5;
                case RarityType.Uncommon:
                    return 20;
                case RarityType.Rare:
                    return 40;
                case RarityType.Epic:
                    return 100;
                case RarityType.Legendary:
                    return 400;
                default:
                    return Num;
            }
        }
        /// <summary>
        /// Card table indexed by (int)CardType, with CardType.Count slots. It is null until the
        /// first GetCardInfo call; slots that neither the CSV rows nor the setup methods touch stay
        /// null.
        /// </summary>
        static CardInfo[] cardinfo;
        /// <summary>
        /// Replaced by a fresh array on every GetAllLocations call, so it holds at most the one
        /// entry created by the latest call.
        /// </summary>
        static RangeLocations[] rangelocations;
        /// <summary>
        /// Returns the shared CardInfo for a card type and loads the whole table on first use. It
        /// throws "no card data" if the type's slot was never filled. A value at or beyond
        /// CardType.Count throws IndexOutOfRangeException from the array access.
        /// </summary>
        internal static CardInfo GetCardInfo(CardType cardtype)
        {
            // This null check is the only load guard. The array is assigned before it is filled,
            // so the setup methods can call back into GetCardInfo (SetUpSounds does) without
            // starting a second load.
            if(cardinfo==null)
            {
                // Sized to CardType.Count, so slots also exist for entries beyond the player
                // cards, such as GenericMonsterSlide; only slots reached by CSV rows or setup code
                // get objects.
                cardinfo = new CardInfo[(int)CardType.Count];


                // Reads Wpn.csv once. Row 0 is treated as the header row, and each row from 1
                // onward describes one card.
                GalvoVio.FileInOut.CSVFileReader reader = new GalvoVio.FileInOut.CSVFileReader();
                reader.Read("Wpn.csv");
                // Each column index starts at -1 and is overwritten when a header with the exact,
                // case-sensitive name turns up, so the CSV columns may be in any order.
                int WeaponCol = -1;
                int ClassCol = -1;
                int DamageCol = -1;
                int DamageMaxCol = -1;
                int SelectionTypeCol = -1;
                int AttackShapeCol = -1;
                int RangeCol = -1;
                int RangeMaxCol = -1;
                int ExValueCol = -1;
                int ExValueMaxCol = -1;
                int DamageTypeCol = -1;
                int EnumName = -1;

                // Scans the header row left to right. If a header name appears twice, the later
                // column wins, because each match overwrites the stored index.
                for (int x = 0; x < reader.GetColumnCount();x++)
                {
                    if (reader.GetCell(0, x) == "Weapon")
                    {
                        WeaponCol = x;
                    }
                    if (reader.GetCell(0, x) == "Class")
                    {
                        ClassCol = x;
                    }
                    if (reader.GetCell(0, x) == "Damage")
                    {
                        DamageCol = x;
                    }
                    if (reader.GetCell(0, x) == "DamageMax")
                    {
                        DamageMaxCol = x;
                    }
                    if (reader.GetCell(0, x) == "DamageType")
                    {
                        DamageTypeCol = x;
                    }
                    if (reader.GetCell(0, x) == "SelectionType")
                    {
                        SelectionTypeCol = x;
                    }
                    if (reader.GetCell(0, x) == "AttackShape")
                    {
                        AttackShapeCol = x;
                    }
                    if (reader.GetCell(0, x) == "Range")
                    {
                        RangeCol = x;
                    }
                    if (reader.GetCell(0, x) == "RangeMax")
                    {
                        RangeMaxCol = x;
                    }
                    if (reader.GetCell(0, x) == "ExValue")
                    {
                        ExValueCol = x;
                    }
                    if (reader.GetCell(0, x) == "ExValueMax")
                    {
                        ExValueMaxCol = x;
                    }
                    if (reader.GetCell(0, x) == "RarityEnum")
                    {
                        EnumName = x;
                    }
                }
                // Data row x fills slot x - 1, so row order in the file must match CardType order
                // exactly; e.g. the third data row (x = 3) must name the card whose enum value is
                // 2.
                for (int x = 1; x < reader.GetRowCount(); x++)
                {
                    cardinfo[x - 1] = new CardInfo();
                    // The Weapon column holds the CSV-side card name, which GetCardTypeFromString
                    // maps to the enum; an unrecognized name comes back as CardType.Count.
                    cardinfo[x - 1].cardtype = CardData.GetCardTypeFromString( reader.GetCell(x, WeaponCol));
                    // Enforces the ordering rule. A misplaced row or an unrecognized name throws
                    // with the expected enum name, because Count can never equal an in-range slot.
                    // If this throws, cardinfo stays assigned with only the earlier rows filled,
                    // so later calls skip loading and throw "no card data" for the remaining
                    // types. With more data rows than CardType.Count, the write to cardinfo[x - 1]
                    // above runs past the array end first.
                    if ((int)cardinfo[x - 1].cardtype != x - 1)
                    {
                        CardType ctype = (CardType)(x - 1);
                        throw new Exception("OUT OF ORDER WITH ENEUM - RE ARRANGE THE CSV Sould Be" + ctype.ToString());
                    }
                    // Class and the other enum columns go through the parsers below, which throw
                    // on text they don't know; the selection type parser instead yields
                    // WeaponSelectionType.Count.
                    cardinfo[x - 1].cardclass = CardData.GetSringToCardClass(reader.GetCell(x, ClassCol));
                    // Numeric cells go through Convert.ToInt32, so a blank or non-numeric string
                    // throws FormatException, while a null cell gives 0.
                    cardinfo[x - 1].Damage = Convert.ToInt32(reader.GetCell(x, DamageCol));
                    cardinfo[x - 1].DamageMax = Convert.ToInt32(reader.GetCell(x, DamageMaxCol));

                    cardinfo[x - 1].SelectionType = CardData.GetStringToWeaponSelectionType(reader.GetCell(x, SelectionTypeCol));
                    // The shape parser also reports whether the CSV name carried an EmptyOnly
                    // suffix, and the next line copies that flag onto the card.
                    bool IsExcl;
                    cardinfo[x - 1].AttackShape = CardData.GetStringToRangeType(reader.GetCell(x, AttackShapeCol), out IsExcl);
                    cardinfo[x - 1].EmptyOnly = IsExcl;
                    cardinfo[x - 1].SetRange(Convert.ToInt32(reader.GetCell(x, RangeCol)));
                    // Rarity is stored as a plain number in the RarityEnum column and cast
                    // straight to RarityType. The file must therefore hold the enum's underlying
                    // integer; the cast does not check that the number names a defined member.
                    cardinfo[x - 1].rarity = (RarityType)Convert.ToInt32(reader.GetCell(x, EnumName));
                    cardinfo[x - 1].SetRangeMax(Convert.ToInt32(reader.GetCell(x, RangeMaxCol)));
                    cardinfo[x - 1].ExValue = Convert.ToInt32(reader.GetCell(x, ExValueCol));
                    cardinfo[x - 1].ExValueMax = Convert.ToInt32(reader.GetCell(x, ExValueMaxCol));
                    // Uses GetDamageTypeFromString, the wider of the two damage parsers, so names
                    // such as Poison, Capture or Trap are accepted here.
                    cardinfo[x - 1].damageType = CardData.GetDamageTypeFromString(reader.GetCell(x, DamageTypeCol));


                }

                // These three passes run only after every CSV row is parsed. SetUpRectangles
                // writes into existing entries, SetUpSpecials reads Damage and ExValue from other
                // rows, and SetUpSounds looks each player card up through GetCardInfo.
                SetUpRectangles();


                SetUpSpecials();
                SetUpSounds();

            }
            // This check runs on every call, not just after loading: a type with neither a CSV row
            // nor a setup entry throws here.
            if (cardinfo[(int)cardtype] == null)
            {
                throw new Exception("no card data");
            }           
            return cardinfo[(int)cardtype];
        }
        /// <summary>
        /// Creates and returns a RangeLocations for a shape, range and DAOE flag. Nothing is
        /// reused: each call replaces the whole backing array, so repeated calls with the same
        /// arguments build new objects.
        /// </summary>
        public static RangeLocations GetAllLocations(RangeType rangetype, int Range,bool IsDAOE)
        {
            // The length of 15 bounds the shapes: a RangeType whose underlying value is 15 or more
            // throws IndexOutOfRangeException on the next line.
            rangelocations = new RangeLocations[15];

            rangelocations[(int)rangetype] = new RangeLocations(rangetype,Range,IsDAOE);
                return rangelocations[(int)rangetype];
        }
        /// <summary>
        /// Maps the CSV Class column text to a CardClass by exact, case-sensitive match; unknown
        /// text throws with the text appended to the message.
        /// </summary>
        public static CardClass GetSringToCardClass(string txt)
        {
            switch (txt)
            {
                case "Sword":
                    return CardClass.Sword;
                case "LongSword":
                    return CardClass.LongSword;
                case "Hammer":
                    return CardClass.Hammer;
                case "Dagger":
                    return CardClass.Dagger;
                case "Spear":
                    return CardClass.Spear;
                case "Net":
                    return CardClass.Net;
                case "Axe":
                    return CardClass.Axe;
                case "Torch":
                    return CardClass.Torch;
                case "Bow":
                    return CardClass.Bow;
                case "Trap":
                        return CardClass.Trap;
                case "Bomb":
                    return CardClass.Bomb;
                // Here the CSV name differs from the enum name: Antidote maps to CurePoison, and
                // NRG below maps to Energy.
                case "Antidote":
                    return CardClass.CurePoison;
                case "Shield":
                    return CardClass.Shield;
                case "AbsorbShield":
                    return CardClass.AbsorbShield;
                case "HealthUp":
                    return CardClass.HealthUp;
                case "Gun":
                    return CardClass.Gun;
                case "NRG":
                    return CardClass.Energy;
                case "XP":
                    return CardClass.XP;
                    
            }
            throw new Exception("THIS IS MISSED"+txt);
        }
        /// <summary>
        /// Looks up the card's class through GetCardInfo, which may trigger the table load, then
        /// returns the localized name of that class.
        /// </summary>
        internal static string GetCardClassToSTring(CardType cardtype)
        {
            return GetCardClassToSTring(CardData.GetCardInfo(cardtype).cardclass);
        }
        /// <summary>
        /// Returns the localized display name of a class. CurePoison, and any class without a case,
        /// throw instead of returning text, so callers must not pass them.
        /// </summary>
        internal static string GetCardClassToSTring(CardClass cardclass)
        {

            switch (cardclass)
            {

                case CardClass.AbsorbShield:
                    return Localization.GetText((int)LocalisationStrings.AbsorbShield);
                case CardClass.Axe:
                    return Localization.GetText((int)LocalisationStrings.Axe);
               
                case CardClass.Bomb:               
                    return Localization.GetText((int)LocalisationStrings.Bomb);
                    
                    
                case CardClass.Bow:
                    return Localization.GetText((int)LocalisationStrings.Bow);
                // CurePoison is parsed from the CSV text Antidote, but it has no display name
                // here, so asking for one throws.
                case CardClass.CurePoison:
                    throw new Exception("Not in the game");
                case CardClass.Dagger:
                    return Localization.GetText((int)LocalisationStrings.Dagger);
                case CardClass.Energy:
                    return Localization.GetText((int)LocalisationStrings.CommonAntidote);                    
                case CardClass.Gun:
                    return Localization.GetText((int)LocalisationStrings.Gun);
                case CardClass.Hammer:
                    return Localization.GetText((int)LocalisationStrings.Hammer);
                case CardClass.HealthUp:
                    return Localization.GetText((int)LocalisationStrings.Potion);
                case CardClass.LongSword:
                    return Localization.GetText((int)LocalisationStrings.Longsword);
                case CardClass.Net:
                    return Localization.GetText((int)LocalisationStrings.Net);
                case CardClass.Shield:
                    return Localization.GetText((int)LocalisationStrings.Shield);
                case CardClass.Spear:
                    return Localization.GetText((int)LocalisationStrings.Spear);
                case CardClass.Sword:
                    return Localization.GetText((int)LocalisationStrings.Sword);
                case CardClass.Torch:
                    return Localization.GetText((int)LocalisationStrings.Torch);
                case CardClass.Trap:
                    return Localization.GetText((int)LocalisationStrings.Trap);
                case CardClass.XP:
                    return Localization.GetText((int)LocalisationStrings.LvlUp);
                   

            }
            throw new Exception("osdf");
        }
        /// <summary>
        /// The narrower damage parser accepts six names and throws for any other text. That
        /// includes Capture, Block, Poison, Bomb and Trap, which GetDamageTypeFromString accepts;
        /// the CSV loader uses that other method.
        /// </summary>
        internal static DamageType GetStringDamageType(string TXT){
        switch (TXT)
            {
                    case "Blunt": return DamageType.Blunt;
                    case "Fire":return DamageType.Fire;
                    case "Heal": return DamageType.Heal;
                    case "XP": return DamageType.XP;
                    case "Cure": return DamageType.Cure;
                    case "Absorb": return DamageType.AbsorbShield;
            }
            throw new Exception("MISSED"+TXT);
        }
        /// <summary>
        /// Parses the CSV DamageType column. Absorb maps to AbsorbShield, Bomb and Trap get their
        /// own types, and any unlisted text throws "NOPE".
        /// </summary>
        internal static DamageType GetDamageTypeFromString(string TXT)
        {
            switch (TXT)
            { 
                case "Blunt":return DamageType.Blunt;
                    case "Capture": return DamageType.Capture;
                    case "Cure": return DamageType.Cure;
                    case "Fire" : return DamageType.Fire;
                    case "Block": return DamageType.Block;
                    case "XP": return DamageType.XP;
                    case "Heal":return    DamageType.Heal;
                    case "Poison": return DamageType.Poison;
                    case "Absorb": return DamageType.AbsorbShield;
                    case "Bomb": return DamageType.Bomb;
                    case "Trap":return      DamageType.Trap;               
                   
                    
                     
            }
            throw new Exception("NOPE");

        }
       /// <summary>
       /// Parses the AttackShape column into a RangeType. Three names ending in EmptyOnly map to
       /// the same shape as their base name and set EmptyOnly to true, while every other accepted
       /// name leaves it false. Unknown text throws.
       /// </summary>
       internal static RangeType GetStringToRangeType(string TXT,out bool EmptyOnly)
        {
           
            // Set before the switch so the out parameter is assigned on every return path, as C#
            // requires; only the three EmptyOnly cases overwrite it.
            EmptyOnly = false;
         switch(TXT)
         {
             case "Self": return RangeType.Self; 
             case "RoudedBoxExclSelf": return RangeType.RoudedBoxExclSelf; 
             // Some CSV names are shorter than their enum names: BoxExclSelf becomes
             // BoxExcludingSelf, and FrontAndSides becomes FrontAndSides3Point.
             case "BoxExclSelf":return RangeType.BoxExcludingSelf ; 
             case "FacingColumn":return RangeType.FacingColumn ; 
             case "Facing":return RangeType.Facing ; 
             case "SidewaysPair":return RangeType.SidewaysPair ; 
             case "Cross":return RangeType.Cross ; 
             case "FullSurround":return RangeType.FullSurround ; 
             case "FrontAndSides":return RangeType.FrontAndSides3Point ; 
             case "Behind":return RangeType.Behind ; 
             case "CrossMidHole":return RangeType.CrossMidHole; 
             case "DiagonalCross":return RangeType.DiagonalCross; 
             case "Triangle":return RangeType.Triangle;
             // Example: FacingEmptyOnly returns RangeType.Facing with EmptyOnly set to true, and
             // the loader stores both values on the card.
             case "FacingEmptyOnly": EmptyOnly = true; return RangeType.Facing;
             case "CrossMidHoleEmptyOnly": EmptyOnly = true; return RangeType.CrossMidHole;
             case "BoxExclSelfEmptyOnly": EmptyOnly = true; return RangeType.BoxExcludingSelf;    
             case "SelfTeam": return RangeType.SelfTeam ; 
               
         }
            throw new Exception("MISSED"+TXT);
        }
        /// <summary>
        /// Returns the localized display name of one specific card, keyed by CardType rather than
        /// by class, so each tier has its own text. It reads nothing from the card table, so it
        /// never triggers the CSV load. Types without a case fall through to the fixed string at
        /// the end.
        /// </summary>
        internal static string GetCardName(CardType cardtype)
        {

            switch (cardtype)
            {

                    ///COMMON

                case CardType.CommonSword:
                    return Localization.GetText((int)LocalisationStrings.CommonSword);
                case CardType.CommonLongSword:
                    return Localization.GetText((int)LocalisationStrings.CommonLongsword);
                case CardType.CommonHammer:
                    return Localization.GetText((int)LocalisationStrings.CommonHammer);
                case CardType.CommonBow:
                    return Localization.GetText((int)LocalisationStrings.CommonLongbow);
                case CardType.CommonDagger:
                    return Localization.GetText((int)LocalisationStrings.CommonDagger);
                case CardType.CommonAxe:
                    return Localization.GetText((int)LocalisationStrings.CommonAxe);
                case CardType.CommonBomb:
                    return Localization.GetText((int)LocalisationStrings.CommonBomb);
                case CardType.CommonTorch:
                    return Localization.GetText((int)LocalisationStrings.CommonTorch);
                case CardType.CommonSpear:
                    return Localization.GetText((int)LocalisationStrings.CommonSpear);
                case CardType.CommonNet:
                    return Localization.GetText((int)LocalisationStrings.CommonNet);
                case CardType.CommonPotion:
                    return Localization.GetText((int)LocalisationStrings.CommonPotion);
                case CardType.CommonAntidote:
                    return Localization.GetText((int)LocalisationStrings.CommonAntidote);
                case CardType.CommonShield:
                    return Localization.GetText((int)LocalisationStrings.CommonPotLid);
                case CardType.CommonAbsorbShield:
                    return Localization.GetText((int)LocalisationStrings.CommonAbsorbShield);
                case CardType.CommonBlunderbus:
                    return Localization.GetText((int)LocalisationStrings.CommonBlunderbus);
                case CardType.CommonTrap:
                    return Localization.GetText((int)LocalisationStrings.CommonTrap);
                ////NORMAL

                case CardType.NormalSword:
                    return Localization.GetText((int)LocalisationStrings.NormalSword);
                case CardType.NormalLongSword:
                    return Localization.GetText((int)LocalisationStrings.NormalLongSword);
                case CardType.NormalHammer:
                    return Localization.GetText((int)LocalisationStrings.NormalHammer);
                case CardType.NormalBow:
                    return Localization.GetText((int)LocalisationStrings.NormalBow);
                case CardType.NormalDagger:
                    return Localization.GetText((int)LocalisationStrings.NormalDagger);
                case CardType.NormalAxe:
                    return Localization.GetText((int)LocalisationStrings.NormalAxe);
                case CardType.NormalBomb:
                    return Localization.GetText((int)LocalisationStrings.NormalBomb);
                case CardType.NormalTorch:
                    return Localization.GetText((int)LocalisationStrings.NormalTorch);
                case CardType.NormalSpear:
                    return Localization.GetText((int)LocalisationStrings.NormalSpear);
                case CardType.NormalNet:
                    return Localization.GetText((int)LocalisationStrings.NormalNet);
                case CardType.NormalPotion:
                    return Localization.GetText((int)LocalisationStrings.NormalPotion);
                case CardType.NormalAntidote:
                    return Localization.GetText((int)LocalisationStrings.NormalAntidote);
                case CardType.NormalShield:
                    return Localization.GetText((int)LocalisationStrings.NormalShield);
                case CardType.NormaAbsorb:
                    return Localization.GetText((int)LocalisationStrings.NormalAbsorbShield);
                case CardType.NormalBlunderbus:
                    return Localization.GetText((int)LocalisationStrings.NormalBlunderbuss);
                case CardType.NormalTrap:
                    return Localization.GetText((int)LocalisationStrings.NormalTrap);
                
                
                ////Rare
                case CardType.RareSword:
                    return Localization.GetText((int)LocalisationStrings.RareSword);
                case CardType.RareLongSword:
                    return Localization.GetText((int)LocalisationStrings.RareLongSword);
                case CardType.RareHammer:
                    return Localization.GetText((int)LocalisationStrings.RareHammer);
                case CardType.RareBow:
                    return Localization.GetText((int)LocalisationStrings.RareBow);
                case CardType.RareDagger:
                    return Localization.GetText((int)LocalisationStrings.RareDagger);
                case CardType.RareAxe:
                    return Localization.GetText((int)LocalisationStrings.RareAxe);
                case CardType.RareBomb:
                    return Localization.GetText((int)LocalisationStrings.RareBomb);
                case CardType.RareTorch:
                    return Localization.GetText((int)LocalisationStrings.RareTorch);
                case CardType.RareSpear:
                    return Localization.GetText((int)LocalisationStrings.RareSpear);
                case CardType.RareNet:
                    return Localization.GetText((int)LocalisationStrings.RareNet);
                case CardType.RarePotion:
                    return Localization.GetText((int)LocalisationStrings.RarePotion);
                case CardType.RareAntidote:
                    return Localization.GetText((int)LocalisationStrings.RareAntidote);
                case CardType.RareShield:
                    return Localization.GetText((int)LocalisationStrings.RareShield);
                case CardType.RareAbsorbShield:
                    return Localization.GetText((int)LocalisationStrings.RareAbsorbShield);
                case CardType.RareBlunderbus:
                    return Localization.GetText((int)LocalisationStrings.RareBlunderbus);
                case CardType.RareTrap:
                    return Localization.GetText((int)LocalisationStrings.RareTrap);
                ////Epic
                case CardType.EpicSword:
                    return Localization.GetText((int)LocalisationStrings.EpicSword);
                case CardType.EpicLongSword:
                    return Localization.GetText((int)LocalisationStrings.EpicLongSword);
                case CardType.EpicHammer:
                    return Localization.GetText((int)LocalisationStrings.EpicHammer);
                case CardType.EpicBow:
                    return Localization.GetText((int)LocalisationStrings.EpicBow);
                case CardType.EpicDagger:
                    return Localization.GetText((int)LocalisationStrings.EpicDagger);
                case CardType.EpicAxe:
                    return Localization.GetText((int)LocalisationStrings.EpicAxe);
                case CardType.EpicBomb:
                    return Localization.GetText((int)LocalisationStrings.EpicBomb);
                case CardType.EpicTorch:
                    return Localization.GetText((int)LocalisationStrings.EpicTorch);
                case CardType.EpicSpear:
                    return Localization.GetText((int)LocalisationStrings.EpicSpear);
                case CardType.EpicNet:
                    return Localization.GetText((int)LocalisationStrings.EpicNet);
                case CardType.EpicPotion:
                    return Localization.GetText((int)LocalisationStrings.EpicPotion);
                case CardType.EpicAntidote:
                    return Localization.GetText((int)LocalisationStrings.EpicAntidote);
                case CardType.EpicShield:
                    return Localization.GetText((int)LocalisationStrings.EpicShield);
                case CardType.EpicAbsorbShield:
                    return Localization.GetText((int)LocalisationStrings.EpicAbsorbShield);
                case CardType.EpicBlunderbus:
                    return Localization.GetText((int)LocalisationStrings.EpicBlunderbuss);
                case CardType.EpicTrap:
                    return Localization.GetText((int)LocalisationStrings.EpicTrap);
                /////Legendary

                case CardType.LegendarySword:
                    return Localization.GetText((int)LocalisationStrings.LegendarySword);
                case CardType.LegendaryLongSword:
                    return Localization.GetText((int)LocalisationStrings.LegendaryLongSword);
                case CardType.LegendaryHammer:
                    return Localization.GetText((int)LocalisationStrings.LegendaryHammer);
                case CardType.LegendaryDagger:
                    return Localization.GetText((int)LocalisationStrings.LegendaryDagger);
                case CardType.LegendaryAxe:
                    return Localization.GetText((int)LocalisationStrings.LegendaryAxe);
                case CardType.LegendaryTorch:
                    return Localization.GetText((int)LocalisationStrings.LegendaryTorch);
                case CardType.LegendaryShield:
                    return Localization.GetText((int)LocalisationStrings.LegendaryShield);
                case CardType.LegendaryBomb:
                    return Localization.GetText((int)LocalisationStrings.LegendaryBomb);
                case CardType.LegendaryBow:
                    return Localization.GetText((int)LocalisationStrings.LegendaryBow);
                case CardType.LegendarySpear:
                    return Localization.GetText((int)LocalisationStrings.LegendarySpear);
                case CardType.LegendaryNet:
                    return Localization.GetText((int)LocalisationStrings.LegendaryNet);
                case CardType.LegendaryPotion:
                    return Localization.GetText((int)LocalisationStrings.LegendaryPotion);
                case CardType.LegendaryAntidote:
                    return Localization.GetText((int)LocalisationStrings.LegendaryAntidote);
                case CardType.LegendaryAbsorbShield:
                    return Localization.GetText((int)LocalisationStrings.LegendaryAbsorb);
                case CardType.LegendaryBlunderbus:
                    return Localization.GetText((int)LocalisationStrings.LegendaryBlunderbuss);
                case CardType.LegendaryTrap:
                    return Localization.GetText((int)LocalisationStrings.LegendaryTrap);
            }
            return "ll";
        }
        /// <summary>
        /// Maps the CSV Weapon column name to a CardType. The common tier uses CSV names unlike its
        /// enum names (e.g. WoodenSword, BasicBomb, TinyTorch, AnimalNet, PotLid), while the other
        /// tiers match the enum names. Unknown names return CardType.Count instead of throwing, and
        /// the loader then rejects them with its ordering exception.
        /// </summary>
        internal static CardType GetCardTypeFromString(string text)
        {
            switch (text)
            {

                //////////// COMMON
                case "WoodenSword":
                    return CardType.CommonSword;
                case "WoodenLongSword":
                    return CardType.CommonLongSword;
                case "WoodenHammer":
                    return CardType.CommonHammer;
                case "WoodenBow":
                    return CardType.CommonBow;
                case "WoodenDagger":
                    return CardType.CommonDagger;
                case "WoodenAxe":
                    return CardType.CommonAxe;
                case "BasicBomb":
                    return CardType.CommonBomb;
                case "TinyTorch":
                    return CardType.CommonTorch;
                case "WoodenSpear":
                    return CardType.CommonSpear;
                case "AnimalNet":
                    return CardType.CommonNet;
                case "BasicPotion":
                    return CardType.CommonPotion;
                case "BasicAntidote":
                    return CardType.CommonAntidote;
                case "PotLid":
                    return CardType.CommonShield;
                case "BasicAbsorbShield":
                    return CardType.CommonAbsorbShield;
                case "BasicTrap":
                    return CardType.CommonTrap;
                case "CommonBlunderbus":
                    return CardType.CommonBlunderbus;


                    ////////////// NORMAL
                case "NormalSword":
                    return CardType.NormalSword;
                case "NormalLongSword":
                    return CardType.NormalLongSword;
                case "NormalHammer":
                    return CardType.NormalHammer;
                case "NormalBow":
                    return CardType.NormalBow;
                case "NormalDagger":
                    return CardType.NormalDagger;
                case "NormalAxe":
                    return CardType.NormalAxe;
                case "NormalBomb":
                    return CardType.NormalBomb;
                case "NormalTorch":
                    return CardType.NormalTorch;
                case "NormalSpear":
                    return CardType.NormalSpear;
                case "NormalNet":
                    return CardType.NormalNet;
                case "NormalPotion":
                    return CardType.NormalPotion;
                case "NormalAntidote":
                    return CardType.NormalAntidote;
                case "NormalShield":
                    return CardType.NormalShield;
                // Matching is exact, so this CSV cell must read NormaAbsorb, spelled the same way
                // as the enum member.
                case "NormaAbsorb":
                    return CardType.NormaAbsorb;
                case "NormalTrap":
                    return CardType.NormalTrap;
                case "NormalBlunderbus":
                    return CardType.NormalBlunderbus;




                /////////// RARE
                case "RareSword":
                    return CardType.RareSword;
                case "RareLongSword":
                    return CardType.RareLongSword;
                case "RareHammer":
                    return CardType.RareHammer;
                case "RareDagger":
                    return CardType.RareDagger;
                case "RareAxe":
                    return CardType.RareAxe;
                case "RareTorch":
                    return CardType.RareTorch;
                case "RareShield":
                    return CardType.RareShield;
                case "RareBomb":
                    return CardType.RareBomb;
                case "RareBow":
                    return CardType.RareBow;
                case "RareSpear":
                    return CardType.RareSpear;
                case "RareNet":
                    return CardType.RareNet;
                case "RarePotion":
                    return CardType.RarePotion;
                case "RareAntidote":
                    return CardType.RareAntidote;
                case "RareAbsorbShield":
                    return CardType.RareAbsorbShield;
                case "RareTrap":
                    return CardType.RareTrap;
                case "RareBlunderbus":
                    return CardType.RareBlunderbus;
                ///EPIC
                case "EpicSword":
                    return CardType.EpicSword;

                case "EpicLongSword":
                    return CardType.EpicLongSword;
                case "EpicHammer":
                    return CardType.EpicHammer;
                case "EpicDagger":
                    return CardType.EpicDagger;
                case "EpicAxe":
                    return CardType.EpicAxe;
                case "EpicTorch":
                    return CardType.EpicTorch;
                case "EpicShield":
                    return CardType.EpicShield;
                case "EpicBomb":
                    return CardType.EpicBomb;
                case "EpicBow":
                    return CardType.EpicBow;
                case "EpicSpear":
                    return CardType.EpicSpear;
                case "EpicNet":
                    return CardType.EpicNet;
                case "EpicPotion":
                    return CardType.EpicPotion;
                case "EpicAntidote":
                    return CardType.EpicAntidote;
                case "EpicAbsorbShield":
                    return CardType.EpicAbsorbShield;
                case "EpicTrap":
                    return CardType.EpicTrap;
                case "EpicBlunderbus":
                    return CardType.EpicBlunderbus;






                ///  LEGENDARY
                case "LegendarySword":
                    return CardType.LegendarySword;
                case "LegendaryLongSword":
                    return CardType.LegendaryLongSword;
                case "LegendaryHammer":
                    return CardType.LegendaryHammer;
                case "LegendaryDagger":
                    return CardType.LegendaryDagger;
                case "LegendaryAxe":
                    return CardType.LegendaryAxe;
                case "LegendaryTorch":
                    return CardType.LegendaryTorch;
                case "LegendaryShield":
                    return CardType.LegendaryShield;
                case "LegendaryBomb":
                    return CardType.LegendaryBomb;
                case "LegendaryBow":
                    return CardType.LegendaryBow;
                case "LegendarySpear":
                    return CardType.LegendarySpear;
                case "LegendaryNet":
                    return CardType.LegendaryNet;
                case "LegendaryPotion":
                    return CardType.LegendaryPotion;
                case "LegendaryAntidote":
                    return CardType.LegendaryAntidote;
                case "LegendaryAbsorbShield":
                    return CardType.LegendaryAbsorbShield;
                case "LegendaryTrap":
                    return CardType.LegendaryTrap;
                case "LegendaryBlunderbus":
                    return CardType.LegendaryBlunderbus;




            }
            return CardType.Count;

        }
        /// <summary>
        /// Parses the SelectionType column: D, AOE and DAOE map to Direct, AOE and DirectAOE.
        /// Unlike the class, damage and shape parsers, it does not throw on unknown text; it
        /// returns WeaponSelectionType.Count, which the loader stores on the card as is.
        /// </summary>
        internal static WeaponSelectionType GetStringToWeaponSelectionType(string Text)
        {
            switch (Text)
            {
                case "D": return WeaponSelectionType.Direct;
                case "AOE": return WeaponSelectionType.AOE;
                case "DAOE": return WeaponSelectionType.DirectAOE;
                    
            }
            return WeaponSelectionType.Count;
        
        }
       
        /// <summary>
        /// Returns the localized description shared by every tier of a card's class, found through
        /// GetCardInfo, which may trigger loading. Classes without a case, such as CurePoison, get
        /// the default text.
        /// </summary>
        internal static string GetCardDescription(CardType cardtype)
        {
            CardInfo cardinfo = CardData.GetCardInfo(cardtype);
            switch (cardinfo.cardclass)
            {
                case CardClass.Axe:
                    return Localization.GetText((int)LocalisationStrings.AxeDescription);
                case CardClass.Bomb:
                    return Localization.GetText((int)LocalisationStrings.BombDescription);
                case CardClass.Bow:
                    return Localization.GetText((int)LocalisationStrings.BowDescription);
                case CardClass.Dagger:
                    return Localization.GetText((int)LocalisationStrings.DaggerDescription);
                case CardClass.Hammer:
                    return Localization.GetText((int)LocalisationStrings.HammerDescription);
                case CardClass.LongSword:
                    return Localization.GetText((int)LocalisationStrings.LongSwordDescription);
                case CardClass.Net:
                    return Localization.GetText((int)LocalisationStrings.NetDescription);
                case CardClass.HealthUp:
                    return Localization.GetText((int)LocalisationStrings.PotionDescription);
                case CardClass.Energy:
                    return Localization.GetText((int)LocalisationStrings.NRGDescription);
                case CardClass.Shield:
                    return Localization.GetText((int)LocalisationStrings.ShieldDescription);
                case CardClass.Spear:
                    return Localization.GetText((int)LocalisationStrings.SpearDescription);
                case CardClass.Sword:
                    return Localization.GetText((int)LocalisationStrings.SwordDescription);
                case CardClass.Torch:
                    return Localization.GetText((int)LocalisationStrings.TorchDescription);
                case CardClass.Trap:
                    return Localization.GetText((int)LocalisationStrings.TrapDescription);
                case CardClass.AbsorbShield:
                    return Localization.GetText((int)LocalisationStrings.AbsorbShieldDescription);
                case CardClass.XP:
                    return Localization.GetText((int)LocalisationStrings.XPDescription);
                case CardClass.Gun:
                    return Localization.GetText((int)LocalisationStrings.GunDescriptions);
                    
                
                default :
                    return "NO DescriptionFound";
            }

        }
       
        /// <summary>
        /// Attaches a SpecialCardEffect to the torch, trap and bomb cards of all five tiers, using
        /// values already parsed from the CSV, so it must run after the row loop. Each card gets
        /// its own newly built effect and damage CardInfo; reusing the local variables shares no
        /// objects between cards.
        /// </summary>
        static void SetUpSpecials()
        {

            //////  Fire Specials
            SpecialCardEffect specialCard = new SpecialCardEffect(SpecialEffectType.Fire, ItemType.Fire, 3);
            // Torch fire takes its fire damage from the torch's Damage column and its lifetime
            // from ExValue; e.g. a torch row with Damage 2 and ExValue 3 gives FireDamage 2 and
            // FireLifeTime 3.
            specialCard.FireDamage = cardinfo[(int)CardType.NormalTorch].Damage;
            specialCard.FireLifeTime = cardinfo[(int)CardType.NormalTorch].ExValue;

            // The damage data handed to the effect is a bare CardInfo carrying only Damage, copied
            // from the same torch row; all its other fields keep their defaults.
            CardInfo cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.NormalTorch].Damage;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.NormalTorch].SetUpSpecial(specialCard);

            specialCard = new SpecialCardEffect(SpecialEffectType.Fire, ItemType.Fire, 3);
            specialCard.FireDamage = cardinfo[(int)CardType.CommonTorch].Damage;
            specialCard.FireLifeTime = cardinfo[(int)CardType.CommonTorch].ExValue;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.CommonTorch].Damage;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.CommonTorch].SetUpSpecial(specialCard);


            specialCard = new SpecialCardEffect(SpecialEffectType.Fire, ItemType.Fire, 3);
            specialCard.FireDamage = cardinfo[(int)CardType.RareTorch].Damage;
            specialCard.FireLifeTime = cardinfo[(int)CardType.RareTorch].ExValue;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.RareTorch].Damage;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.RareTorch].SetUpSpecial(specialCard);


            specialCard = new SpecialCardEffect(SpecialEffectType.Fire, ItemType.Fire, 3);
            specialCard.FireDamage = cardinfo[(int)CardType.EpicTorch].Damage;
            specialCard.FireLifeTime = cardinfo[(int)CardType.EpicTorch].ExValue;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.EpicTorch].Damage;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.EpicTorch].SetUpSpecial(specialCard);

            specialCard = new SpecialCardEffect(SpecialEffectType.Fire, ItemType.Fire, 3);
            specialCard.FireDamage = cardinfo[(int)CardType.LegendaryTorch].Damage;
            specialCard.FireLifeTime = cardinfo[(int)CardType.LegendaryTorch].ExValue;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.LegendaryTorch].Damage;
            specialCard.AddDamageData(cardinfo1);



            cardinfo[(int)CardType.LegendaryTorch].SetUpSpecial(specialCard);

            /// Traps
            specialCard = new SpecialCardEffect(SpecialEffectType.Trap, ItemType.CommonTrap, 3);
          
            // Trap effects differ by tier only in the ItemType they use; they get no damage data
            // and copy no CSV values.
            cardinfo[(int)CardType.CommonTrap].SetUpSpecial(specialCard);



            specialCard = new SpecialCardEffect(SpecialEffectType.Trap, ItemType.NormalTrap, 3);

            cardinfo[(int)CardType.NormalTrap].SetUpSpecial(specialCard);



            specialCard = new SpecialCardEffect(SpecialEffectType.Trap, ItemType.RareTrap, 3);

            cardinfo[(int)CardType.RareTrap].SetUpSpecial(specialCard);



            specialCard = new SpecialCardEffect(SpecialEffectType.Trap, ItemType.EpicTrap, 3);

            cardinfo[(int)CardType.EpicTrap].SetUpSpecial(specialCard);


            specialCard = new SpecialCardEffect(SpecialEffectType.Trap, ItemType.LegendaryTrap, 3);

            cardinfo[(int)CardType.LegendaryTrap].SetUpSpecial(specialCard);



            //Fire ball
            specialCard = new SpecialCardEffect(SpecialEffectType.Bomb, ItemType.Bomb, 3);

            // Bombs are set to detonate on shoot, and their blast damage comes from the bomb's
            // ExValue, not its Damage. E.g. a bomb row with Damage 1 and ExValue 5 yields blast
            // data of 5 Fire damage in a Cross shape.
            specialCard.WillDetonateOnShoot = true;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.CommonBomb].ExValue;
            cardinfo1.AttackShape = RangeType.Cross;
            cardinfo1.damageType = DamageType.Fire;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.CommonBomb].SetUpSpecial(specialCard);


            // Normal fireball
            specialCard = new SpecialCardEffect(SpecialEffectType.Bomb, ItemType.NormalBomb, 3);

            specialCard.WillDetonateOnShoot = true;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.NormalBomb].ExValue;
            cardinfo1.AttackShape = RangeType.Cross;
            cardinfo1.damageType = DamageType.Fire;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.NormalBomb].SetUpSpecial(specialCard);



            //Rare fireball
            specialCard = new SpecialCardEffect(SpecialEffectType.Bomb, ItemType.RareBomb, 3);
            specialCard.WillDetonateOnShoot = true;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.RareBomb].ExValue;
            cardinfo1.AttackShape = RangeType.Cross;
            cardinfo1.damageType = DamageType.Fire;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.RareBomb].SetUpSpecial(specialCard);


            //Epic fireball
            specialCard = new SpecialCardEffect(SpecialEffectType.Bomb, ItemType.EpicBomb, 3);
            specialCard.WillDetonateOnShoot = true;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.EpicBomb].ExValue;
            cardinfo1.AttackShape = RangeType.Cross;
            cardinfo1.damageType = DamageType.Fire;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.EpicBomb].SetUpSpecial(specialCard);


            //Legendary fireball
            specialCard = new SpecialCardEffect(SpecialEffectType.Bomb, ItemType.LegendaryBomb, 3);
            specialCard.WillDetonateOnShoot = true;
            cardinfo1 = new CardInfo();
            cardinfo1.Damage = cardinfo[(int)CardType.LegendaryBomb].ExValue;
            cardinfo1.AttackShape = RangeType.Cross;
            cardinfo1.damageType = DamageType.Fire;
            specialCard.AddDamageData(cardinfo1);
            cardinfo[(int)CardType.LegendaryBomb].SetUpSpecial(specialCard);





        }

        /// <summary>
        /// Sets each card type's icon source rectangle (x, y, width, height, in the order of the
        /// Xna Rectangle constructor) by walking every enum value below CardType.Count. Types
        /// without a case are left untouched. Each listed type must already have a CardInfo from
        /// the CSV, or the assignment throws NullReferenceException.
        /// </summary>
        private static void SetUpRectangles()
        {
            for (int x = 0; x < (int)CardType.Count; x++)
            {
                // The switch is keyed by type, so case order does not matter; a new card type
                // needs a case here before it gets an icon rectangle.
                switch ((CardType)x)
                {
                    //  NORMAL
                    case CardType.NormalSword:
                        // Example: NormalSword's icon is the 39 by 39 region whose top-left corner
                        // is at (913, 91).
                        cardinfo[x].CardIconRect = new Rectangle(913,91,39,39);
                        
                        break;
                    case CardType.NormaAbsorb:
                        cardinfo[x].CardIconRect = new Rectangle(983,164,41,43);
                        break;
                    case CardType.NormalAntidote:
                       cardinfo[x].CardIconRect = new Rectangle(814,268,32,33);
                        break;
                    case CardType.NormalAxe:
                        cardinfo[x].CardIconRect = new Rectangle(866,87,44,44);
                        break;
                    case CardType.NormalBomb:
                        cardinfo[x].CardIconRect = new Rectangle(888,179,49,47);
                        break;
                    case CardType.NormalBow:
                        cardinfo[x].CardIconRect = new Rectangle(938,171,44,44);
                        break;
                    case CardType.NormalDagger:
                        cardinfo[x].CardIconRect = new Rectangle(997,208,27,30);
                        break;
                    case CardType.NormalHammer:
                        cardinfo[x].CardIconRect = new Rectangle(825,48,40,42);
                        break;
                    case CardType.NormalLongSword:
                        cardinfo[x].CardIconRect = new Rectangle(729,0,42,46);
                        break;
                    case CardType.NormalNet:
                        cardinfo[x].CardIconRect = new Rectangle(803,221,52,46);
                        break;
                    case CardType.NormalPotion:
                        cardinfo[x].CardIconRect = new Rectangle(706,308,32,33);
                        break;
                    case CardType.NormalShield:
                        cardinfo[x].CardIconRect = new Rectangle(937,131,43,39);
                        break;
                    case CardType.NormalSpear:
                        cardinfo[x].CardIconRect = new Rectangle(772,0,45,44);
                        break;
                    case CardType.NormalTorch:
                        cardinfo[x].CardIconRect = new Rectangle(902,131,34,47);
                        break;
                    case CardType.NormalTrap:
                        cardinfo[x].CardIconRect = new Rectangle(530,138,52,38);
                        break;
                     case CardType.NormalBlunderbus:
                        cardinfo[x].CardIconRect = new Rectangle(802,303,44,49);
                        break;
                    ////COMMON
                    case CardType.CommonSword:
                        cardinfo[x].CardIconRect = new Rectangle(985,0,39,39);
                        
                        break;
                    case CardType.CommonLongSword:
                        cardinfo[x].CardIconRect = new Rectangle(855,0,40,44);
                        break;
                    case CardType.CommonHammer:
                       cardinfo[x].CardIconRect = new Rectangle(896,0,42,44);
                        break;
                    case CardType.CommonDagger:
                        cardinfo[x].CardIconRect = new Rectangle(955,98,27,30);
                        break;
                    case CardType.CommonAxe:
                        cardinfo[x].CardIconRect = new Rectangle(866,45,42,41);
                        break;
                    case CardType.CommonTorch:
                        cardinfo[x].CardIconRect = new Rectangle(953,47,32,50);
                        break;
                    case CardType.CommonShield:
                        cardinfo[x].CardIconRect = new Rectangle(986,40,38,38);
                        break;
                    case CardType.CommonBomb:
                        cardinfo[x].CardIconRect = new Rectangle(818,0,36,47);
                        break;
                    case CardType.CommonBow:
                        cardinfo[x].CardIconRect = new Rectangle(909,47,43,43);
                        break;
                    case CardType.CommonSpear:
                        cardinfo[x].CardIconRect = new Rectangle(939,0,45,46);
                        break;
                    case CardType.CommonNet:
                        cardinfo[x].CardIconRect = new Rectangle(981,121,43,42);
                        break;
                    case CardType.CommonAbsorbShield:
                        cardinfo[x].CardIconRect = new Rectangle(983,79,41,41);
                        break;
                    case CardType.CommonAntidote:
                        cardinfo[x].CardIconRect = new Rectangle(710,279,28,28);
                        break;
                    case CardType.CommonPotion:
                        cardinfo[x].CardIconRect = new Rectangle(677,325,28,28);
                        break;
                    case CardType.CommonTrap:
                        cardinfo[x].CardIconRect = new Rectangle(532,97,52,40);
                        break;
                     case CardType.CommonBlunderbus:
                        cardinfo[x].CardIconRect = new Rectangle(847,304,42,49);
                        break;  

                    ///RARE
                    case CardType.RareSword:
                        cardinfo[x].CardIconRect = new Rectangle(861,132,40,40);
                        
                        break;
                    case CardType.RareLongSword:
                        cardinfo[x].CardIconRect = new Rectangle(683,45,44,44);
                        break;
                    case CardType.RareHammer:
                       cardinfo[x].CardIconRect = new Rectangle(843,173,44,47);
                        break;
                    case CardType.RareDagger:
                        cardinfo[x].CardIconRect = new Rectangle(829,141,31,33);
                        break;
                    case CardType.RareAxe:
                        cardinfo[x].CardIconRect = new Rectangle(728,47,50,47);
                        break;
                    case CardType.RareTorch:
                        cardinfo[x].CardIconRect = new Rectangle(785,86,33,48);
                        break;
                    case CardType.RareShield:
                        cardinfo[x].CardIconRect = new Rectangle(779,45,45,40);
                        break;

                    case CardType.RareBomb:
                        cardinfo[x].CardIconRect = new Rectangle(638,0,45,50);
                        break;
                    case CardType.RareBow:
                        cardinfo[x].CardIconRect = new Rectangle(737,95,47,48);
                        break;
                    case CardType.RareSpear:
                        cardinfo[x].CardIconRect = new Rectangle(684,0,44,44);
                        break;
                    case CardType.RareNet:
                        cardinfo[x].CardIconRect = new Rectangle(683,94,53,47);
                        break;
                    case CardType.RareAbsorbShield:
                        cardinfo[x].CardIconRect = new Rectangle(819,91,46,49);
                        break;
                    case CardType.RareAntidote:
                        cardinfo[x].CardIconRect = new Rectangle(892,329,39,39);
                        break;
                    case CardType.RarePotion:
                        cardinfo[x].CardIconRect = new Rectangle(549,235,39,39);
                        break;
                    case CardType.RareTrap:
                        cardinfo[x].CardIconRect = new Rectangle(583,0,54,40);
                        break;
                     case CardType.RareBlunderbus:
                        cardinfo[x].CardIconRect = new Rectangle(881,475,49,53);
                        break;  
                    ///// EPIC

                    case CardType.EpicSword:
                        cardinfo[x].CardIconRect = new Rectangle(890,227,41,41);
                        
                        break;
                    case CardType.EpicLongSword:
                        cardinfo[x].CardIconRect = new Rectangle(655,190,48,46);
                        break;
                    case CardType.EpicHammer:
                       cardinfo[x].CardIconRect = new Rectangle(839,354,44,51);
                        break;
                    case CardType.EpicDagger:
                        cardinfo[x].CardIconRect = new Rectangle(847,266,35,37);
                        break;
                    case CardType.EpicAxe:
                        cardinfo[x].CardIconRect = new Rectangle(792,353,46,54);
                        break;
                    case CardType.EpicTorch:
                        cardinfo[x].CardIconRect = new Rectangle(884,369,47,50);
                        break;
                    case CardType.EpicShield:
                        cardinfo[x].CardIconRect = new Rectangle(603,190,51,53);
                        break;

                    case CardType.EpicBomb:
                        cardinfo[x].CardIconRect = new Rectangle(892,269,39,46);
                        break;
                    case CardType.EpicBow:
                        cardinfo[x].CardIconRect = new Rectangle(704,193,51,50);
                        break;
                    case CardType.EpicSpear:
                        cardinfo[x].CardIconRect = new Rectangle(756,221,46,46);
                        break;
                    case CardType.EpicNet:
                        cardinfo[x].CardIconRect = new Rectangle(741,354,50,47);
                        break;
                    case CardType.EpicAbsorbShield:
                        cardinfo[x].CardIconRect = new Rectangle(626,325,50,50);
                        break;
                    case CardType.EpicAntidote:
                        cardinfo[x].CardIconRect = new Rectangle(823,407,57,54);
                        break;
                    case CardType.EpicPotion:
                        cardinfo[x].CardIconRect = new Rectangle(774,408,48,52);
                        break;
                    case CardType.EpicTrap:
                        cardinfo[x].CardIconRect = new Rectangle(682,354,58,52);
                        break;
                     case CardType.EpicBlunderbus:
                        cardinfo[x].CardIconRect = new Rectangle(881,420,50,54);
                        break;
                     /////LEGENDARY


                    case CardType.LegendarySword:
                        cardinfo[x].CardIconRect = new Rectangle(639,51,43,43);
                        break;
                    case CardType.LegendaryLongSword:
                        cardinfo[x].CardIconRect = new Rectangle(634,95,48,47);
                        break;
                    case CardType.LegendaryHammer:
                        cardinfo[x].CardIconRect = new Rectangle(772,461,50,52);
                        break;
                    case CardType.LegendaryDagger:
                        cardinfo[x].CardIconRect = new Rectangle(799,177,43,43);
                        break;
                    case CardType.LegendaryAxe:
                        cardinfo[x].CardIconRect = new Rectangle(616,376,54,56);
                        break;
                    case CardType.LegendaryTorch:
                        cardinfo[x].CardIconRect = new Rectangle(757,169,41,51);
                        break;
                    case CardType.LegendaryShield:
                        cardinfo[x].CardIconRect = new Rectangle(823,462,57,52);
                        break;

                    case CardType.LegendaryBomb:
                        cardinfo[x].CardIconRect = new Rectangle(593,99,40,51);
                        break;
                    case CardType.LegendaryBow:
                        cardinfo[x].CardIconRect = new Rectangle(671,407,52,52);
                        break;
                    case CardType.LegendarySpear:
                        cardinfo[x].CardIconRect = new Rectangle(724,402,49,49);
                        break;
                    case CardType.LegendaryNet:
                        cardinfo[x].CardIconRect = new Rectangle(726,452,45,54);
                        break;
                    case CardType.LegendaryAbsorbShield:
                        cardinfo[x].CardIconRect = new Rectangle(581,48,57,50);
                        break;
                    case CardType.LegendaryAntidote:
                        cardinfo[x].CardIconRect = new Rectangle(710,145,46,47);
                        break;
                    case CardType.LegendaryPotion:
                        cardinfo[x].CardIconRect = new Rectangle(615,433,52,50);
                        break;
                    case CardType.LegendaryTrap:
                        cardinfo[x].CardIconRect = new Rectangle(739,307,53,46);
                        break;
                    case CardType.LegendaryBlunderbus:
                        cardinfo[x].CardIconRect = new Rectangle(668,460,57,56);
                        break;
                }
                
            }
        }

        /// <summary>
        /// Assigns sound cues and pitch values by card class to every player card. It then prepares
        /// the GenericMonsterSlide entry and a blank entry at PlayerCardsCount. It runs inside the
        /// first GetCardInfo call, and its lookups reuse the array assigned there instead of
        /// reloading.
        /// </summary>
        static void SetUpSounds()
        {
            // Only types below PlayerCardsCount are visited, and GetCardInfo throws for any of
            // them without a loaded row, so the CSV must cover every player card.
            for (int x = 0; x < (int)CardType.PlayerCardsCount; x++)
            {
                // The class is read through GetCardInfo while the writes below go through
                // cardinfo[x]; both refer to the same object in the same slot.
                CardInfo info = GetCardInfo((CardType)x);
                // Net, Shield and AbsorbShield, among the classes the CSV parser accepts, have no
                // case here and keep their default sound fields.
                switch(info.cardclass)
                {
                    case CardClass.LongSword:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.WooshFast;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.SwordHit;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.SwordDrawSmall;
                        break;
                    case CardClass.Sword:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.WooshHeavy;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.SwordStrike;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.Sword01;
                        break;
                    case CardClass.Torch:

                        cardinfo[x].SFX_StartAttack = SoundEffectType.ThrowTorch;
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.WooshHeavy;
                        // Pitch fields take signed float values set by class; e.g. torches set the
                        // sweep pitch to 0.5, while spears and axes set it to -0.2.
                        cardinfo[x].SFX_SweepToAttackPitch = 0.5f;
                        break;
                    case CardClass.HealthUp:   
                    
                        cardinfo[x].SFX_StartAttack = SoundEffectType.DrinkPotion;                        
                        break;
                    case CardClass.XP:
                        cardinfo[x].SFX_StartAttack = SoundEffectType.DrinkPotion;
                        break;
                    case CardClass.Energy:
                        cardinfo[x].SFX_StartAttack = SoundEffectType.DrinkPotion;
                        break;
                    case CardClass.CurePoison:
                        cardinfo[x].SFX_StartAttack = SoundEffectType.DrinkPotion;
                        break;
                    case CardClass.Spear:
                        cardinfo[x].SFX_StartAttack = SoundEffectType.GrabSpear;
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.WooshFast;
                        cardinfo[x].SFX_SweepToAttackPitch = -0.2f;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.SpearHit;
                        break;
                    case CardClass.Axe:
                        cardinfo[x].SFX_StartAttack = SoundEffectType.GrabSpear;
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.WooshHeavy;
                        cardinfo[x].SFX_SweepToAttackPitch = -0.2f;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.AxeHit;
                        break;
                    case CardClass.Bow:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.ArrowHit;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.None;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.BowFire;
                        break;
                    case CardClass.Dagger:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.WooshFast;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.DaggerHit;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.GrabMetalWeapon;
                        cardinfo[x].SFX_StartAttackPitch=0.5f;
                          break;
                    case CardClass.Hammer:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.None;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.WooshHeavy;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.HammerHit;
                        
                        cardinfo[x].SFX_WeaponCollisionPitch=-0.1f;
                        // Hammer is the only class here that limits its collision sound to hits
                        // that deal damage.
                        cardinfo[x].WeaponCollideWillOnlyPlayOnDoingDamage=true;
                        break;
                    case CardClass.Gun:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.None;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.GunShot;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.None;
                        cardinfo[x].SFX_WeaponCollisionPitch = 0.0f;
                        break;
                    case CardClass.Bomb:
                        cardinfo[x].SFX_SweepToAttack = SoundEffectType.None;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.GrabMetalWeapon;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.BombLand;
                        cardinfo[x].SFX_WeaponCollisionPitch=0.0f;
                        break;
                    case CardClass.Trap:
                         cardinfo[x].SFX_SweepToAttack = SoundEffectType.None;
                        cardinfo[x].SFX_StartAttack = SoundEffectType.GrabMetalWeapon;
                        cardinfo[x].SFX_WeaponCollision = SoundEffectType.BombLand;
                        cardinfo[x].SFX_WeaponCollisionPitch=0.0f;
                        break;
                        
                    
                }
                    
            }
            // GenericMonsterSlide may have no CSV row, so it is created here if still null before
            // its sounds are set. An entry loaded from the CSV is kept, and only its sound fields
            // change.
            if (cardinfo[(int)CardType.GenericMonsterSlide] == null)
            {
                cardinfo[(int)CardType.GenericMonsterSlide] = new CardInfo();
            }
            cardinfo[(int)CardType.GenericMonsterSlide].SFX_SweepToAttack = SoundEffectType.SlimeMove;
            cardinfo[(int)CardType.GenericMonsterSlide].SFX_WeaponCollision = SoundEffectType.EnemyHitPlayerSquishy;
            cardinfo[(int)CardType.GenericMonsterSlide].SFX_StartAttack =SoundEffectType.None;
            // Always replaces the slot at PlayerCardsCount with a blank CardInfo, discarding any
            // CSV data loaded there, so GetCardInfo for that type returns an entry instead of
            // throwing.
            cardinfo[(int)CardType.PlayerCardsCount] = new CardInfo();
        }
        /// <summary>
        /// Returns false only for the DamageType member whose underlying value is 0, and true for
        /// every other type.
        /// </summary>
        internal static bool WillImpactPet(DamageType damagetype)
        {
            return (int)damagetype != 0;
        }

        /// <summary>
        /// Collects every player card whose class matches the given card's class, in ascending
        /// CardType order. The given card is included itself when it is below PlayerCardsCount;
        /// e.g. any sword-class card returns all sword-class cards across the tiers.
        /// </summary>
        internal static List<CardType> GetEvolutionsOfThisCard(CardType cardtypee)
        {
            CardClass CardClas = GetCardInfo(cardtypee).cardclass;
            List<CardType> abc = new List<CardType>();
            // Each pass calls GetCardInfo, so a first call here triggers the load, and any player
            // card without data makes this method throw.
            for (int x = 0; x < (int)CardType.PlayerCardsCount; x++)
            {   
                if(GetCardInfo((CardType)x).cardclass==CardClas)
                {
                    abc.Add((CardType)x);
                }
            }
            // A new list is built per call; it is empty when no player card shares the class,
            // which can happen only for a card at or beyond PlayerCardsCount.
            return abc;
        }

       
    }
  
}
