/*
 * Keeps the player's monster pets in two lists: pets, which stand on overworld tiles and can be
 * chosen as the hero's companion, and BasementPets, which AddMonsterPetToBasement adds at location
 * (-1,-1). PetStatus rates each species as -1 unseen, 0 seen, or 1 and above caught, and Create
 * must set it up before any other member reads it. Lookups by tile, UID or selection turn pets
 * into HeroInfo and EnemyProfile values for combat, and GetAllOfThese gathers same-species pets
 * below the level cap, optionally removing them. The whole state, including the static UID counter
 * and per-species skins, is saved and loaded in one fixed order, and version checks upgrade older
 * saves.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Objects;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Projectiles;

namespace DecksAndDungeons.PlayerDir.Mnstr
{
    class PetMonsters
    {
        /// <summary>
        /// Pets placed on overworld tiles. LocationInOverworld ties each one to a tile, and
        /// SelectedHeroBuddy marks the companion.
        /// </summary>
        public List<MonsterPet> pets;
        NumberObfiscatorV1[] locations;
        /// <summary>
        /// Indexed by CharacterType, with -1 meaning unseen and 0 seen. AddMonsterPet raises any
        /// value below 2 to 1, while AddMonsterPetToBasement with AddToCollection counts up by one
        /// each time.
        /// </summary>
        public int[] PetStatus;
        /// <summary>
        /// The bat the pet monster tutorial hands over to be fused.
        /// </summary>
        internal const CharacterType RockBat = CharacterType.DemonBat;

        /// <summary>
        /// Pets not placed on the overworld. UID lookup, IsThisTheBest and GetAllOfThese search
        /// them alongside pets.
        /// </summary>
        public List<MonsterPet> BasementPets;
        /// <summary>
        /// One SkinInf per species, indexed by CharacterType.
        /// </summary>
        public SkinInf[] PetSkins;
        /// <summary>
        /// Every slot is -1 after the default constructor, and SavePetMonsters does not write this
        /// array.
        /// </summary>
        public int[] TurnsUntilForced;
        /// <summary>
        /// Per species. AddMonsterPetToBasement sets it, and it is saved as a length-prefixed bool
        /// list.
        /// </summary>
        public bool[] HasDefeatedThisMonster;
        public bool[] HasDefeatedThisVariant;
        /// <summary>
        /// Static, so every PetMonsters instance shares one counter. Loading a save from version 14
        /// onward overwrites it, and SavePetMonsters writes it back.
        /// </summary>
        static internal int CurrentUID = 0;
        /// <summary>
        /// Create must run first, because it allocates PetStatus with every species at -1.
        /// </summary>
        public PetMonsters()
        {
            Create();
            pets = new List<MonsterPet>();
            BasementPets = new List<MonsterPet>();
            TurnsUntilForced = new int[(int)CharacterType.Count];
            HasDefeatedThisMonster = new bool[(int)CharacterType.Count];
            HasDefeatedThisVariant = new bool[92];
            for (int i = 0; i < TurnsUntilForced.Length; i++)
            {
                TurnsUntilForced[i] = -1;
            }
            PetSkins = new SkinInf[(int)CharacterType.Count];
            for (int i = 0; i < PetSkins.Length; i++)
            {
                PetSkins[i] = new SkinInf();
            }
        }
     
        /// <summary>
        /// True once the species has reached status 1 or higher, meaning a catch has been recorded.
        /// </summary>
        public bool HasCaughtThisArLeastOnce(CharacterType monster)
        {
            return PetStatus[(int)monster] > 0;
        }
        /// <summary>
        /// Scans only the list chosen by IsBasement for pets of the same species, and any one of
        /// them at a higher level ends the scan with false. A true result needs the flag set, more
        /// than one match and at least one lower level. If pettocheck is in the list it counts as a
        /// match, so the checked pet at level 5 plus another at level 3 gives two matches and a
        /// lower one, returning true, while a lone pet returns false.
        /// </summary>
        public bool IsThisTheBest(MonsterPet pettocheck,bool OnlyReturnTrueIsSomethingLower,bool IsBasement)
        {
            int foundmatches = 0;
            bool FoundLower; int index;
            if (IsBasement)
            {
                foundmatches = 0;
                FoundLower = false;
                for (index = 0; index < BasementPets.Count; index++)
                {
                    if (BasementPets[index].monster == pettocheck.monster)
                    {
                        foundmatches++;
                        if (BasementPets[index].Level > pettocheck.Level)
                        {
                            return false;
                        }
                        else if (BasementPets[index].Level < pettocheck.Level)
                        {
                            FoundLower = true;
                        }
                    }
                }
                if (foundmatches > 1 && OnlyReturnTrueIsSomethingLower == true && FoundLower == true)
                {
                    return true;
                }
                return false;
            }

            // The overworld path applies the same rule to pets.
            FoundLower = false;
            foundmatches = 0;
            for (int i=0;i<pets.Count;i++)
            {
                if (pets[i].monster == pettocheck.monster)
                {
                    foundmatches++;
                    if (pets[i].Level > pettocheck.Level)
                    {
                        return false;
                    }
                    else if (pets[i].Level < pettocheck.Level)
                    {
                        FoundLower = true;
                    }
                }
            }
            if (foundmatches>1 && OnlyReturnTrueIsSomethingLower==true && FoundLower==true )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for seen or caught, that is, any status other than the initial -1.
        /// </summary>
        public bool HasSeenThisMonster(CharacterType monster)
        {
            return PetStatus[(int)monster] > -1;
        }
        /// <summary>
        /// Basement pets are searched before overworld pets, the first UID match wins, and null
        /// means no match.
        /// </summary>
        public MonsterPet GetThisMonsterPetByUID(int UID)
        {
            for (int i=0;i<BasementPets.Count;i++)
            {
                if (BasementPets[i].UID==UID)
                {
                    return BasementPets[i];
                }
            }
            for (int i = 0; i < pets.Count; i++)
            {
                if (pets[i].UID == UID)
                {
                    return pets[i];
                }
            }
            return null;
        }
        public string GetOrbCrest(CharacterType monster)
        {
            int val = 0;
            return val.ToString();
        }
        /// <summary>
        /// New basement pets start at level 0 at (-1,-1). The skin is recorded for the species, and
        /// the species is marked defeated in every case. With AddToCollection an unseen species
        /// goes from -1 to 0 and then to 1, while status 3 becomes 4.
        /// </summary>
        public void AddMonsterPetToBasement(CharacterType monster, int Skin = 0, bool AddToCollection = false)
        {
            PetSkins[(int)monster].GotSkin(Skin);

            HasDefeatedThisMonster[(int)monster] = true;
            BasementPets.Add(new MonsterPet(monster, 0, new Vector2Int(-1, -1), Skin));
            if (AddToCollection == true)
            {
                if (PetStatus[(int)monster] == -1)
                {
                    PetStatus[(int)monster] = 0;
                }
                PetStatus[(int)monster]++;
            }

        }
        /// <summary>
        /// Used by both constructors. It sizes PetStatus by CharacterType.Count and sets every
        /// species to -1, the state HasSeenThisMonster treats as unseen.
        /// </summary>
        void Create()
        {
            PetStatus = new int[(int)CharacterType.Count];
            locations = new NumberObfiscatorV1[(int)CharacterType.Count];
            for (int j = 0; j < locations.Length; j++)
            {
                locations[j] = new NumberObfiscatorV1();
                locations[j].ForceSetNewValue(2);
                PetStatus[j] = -1;
            }
        }
   
        /// <summary>
        /// Gathers pets of one species whose Level is below MonsterLevelCap - 1 (with a cap of 10,
        /// levels 0 to 8) and removes them from their lists when WillConsume is true. Both modes
        /// walk the lists from the end, so RemoveAt never shifts an index that is still to be
        /// visited.
        /// </summary>
        public List<MonsterPet> GetAllOfThese(CharacterType charactertype, bool WillConsume,bool GetSingleBreed=false)
        {
            // Every basement pet, of any species, first has its overworld X set to -1.
            for (int i = BasementPets.Count - 1; i > -1; i--)
            {
                BasementPets[i].LocationInOverworld.X = -1;
            }

            List<MonsterPet> returns = new List<MonsterPet>();
            // Single-breed mode returns exactly two pets: the highest-level eligible one, then one
            // more of the same species.
            if (GetSingleBreed == true)
            {

                int FoundResult = -1;
                int Level = -1;
                bool FromIsBasement = false;
                // On a tie, the first pet found from the end of pets is kept. Because Level
                // carries over, a basement pet replaces it only with a strictly higher level.
                for (int i = pets.Count - 1; i > -1; i--)
                {
                    if (pets[i].monster == charactertype && pets[i].Level > Level && pets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        Level = pets[i].Level;
                        FoundResult = i;
                    }
                }
                for (int i = BasementPets.Count - 1; i > -1; i--)
                {
                    if (BasementPets[i].monster == charactertype && BasementPets[i].Level > Level && BasementPets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        Level = BasementPets[i].Level;
                        FoundResult = i;
                        FromIsBasement = true;
                    }
                }
                // If no pet qualified, FoundResult is still -1 and the indexing below throws.
                if (FromIsBasement == true)
                {
                    returns.Add(BasementPets[FoundResult]);
                    if (WillConsume == true)
                    {
                        BasementPets.RemoveAt(FoundResult);
                    }
                }
                else
                {
                    returns.Add(pets[FoundResult]);
                    if (WillConsume == true)
                    {
                        pets.RemoveAt(FoundResult);
                    }
                }

                // With WillConsume true the first pick has already been removed, so this second
                // search finds a different pet. Overworld pets are tried before basement ones.
                for (int i = pets.Count - 1; i > -1; i--)
                {
                    if (pets[i].monster == charactertype && pets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        returns.Add(pets[i]);
                        if (WillConsume == true)
                        {
                            pets.RemoveAt(i);
                        }
                        return returns;
                    }
                }
                for (int i = BasementPets.Count - 1; i > -1; i--)
                {
                    if (BasementPets[i].monster == charactertype && BasementPets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        returns.Add(BasementPets[i]);
                        if (WillConsume == true)
                        {
                            BasementPets.RemoveAt(i);
                        }
                        return returns;
                    }
                }
                // Reached when neither list holds a second eligible pet.
                throw new Exception("Never Found another");
            }
            else
            {

                // Multi mode collects every eligible pet from both lists.
                for (int i = pets.Count - 1; i > -1; i--)
                {
                    if (pets[i].monster == charactertype && pets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        returns.Add(pets[i]);
                        if (WillConsume == true)
                        {
                            pets.RemoveAt(i);
                        }
                    }
                }
                for (int i = BasementPets.Count - 1; i > -1; i--)
                {
                    if (BasementPets[i].monster == charactertype && BasementPets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        returns.Add(BasementPets[i]);
                        if (WillConsume == true)
                        {
                            BasementPets.RemoveAt(i);
                        }
                    }
                }
                // The final order comes from MonsterPet.SortMonsterPet, not from list position.
                returns.Sort(MonsterPet.SortMonsterPet);
            }
            
            return returns;
        }
        /// <summary>
        /// Only species handled by the default branch move from -1 to 0. The listed variants,
        /// bosses, Patch and the tower guardians never change status here.
        /// </summary>
        public void CheckNewMonsterSeen(CharacterType monster)
        {
            switch (monster)
            {
                default:
                    // Only the unseen state changes, so a seen or caught status is never lowered.
                    if (PetStatus[(int)monster] == -1)
                    {
                        PetStatus[(int)monster] = 0;
                    }
                    break;
                case CharacterType.GreatDragon:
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
                case CharacterType.CactusVariant:
                case CharacterType.WormholeVariant:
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
                case CharacterType.BossCacodemon:
                case CharacterType.YamaubaVariant:
                case CharacterType.Patch:
                // This relational range pattern also skips every CharacterType whose value lies
                // between these two members, both included.
                case >= CharacterType.G_First_Brazier and <= CharacterType.G_Fore_Eighteen:
                    break;
            }
            
        }
        /// <summary>
        /// Placing a pet on the overworld lifts status -1 or 0 to 1 and leaves status 2 or higher
        /// alone. The pet is appended at the given tile with the given level and skin.
        /// </summary>
        public void AddMonsterPet(CharacterType monster,int Level,Vector2Int LocationInOverWorld,  int SKn)
        {
            if (PetStatus[(int)monster] < 2)
            {
                PetStatus[(int)monster] = 1;
            }
            pets.Add(new MonsterPet(monster, Level, LocationInOverWorld, SKn));
        }
        public int GetMaxPerPen(CharacterType monster,bool QuickGet=false)
        {
            return 1;
        }
        /// <summary>
        /// Moves only the last pet in list order standing on OriginalLocation and flags the pens
        /// for a refresh. It throws when no pet stands there.
        /// </summary>
        public void TransferMonster(Vector2Int OriginalLocation, Vector2Int MoveHere)
        {
            for (int i= pets.Count - 1; i > -1; i--)
            {
                if (pets[i].LocationInOverworld.CompareMatches(OriginalLocation))
                {
                    pets[i].LocationInOverworld = new Vector2Int(MoveHere);
                    GameFlags.ScrubAllMonsterPens = true;
                    return;
                }
            }
            throw new Exception("Didnt find a match to move");
        }
        /// <summary>
        /// ForceIndex indexes pets directly. Otherwise the selected companion is used, and with
        /// none selected the null result makes the HP read throw. Math.Round rounds halves to even,
        /// so 2.5 HP gives 2 and 3.5 gives 4.
        /// </summary>
        public HeroInfo GetSelectedPetMonsterHeroInfo(int ForceIndex=-1)
        {
            HeroInfo heroInfo = new HeroInfo();
            if (ForceIndex > -1)
            {
                heroInfo.Health = (int)Math.Round(pets[ForceIndex].HP_Float);
                return heroInfo;
            }
            
            heroInfo.Health = (int)Math.Round(GetSelectedPetMonster_MonsterPet().HP_Float);
            return heroInfo;
        }
        /// <summary>
        /// The same health conversion, for an explicit index into pets.
        /// </summary>
        public HeroInfo GetPetMonsterHeroInfo(int IndexArrayInPetMonsters)
        {
            HeroInfo heroInfo = new HeroInfo();
            heroInfo.Health = (int)Math.Round(pets[IndexArrayInPetMonsters].HP_Float);
            return heroInfo;
        }
        /// <summary>
        /// Turns a pet into an enemy-style combat profile. HP is rounded, damage comes from the
        /// GenericMonsterSlide card with Damage and DamageMax set to one value, and the attack is a
        /// slide-to-strike.
        /// </summary>
        public EnemyProfile GetSelectedMonsterProfile(int OverrideWithThis=-1,bool DoHalfDamage= false)
        {
            float DamageValue = 0;
            float HPValue = 0;
            CharacterType monstertype = CharacterType.Count;
            if (OverrideWithThis>-1)
            {
                monstertype = pets[OverrideWithThis].monster;
                // Damage is rounded before halving and truncated after it. For example,
                // Damage_Float 7.4 rounds to 7, halves to 3.5 and ends as 3.
                DamageValue =(int)Math.Round(pets[OverrideWithThis].Damage_Float);
                HPValue = pets[OverrideWithThis].HP_Float;
            }
            else
            {
                monstertype = GetSelectedPetMonster_MonsterPet().monster;
                DamageValue = (int)Math.Round(GetSelectedPetMonster_MonsterPet().Damage_Float);
                HPValue = GetSelectedPetMonster_MonsterPet().HP_Float;
            }
            CardInfo cardInfo = new CardInfo(CardData.GetCardInfo(CardType.GenericMonsterSlide));
                
            if (DoHalfDamage==true)
            {
                DamageValue *= 0.5f;
            }
            cardInfo.Damage = (int)DamageValue;
            cardInfo.DamageMax = (int)DamageValue;
            EnemyProfile enemyProfile = new EnemyProfile((int)Math.Round(HPValue), new AttackValues(cardInfo, 0));
            enemyProfile.attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.MonsterSlide, true);
            // Fire is added only when the species has enemy data and that entry's element is Fire.
            if (GData.EnmyDta.enmys[(int)monstertype] != null && GData.EnmyDta.enmys[(int)monstertype].Element == ElementType.Fire)
            {
                enemyProfile.AddFireElement();
            }
            return enemyProfile;
        }
        /// <summary>
        /// Works like GetSelectedMonsterProfile with an index, but it never halves damage and never
        /// adds the fire element.
        /// </summary>
        public EnemyProfile GetSpecificMonsterProfile(int IndexArrayInPetMonsters)
        {
            float DamageValue = (int)Math.Round(pets[IndexArrayInPetMonsters].Damage_Float);
            CardInfo cardInfo = new CardInfo(CardData.GetCardInfo(CardType.GenericMonsterSlide));
           
            cardInfo.Damage = (int)DamageValue;
            cardInfo.DamageMax = (int)DamageValue;
            EnemyProfile enemyProfile = new EnemyProfile((int)Math.Round( pets[IndexArrayInPetMonsters].HP_Float), new AttackValues(cardInfo, 0));
            enemyProfile.attackinfo = new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.MonsterSlide, true);
            return enemyProfile;
        }
        /// <summary>
        /// Returns the index of the first pet flagged SelectedHeroBuddy, or -1 when none is
        /// flagged.
        /// </summary>
        public int GetSelectedPetMonsterArrayIndex()
        {
            if (pets.Count > 0)
            {
                for (int i = 0; i < pets.Count; i++)
                {
                    if (pets[i].SelectedHeroBuddy)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// ForceThis bypasses the selection flag. Otherwise the method returns the first selected
        /// pet, or null.
        /// </summary>
        public MonsterPet GetSelectedPetMonster_MonsterPet(int ForceThis=-1)
        {
            if (ForceThis>-1)
            {
                return pets[ForceThis];
            }
          
            if (pets.Count > 0)
            {
                for (int i=0;i<pets.Count;i++)
                {
                    if(pets[i].SelectedHeroBuddy)
                    {
                        return pets[i];
                    }
                }
            }
            return null;
          
        }
        /// <summary>
        /// Walks pets from the end. The first pet found on location has its selection toggled and
        /// its new state returned, every pet on any other tile is deselected, and later pets on the
        /// same tile keep their flag. Returns false when nothing stands on the tile, and throws if
        /// the pet found is a different species.
        /// </summary>
        public bool SelectThismMonsterForParty(CharacterType monster, Vector2Int location)
        {
            bool ReturnNewStatus = false;
            bool FoundMatch = false;
            for (int i = pets.Count-1; i>-1;i--)
            {
                if (pets[i].LocationInOverworld.CompareMatches(location))
                {
                    if (FoundMatch == false)
                    {
                        if (pets[i].monster != monster)
                        {
                            throw new Exception("NOPE");
                        }
                        pets[i].SelectedHeroBuddy = !pets[i].SelectedHeroBuddy;
                        FoundMatch = true;
                        ReturnNewStatus = pets[i].SelectedHeroBuddy;
                        GameFlags.ScrubAllMonsterPens = true;
                    }
                }
                else
                {
                    pets[i].SelectedHeroBuddy = false;
                    GameFlags.ScrubAllMonsterPens = true;
                }
            }
            return ReturnNewStatus;
        }
        /// <summary>
        /// Removes only the last pet in list order on that tile. It throws on a species mismatch or
        /// when no pet is there.
        /// </summary>
        public void SoldThisMonster( CharacterType monster, Vector2Int location)
        {
            for (int i = pets.Count - 1; i > -1; i--)
            {
                if (pets[i].LocationInOverworld.CompareMatches(location))
                {
                    if (pets[i].monster != monster)
                    {
                        throw new Exception("NOPE");
                    }
                    pets.RemoveAt(i);
                    return;
                }
            }
            throw new Exception("Failed To Sell");
        }
        /// <summary>
        /// Counts pets on the tile into Total and returns the last of them in list order, or null
        /// with Total 0. CharacterType.Count marks that no species has been seen yet, and a second
        /// species on the same tile throws.
        /// </summary>
        public MonsterPet GetThisMonsterPet(Vector2Int TileLocation,out int Total)
        {
            Total = 0;
            CharacterType type=CharacterType.Count;
            MonsterPet RESTYPE = null;
            for (int i=0;i<pets.Count;i++)
            {

                if (pets[i].LocationInOverworld.CompareMatches(TileLocation))
                {
                    if (type == CharacterType.Count || type == pets[i].monster)
                    {
                        Total += 1;
                        type = pets[i].monster;
                        RESTYPE = pets[i];
                    }
                    else
                    {
                        throw new Exception("MULTIPLE TYPES OF MONSTER HERE");
                    }
                }
               
            }
           
            return RESTYPE;

        }
        /// <summary>
        /// Same scan as GetThisMonsterPet, but it returns the species, or CharacterType.Count when
        /// the tile is empty. Skin is written only when a pet is found, so callers keep their own
        /// value otherwise; when pets are found it ends as the last match's skin.
        /// </summary>
        public CharacterType GetMonsterHere(Vector2Int TileLocation, out int Total, ref int Skin)
        {
            Total = 0;
            CharacterType type = CharacterType.Count;
            for (int i = 0; i < pets.Count; i++)
            {

                if (pets[i].LocationInOverworld.CompareMatches(TileLocation))
                {
                    if (type == CharacterType.Count || type == pets[i].monster)
                    {
                        Total += 1;
                        type = pets[i].monster;
                        Skin = pets[i].Skin;
                    }
                    else
                    {
                        throw new Exception("MULTIPLE TYPES OF MONSTER HERE");
                    }
                }

            }
           
            return type;

        }

        /// <summary>
        /// Reads in exactly the order SavePetMonsters writes. The stored counts drive each loop, so
        /// saved arrays longer than CharacterType.Count (or 92 for variants) would index past the
        /// end. Shorter arrays leave the remaining entries at their defaults, -1 for status and
        /// false for flags.
        /// </summary>
        public PetMonsters(Reader reader,int VersionNumberForLoad)
        {
            Create();
            int Length = 0;
            reader.ReadInt("m", ref Length);
            pets = new List<MonsterPet>();
            for (int i = 0; i < Length; i++)
            {
                pets.Add(new MonsterPet(reader,VersionNumberForLoad));
            }

            // Length is reused for each length-prefixed section.
            reader.ReadInt("m", ref Length);
            for (int i = 0; i < Length; i++)
            {
                
                reader.ReadInt("m",ref PetStatus[i]);
            }

            reader.ReadInt("m", ref Length);
            BasementPets = new List<MonsterPet>();
            for (int i = 0; i < Length; i++)
            {
                BasementPets.Add(new MonsterPet(reader, VersionNumberForLoad));
            }
            HasDefeatedThisMonster = new bool[(int)CharacterType.Count];
            HasDefeatedThisVariant = new bool[92];
            // Sections that later formats added are read only when VersionNumberForLoad is high
            // enough, and older saves keep the defaults set above.
            if (VersionNumberForLoad > 12)
            {
                reader.ReadInt("m", ref Length);
                for (int i = 0; i < Length; i++)
                {

                     reader.ReadBool("m", ref HasDefeatedThisMonster[i]);
                }

                reader.ReadInt("m", ref Length);
                for (int i = 0; i < Length; i++)
                {

                    reader.ReadBool("m", ref HasDefeatedThisVariant[i]) ;

                }
            }
            if (VersionNumberForLoad > 13)
            {
                // Overwrites the static counter that all instances share.
                reader.ReadInt("m", ref CurrentUID);
            }

            // Skins start empty for every species and are replaced only for the count the save
            // stores.
            PetSkins = new SkinInf[(int)CharacterType.Count];
            for (int i = 0; i < PetSkins.Length; i++)
            {
                PetSkins[i] = new SkinInf();
            }
            if (VersionNumberForLoad > 20)
            {
                reader.ReadInt("m", ref Length);
                for (int i = 0; i < Length; i++)
                {

                    PetSkins[i] = new SkinInf(reader);

                }
            }
            // Splits any pet above MonsterLevelCap - 1: it is clamped to that level, and a new
            // basement pet of the same species gets Overflow - 1. With a cap of 10, a level 12 pet
            // becomes level 9 plus a level 2 basement pet.
            if (VersionNumberForLoad < 47)
            {
                //load old saves with legitamate monsters
                for (int i = BasementPets.Count - 1; i > -1; i--)
                {
                    // New pets land at the end of BasementPets, past the starting i, so this
                    // backward loop never revisits them.
                    if (BasementPets[i].Level > FlagSettings.MonsterLevelCap - 1)
                    {
                        int Overflow = BasementPets[i].Level - (FlagSettings.MonsterLevelCap - 1);
                        BasementPets[i].Level = (FlagSettings.MonsterLevelCap - 1);
                        BasementPets[i].ResetLevelData();
                        // AddToCollection false leaves PetStatus unchanged, though the species is
                        // still marked defeated and skin 0 is recorded.
                        this.AddMonsterPetToBasement(BasementPets[i].monster, 0, false);
                        this.BasementPets[this.BasementPets.Count - 1].Level = (Overflow-1);
                        this.BasementPets[this.BasementPets.Count - 1].ResetLevelData();
                    }
                }
                for (int i = pets.Count - 1; i > -1; i--)
                {
                    if (pets[i].Level > FlagSettings.MonsterLevelCap - 1)
                    {
                        int Overflow = pets[i].Level - (FlagSettings.MonsterLevelCap - 1);
                        pets[i].Level = (FlagSettings.MonsterLevelCap - 1);
                        pets[i].ResetLevelData();
                        this.AddMonsterPetToBasement(pets[i].monster, 0, false);
                        this.BasementPets[BasementPets.Count - 1].Level = (Overflow-1);
                        this.BasementPets[this.BasementPets.Count - 1].ResetLevelData();
                    }
                }
            }
            // Rebuilds skin ownership from the skins that pets already wear. Skin 0 is not
            // recorded here.
            if (VersionNumberForLoad < 50)
            {
                for (int i = 0; i < pets.Count; i++)
                {
                    if (pets[i].Skin > 0)
                    {
                        PetSkins[(int)pets[i].monster].GotSkin(pets[i].Skin);
                    }
                }
                for (int i = 0; i < BasementPets.Count; i++)
                {
                    if (BasementPets[i].Skin > 0)
                    {
                        PetSkins[(int)BasementPets[i].monster].GotSkin(BasementPets[i].Skin);
                    }
                }
            }
            
        }

        /// <summary>
        /// Each list or array is prefixed with its length, and every section is always written, so
        /// a new save carries every field that the loader's version checks guard.
        /// </summary>
        public void SavePetMonsters(Writer writer)
        {
            writer.WriteInt("m", pets.Count);
            for (int i = 0; i < pets.Count; i++)
            {
                pets[i].SaveMonsterPet(writer);
            }

            writer.WriteInt("m", PetStatus.Length);
            for (int i = 0; i < PetStatus.Length; i++)
            {
                writer.WriteInt("m", PetStatus[i]);
            }

            writer.WriteInt("m", BasementPets.Count);
            for (int i = 0; i < BasementPets.Count; i++)
            {
                BasementPets[i].SaveMonsterPet(writer);
            }
            writer.WriteInt("m", HasDefeatedThisMonster.Length);
            for (int i = 0; i < HasDefeatedThisMonster.Length; i++)
            {
                 writer.WriteBool("m", HasDefeatedThisMonster[i]);
            }
            writer.WriteInt("m",HasDefeatedThisVariant.Length);
            for (int i = 0; i < HasDefeatedThisVariant.Length; i++)
            {

                writer.WriteBool("m", HasDefeatedThisVariant[i]) ;
            }
            writer.WriteInt("m", CurrentUID);
            writer.WriteInt("m", PetSkins.Length);
            for (int i = 0; i < PetSkins.Length; i++)
            {
                PetSkins[i].SaveSkinInf(writer);
            }
        }
    }
    /// <summary>
    /// The set of skin ids owned for one species, kept as a list without repeats. It is saved and
    /// loaded as a count followed by the ids.
    /// </summary>
    class SkinInf
    {
        public List<int> skins;
        public SkinInf()
        {
            skins = new List<int>();
        }
        public void SaveSkinInf(Writer writer)
        {
            writer.WriteInt("s", skins.Count);
            for (int i = 0; i < skins.Count; i++)
            {
                writer.WriteInt("s", skins[i]);
            }
        }
        /// <summary>
        /// Adding an id that is already present does nothing.
        /// </summary>
        public void GotSkin(int Skin)
        {
            if (skins.Contains(Skin) == false)
            {
                skins.Add(Skin);
            }
        }
        public bool HasThisSkin(int Skin)
        {
            return skins.Contains(Skin);
        }
        public SkinInf(Reader reader)
        {
            skins = new List<int>();
            int len = 0;
            reader.ReadInt("s", ref len);
            for (int i = 0; i < len; i++)
            {
                int temp = 0;
                reader.ReadInt("s", ref temp);
                skins.Add(temp);
            }
        }
    }
}
