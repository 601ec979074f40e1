/*
 * Holds one player's PVP dungeon party, meaning monsters with room, level, skin and orb data,
 * per-room random seeds, name, profile image and medal, score and rank info. It converts the party
 * three ways: to the compact text string sent to the server (GetSerializedData), back from that
 * string (DeSerializeToCstate), and to and from save files (the Reader constructor and
 * SaveCStatus). SetMonsters and SetSeeds rebuild the party from the dungeon builder's choices and
 * clear the upload flags. The room-count methods rely on monsters being stored in ascending room
 * order, as SetMonsters builds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder;
using DecksAndDungeons.GData;
using DecksAndDungeons.Characters;
using DecksAndDungeons.PVPMainMenu;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using GalvoVio;


namespace DecksAndDungeons.PlayerDir.PVP
{
    class CStatus
    {
        public int PVP_MEdalRank;
        public List<Mnstr> monsters;
        public string Name = "NoName";
        public int ProfileImage;
        public List<int> RandomSeedsForRooms;
        public bool beat_CanUload;
        public bool HasBeenUploaded;

        public int ScoreForThisOpponent;
        public int RankForThisOpponent;

        public string EnemyPIXID;

        /// <summary>
        /// States of the monster-field parser in DeSerializeToCstate. At each ',' or '/' it steps
        /// from monster to Level to CrestOrb to RoomIndex and back to monster.
        /// </summary>
        private enum DEerializeCState
        {
            monster,
            Level,
            CrestOrb,
            RoomIndex,
            PlayeName,
            Count

        }

        public int MaxDungeonAppearance;
        

        public CStatus()
        {
            HasBeenUploaded = false;
            monsters = new List<Mnstr>();
            RandomSeedsForRooms = new List<int>();
        }

        /// <summary>
        /// Copies every field. The monster and seed lists are rebuilt, each monster through the
        /// Mnstr copy constructor, so adding or removing items in either object never changes the
        /// other.
        /// </summary>
        public CStatus(CStatus deepcopythis)
        {
            MaxDungeonAppearance = deepcopythis.MaxDungeonAppearance;
            Name = deepcopythis.Name;
            monsters = new List<Mnstr>();
            for (int i = 0; i < deepcopythis.monsters.Count; i++)
            {
                monsters.Add(new Mnstr(deepcopythis.monsters[i]));
            }
            ProfileImage = deepcopythis.ProfileImage;
            PVP_MEdalRank = deepcopythis.PVP_MEdalRank;
            beat_CanUload = deepcopythis.beat_CanUload;

            RandomSeedsForRooms = new List<int>();
            for (int i = 0; i < deepcopythis.RandomSeedsForRooms.Count; i++)
            {
                RandomSeedsForRooms.Add(deepcopythis.RandomSeedsForRooms[i]);
            }

            HasBeenUploaded = deepcopythis.HasBeenUploaded;
            ScoreForThisOpponent = deepcopythis.ScoreForThisOpponent;
            RankForThisOpponent = deepcopythis.RankForThisOpponent;
            EnemyPIXID = deepcopythis.EnemyPIXID;
        }

        /// <summary>
        /// Estimates a medal from the opponent's leaderboard rank and score, testing the strictest
        /// tier first. Rank -1 skips the rank tiers so only the score tests apply, and rank 0
        /// passes every rank test. Rank 50 with score 12 gives Platinum; rank 50 with score 8 fails
        /// Platinum's score test and gives Gold; rank -1 with score 20 gives Silver.
        /// </summary>
        public MedalType GetBestGuessForMedal()
        {
            if (RankForThisOpponent != -1)//No Valid Info
            {
                if (RankForThisOpponent <= 10 && ScoreForThisOpponent > 15)
                {
                    return MedalType.Enlightened;
                }

                if (RankForThisOpponent <= 100 && ScoreForThisOpponent > 10)
                {
                    return MedalType.Platinum;
                }

                if (RankForThisOpponent <= 500 && ScoreForThisOpponent > 6)
                {
                    return MedalType.Gold;
                }
            }

            if (ScoreForThisOpponent > 2)
            {
                return MedalType.Silver;
                
            }

            

            return MedalType.Bronze;
        }
        /// <summary>
        /// PVP_MEdalRank serves only as a gate here. Any value of 0 or above defers to the rank and
        /// score guess, and a negative value returns MedalType.Count.
        /// </summary>
        public MedalType GetMedal()
        {
            if (PVP_MEdalRank > -1)
            {
                return GetBestGuessForMedal();
            }
            else
            {
                return MedalType.Count;

            }

        }

        public string GetSerializedData(string P_DisplayName, int _PVP_MEdalRank)
        {
            string SerializedPacket = "a";


            for (int i = 0; i < RandomSeedsForRooms.Count; i++)
            {
                SerializedPacket += RandomSeedsForRooms[i].ToString();
                SerializedPacket += "&";
            }

            SerializedPacket += _PVP_MEdalRank.ToString() + "@";

            SerializedPacket += ProfileImage.ToString();
            SerializedPacket += "_";

            for (int i = 0; i < monsters.Count; i++)
            {
                SerializedPacket += ((int)monsters[i].character).ToString();

                SerializedPacket += "," + monsters[i].Level.ToString();

                // The skin is written only when above zero, with '!' between it and the orb text;
                // the parser takes '!' as the end of the skin number.
                if (monsters[i].SKIN > 0)
                {
                    SerializedPacket += "," + monsters[i].SKIN.ToString() + "!" + monsters[i].OrbStuff;
                }
                else
                {
                    SerializedPacket += "," + monsters[i].OrbStuff;
                }

                SerializedPacket += "," + monsters[i].RoomIndex.ToString();

                SerializedPacket += "/";

            }


            if (P_DisplayName != "")
            {
                string FixedName = "";
                for (int i = 0; i < P_DisplayName.Length; i++)
                {
                    if (P_DisplayName[i] == '\u2120')
                    {
                        FixedName += "*";
                    }
                    else if (P_DisplayName[i] == '/')
                    {
                        FixedName += "*";
                    }
                    else
                    {
                        FixedName += P_DisplayName[i].ToString();
                    }

                }



                SerializedPacket += FixedName + "\u2120";
            }
            else
            {
                SerializedPacket += "NoName" + "\u2120";
            }

            SerializedPacket += MaxDungeonAppearance.ToString() + "=";


            return SerializedPacket;
        }

        /// <summary>
        /// Returns the monsters whose RoomIndex matches, in stored order, or an empty list when the
        /// room has none.
        /// </summary>
        public List<Mnstr> GetEnemiesInThisRoom(int RoomIndex)
        {
            List<Mnstr> ToReturn = new List<Mnstr>();
            for (int i = 0; i < monsters.Count; i++)
            {
                if (monsters[i].RoomIndex == RoomIndex)
                {
                    ToReturn.Add(monsters[i]);
                }
            }

            return ToReturn;
        }

        /// <summary>
        /// The room count comes from the last monster, so rooms 0,0,1,2 give 3. This needs a
        /// non-empty list in room order; an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        public int GetTotalRoomsForPlayerStats()
        {
            return monsters[monsters.Count - 1].RoomIndex + 1;
        }

        public int GetTotalRoomsForSTring()
        {
            return monsters[monsters.Count - 1].RoomIndex + 1;
        }

        /// <summary>
        /// Rebuilds the party from the builder's room lists by matching each UID to the player's
        /// pets. Empty rooms are dropped and later rooms shift down: with rooms A, empty, B, room B
        /// gets index 1. A UID with no matching pet adds nothing. This also empties
        /// RandomSeedsForRooms, so SetSeeds must be called after it.
        /// </summary>
        public void SetMonsters(List<PVPMainMenu.DungeonBuilder.ArmyPicker.MonstersByRoom> RoomContenets, Player player)
        {
            beat_CanUload = false;
            HasBeenUploaded = false;
            monsters = new List<Mnstr>();
            int numtoremove = 0;
            RandomSeedsForRooms = new List<int>();
            for (int i = 0; i < RoomContenets.Count; i++)
            {

                if (RoomContenets[i].UID.Count == 0)
                {
                    numtoremove++;
                }

                for (int k = 0; k < RoomContenets[i].UID.Count; k++)
                {

                    for (int j = 0; j < player.petmonsters.pets.Count; j++)
                    {
                        if (player.petmonsters.pets[j].UID == RoomContenets[i].UID[k])
                        {
                            monsters.Add(new Mnstr(player.petmonsters.pets[j].monster, player.petmonsters.pets[j].GetLevel(), i - numtoremove, player.petmonsters.pets[j].UID, player.petmonsters.pets[j].Skin));
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Copies the seeds into a new list and clears both upload flags, so the caller's list can
        /// change later without affecting this party.
        /// </summary>
        public void SetSeeds(List<int> Seeds)
        {
            HasBeenUploaded = false;
            beat_CanUload = false;
            RandomSeedsForRooms = new List<int>();
            for (int i = 0; i < Seeds.Count; i++)
            {
                RandomSeedsForRooms.Add(Seeds[i]);
            }
        }

        /// <summary>
        /// Makes a random test party string for two rooms: 1 to 8 monsters in room 0 and 2 to 8 in
        /// room 1, each of type 1 to 44 and level 0 to 89. With SeededRandom true, the fixed seed
        /// 20 gives the same party on every call; false uses the shared Game1.Rnd.
        /// </summary>
        internal static string GetFakePartyString(string Name = "TestUser",int Score=0, int Rank = 0, string PIXID="Test_PixID", bool SeededRandom = true)
        {

            Random r = new Random(20);

            if (!SeededRandom)
            {
                r = Game1.Rnd;
            }

            CStatus cStat = new CStatus();

            List<int> seeds = new List<int>();
            seeds.Add(r.Next(0, 40));
            seeds.Add(r.Next(100, 400));
            cStat.SetSeeds(seeds);

            int nummonst = r.Next(1, 9);
            
            for (int i = 0; i < nummonst; i++)
            {
                cStat.monsters.Add(new Mnstr((CharacterType)r.Next(1, 45), r.Next(0, 90),0,-1,0));
            }

            nummonst = r.Next(2, 9);

            for (int i = 0; i < nummonst; i++)
            {
                cStat.monsters.Add(new Mnstr((CharacterType)r.Next(1, 45), r.Next(0, 90), 1,-1, 0));
            }



            cStat.ProfileImage = r.Next(1, 90);
            cStat.PVP_MEdalRank = 0;
            cStat.EnemyPIXID = PIXID;
            cStat.ScoreForThisOpponent = Score;
            cStat.RankForThisOpponent = Rank;
            cStat.MaxDungeonAppearance = 5;
            
            return cStat.GetSerializedData(Name,0);

        }

        /// <summary>
        /// Looks up each monster in the room by using its character value as an index into
        /// EnmyDta.enmys, in stored order.
        /// </summary>
        public List<Enmy> GetWave(int RoomIndex)
        {
            List<Enmy> ToReturn = new List<Enmy>();
            for (int i = 0; i < monsters.Count; i++)
            {
                if (monsters[i].RoomIndex == RoomIndex)
                {
                    ToReturn.Add(EnmyDta.enmys[(int)monsters[i].character]);
                }
            }

            return ToReturn;
        }


        /// <summary>
        /// Reads a GetSerializedData string back into this object, returning false at the first
        /// number that won't parse or at an undefined character type. Only the monster and seed
        /// lists are reset first; other fields keep earlier values until overwritten, and a failure
        /// leaves the lists partly filled. Null or empty input returns false with nothing changed.
        /// </summary>
        public bool DeSerializeToCstate(string CState_String, bool IsForBattleRecords = false)
        {
            if (string.IsNullOrEmpty(CState_String))
            {
                return false;
            }
            // A missing leading 'a' fails quietly for battle records. Otherwise the update alert
            // is shown and parsing still continues from index 1.
            if (CState_String[0].ToString() != "a")
            {
                if (IsForBattleRecords)
                {
                    return false;
                }
                TRC_Helper.TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.TextBlock_BodyHeading, "Multiplayer Version Issue", "You must update your game to continue playing Multiplayer");
            }
            monsters = new List<Mnstr>();
            RandomSeedsForRooms = new List<int>();


            DEerializeCState StateOFDerserial = DEerializeCState.monster;

            string NumConvert = "";

            bool IsNowReadingName = false;

            Mnstr mnst = new Mnstr();

            bool HasFoundNameEntry = false;
            for (int i = 1; i < CState_String.Length; i++)
            {
                if (!HasFoundNameEntry && !IsNowReadingName)
                {
                    if (CState_String[i] == ',' || CState_String[i] == '!' || CState_String[i] == '/')
                    {
                        if (CState_String[i] == '!')
                        {
                            int skinValue;
                            if (!int.TryParse(NumConvert, out skinValue))
                            {
                                return false;
                            }
                            mnst.SKIN = skinValue;
                        }
                        else if (StateOFDerserial == DEerializeCState.monster)
                        {
                            StateOFDerserial = DEerializeCState.Level;
                            int characterValue;
                            if (!int.TryParse(NumConvert, out characterValue) || !Enum.IsDefined(typeof(CharacterType), (CharacterType)characterValue))
                            {
                                return false;
                            }
                            mnst.character = (CharacterType)characterValue;
                        }
                        else if (StateOFDerserial == DEerializeCState.Level)
                        {
                            StateOFDerserial = DEerializeCState.CrestOrb;
                            int levelValue;
                            if (!int.TryParse(NumConvert, out levelValue))
                            {
                                return false;
                            }
                            mnst.Level = levelValue;

                            // Levels above 99 are read as 10, so 150 loads as 10.
                            if (mnst.Level > 99)
                            {
                                mnst.Level = 10;
                            }

                        }
                        else if (StateOFDerserial == DEerializeCState.CrestOrb)
                        {
                            StateOFDerserial = DEerializeCState.RoomIndex;
                            mnst.OrbStuff = NumConvert;
                        }
                        else if (StateOFDerserial == DEerializeCState.RoomIndex)
                        {

                            StateOFDerserial = DEerializeCState.monster;
                            int roomValue;
                            if (!int.TryParse(NumConvert, out roomValue))
                            {
                                return false;
                            }
                            mnst.RoomIndex = roomValue;
                        }

                        // A '/' ends a monster, and when no later '/' exists name mode starts.
                        // Parsing therefore needs at least one monster: without one, the name text
                        // runs into the '=' number and the parse returns false.
                        if (CState_String[i] == '/')
                        {
                            monsters.Add(mnst);
                            mnst = new Mnstr();
                            bool FoundAnotherMOnsterEntry = false;
                            for (int k = i + 1; k < CState_String.Length; k++)
                            {
                                if (CState_String[k] == '/')
                                {
                                    FoundAnotherMOnsterEntry = true;
                                }

                            }

                            if (!FoundAnotherMOnsterEntry)
                            {
                                HasFoundNameEntry = true;
                            }


                        }

                        NumConvert = "";
                        continue;
                    }
                }

                if (CState_String[i] == '&' && !HasFoundNameEntry)
                {
                    int seedValue;
                    if (!int.TryParse(NumConvert, out seedValue))
                    {
                        return false;
                    }
                    RandomSeedsForRooms.Add(seedValue);
                    NumConvert = "";
                    continue;
                }
                if (CState_String[i] == '_' && !HasFoundNameEntry)
                {
                    int imageValue;
                    if (!int.TryParse(NumConvert, out imageValue))
                    {
                        return false;
                    }
                    ProfileImage = imageValue;
                    NumConvert = "";
                    continue;
                }

                if (CState_String[i] == '@' && !HasFoundNameEntry)
                {
                    int medalValue;
                    if (!int.TryParse(NumConvert, out medalValue))
                    {
                        return false;
                    }
                    PVP_MEdalRank = medalValue;
                    NumConvert = "";
                    continue;
                }


                // IsNowReadingName then stays true for the rest of the string. This keeps ',', '!'
                // and '/' from being read as monster fields, while '=' still closes
                // MaxDungeonAppearance.
                if (CState_String[i] == '\u2120' && !IsNowReadingName && HasFoundNameEntry)
                {
                    Name = NumConvert;
                    IsNowReadingName = true;
                    HasFoundNameEntry = false;
                    NumConvert = "";
                    continue;
                }

                if (CState_String[i] == '=' && !HasFoundNameEntry)
                {

                    int appearanceValue;
                    if (!int.TryParse(NumConvert, out appearanceValue))
                    {
                        return false;
                    }
                    MaxDungeonAppearance = appearanceValue;
                    NumConvert = "";
                    continue;
                }

                // Any other character is kept; text after the final '=' is collected but never
                // stored.
                NumConvert += CState_String[i].ToString();

            }




            return true;
        }

        

        /// <summary>
        /// Must read in SaveCStatus's order. The local player's party stores its upload flags, and
        /// any other player's stores medal rank, name and image. MaxDungeonAppearance exists only
        /// in saves newer than version 24, and score and rank only after version 46; older saves
        /// leave these at their defaults.
        /// </summary>
        public CStatus(Reader reader, bool IsLocalPlayer, int VersionForLoad)
        {
            int nummons = 0;
            reader.ReadInt("c", ref nummons);
            monsters = new List<Mnstr>();
            for (int i = 0; i < nummons; i++)
            {
                monsters.Add(new Mnstr(reader, IsLocalPlayer, VersionForLoad));
            }

            reader.ReadInt("c", ref nummons);
            RandomSeedsForRooms = new List<int>();
            for (int i = 0; i < nummons; i++)
            {
                int SeedToAdd = 0;
                reader.ReadInt("c", ref SeedToAdd);
                RandomSeedsForRooms.Add(SeedToAdd);
            }

            if (IsLocalPlayer)
            {
                reader.ReadBool("c", ref beat_CanUload);
                reader.ReadBool("c", ref HasBeenUploaded);
            }


            if (!IsLocalPlayer)
            {

                reader.ReadInt("c", ref PVP_MEdalRank);
                reader.ReadString("c", ref Name);
                reader.ReadInt("c", ref ProfileImage);
            }

            if (VersionForLoad > 24)
            {
                reader.ReadInt("c", ref MaxDungeonAppearance);
            }

            if (VersionForLoad > 46)
            {
                reader.ReadInt("c",ref ScoreForThisOpponent);
                reader.ReadInt("c", ref RankForThisOpponent);
            }


            
        }
        /// <summary>
        /// Writes the current layout, including the fields older versions lacked. IsLocalPlayer
        /// must match the flag the reader will later be given.
        /// </summary>
        public void SaveCStatus(Writer writer, bool IsLocalPlayer)
        {
            writer.WriteInt("c", monsters.Count);
            for (int i = 0; i < monsters.Count; i++)
            {
                monsters[i].SaveMnstr(writer, IsLocalPlayer);
            }

            writer.WriteInt("c", RandomSeedsForRooms.Count);
            for (int i = 0; i < RandomSeedsForRooms.Count; i++)
            {
                writer.WriteInt("c", RandomSeedsForRooms[i]);
            }

            if (IsLocalPlayer)
            {
                writer.WriteBool("c", beat_CanUload);
                writer.WriteBool("c", HasBeenUploaded);
            }


            if (!IsLocalPlayer)
            {

                writer.WriteInt("c", PVP_MEdalRank);
                writer.WriteString("c", Name);
                writer.WriteInt("c", ProfileImage);
            }

            writer.WriteInt("c", MaxDungeonAppearance);


            writer.WriteInt("c", ScoreForThisOpponent);
            writer.WriteInt("c", RankForThisOpponent);
        }
    }
}
