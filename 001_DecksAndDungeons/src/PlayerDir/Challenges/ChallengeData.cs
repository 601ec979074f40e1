/*
 * Picks a random challenge for the next run, gives it a localized display name and a random set of
 * cutscene lines for the Summer character, and stores it on the player's live stats as the next
 * challenge. The challenge type is drawn from an RNG that can be seeded from the selected map
 * room. The type is redrawn until it passes the pet and build checks. The cutscene lines always
 * come from the shared game RNG. A second helper returns one of five localized failure lines,
 * chosen at random.
 */
using System;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.MapScreen;

namespace DecksAndDungeons.PlayerDir.Challenges
{
    class ChallengeData
    {
        /// <summary>
        /// Fills three things on player.livestats: ChallengeName, the Summer cutscene data and
        /// NextChallenge. It builds a fresh ChallengeInfo and sets only its challengetype. Setting
        /// up the deck and damage target is left to ChallengeInfo.SetUp, which is not called here.
        /// </summary>
        internal static void GetAndSetChallenge(Player player)
        {
                // Defaults to the shared game RNG. The nested checks below replace it with a
                // room-seeded one only in one case.
                Random rand = Game1.Rnd;
            // Only the premium PC build with rogue mode enabled, in a Normal game with a selected
            // room, seeds from the room. In that case the same room seed always yields the same
            // challenge type.
            if (DebugFlags.IsPremiumPCVersion)
            {
                if (DebugFlags.HasRogueMode)
                {
                    if (PlayerLiveStats.GameMode == GameType.Normal)
                    {
                        if (MapSeedData.GetSelectedRoom() != null)
                        {
                            rand = new Random(MapSeedData.GetSelectedRoom().Seed);
                        }
                    }
                }
            }

            // A selected pet index of -1 means no pet is selected. Any value above -1 allows the
            // pet challenges.
            bool doesLocationOrPartyHavePet = player.petmonsters.GetSelectedPetMonsterArrayIndex() > -1;
            bool doesLocationOrPartyHavePetTest = false;
            Summer_ChallengeType pickedChallenge = Summer_ChallengeType.NoHP;
            ChallengeInfo i = new ChallengeInfo();
            // Rejection loop: each pass draws a type and either skips it with continue, which
            // redraws, or accepts it by setting the flag that ends the loop.
            while (!doesLocationOrPartyHavePetTest)
            {
                // Next(0,8) returns 0 to 7, so only enum values 0 to 7 can be drawn. These are
                // also the only indices the eight-slot arrays in ChallengeStats hold.
                pickedChallenge = (Summer_ChallengeType)rand.Next(0,8);

                // PetKillAll and PetMustSurvive need a selected pet. Without one, these draws are
                // thrown away.
                if (!doesLocationOrPartyHavePet && (pickedChallenge == Summer_ChallengeType.PetKillAll || pickedChallenge == Summer_ChallengeType.PetMustSurvive))
                {
                    continue;
                }
                // The premium PC build also rejects the pet challenges when the referenced pet's
                // health is 0 or below. It always rejects TakeDamageThisManyTimes and
                // HalfAttackSTrength, so those two can never be picked there.
                if (DebugFlags.IsPremiumPCVersion)
                {
                    if (player.livestats.RefPet_Health <= 0 && (pickedChallenge == Summer_ChallengeType.PetKillAll || pickedChallenge == Summer_ChallengeType.PetMustSurvive))
                    {
                        continue;
                    }
                    if (pickedChallenge == Summer_ChallengeType.TakeDamageThisManyTimes)
                        continue;

                    if (pickedChallenge == Summer_ChallengeType.HalfAttackSTrength)
                        continue;
                }

                    // Reached only when no continue fired, so pickedChallenge is accepted.
                    doesLocationOrPartyHavePetTest = true;
            
            }

            i.challengetype = pickedChallenge;

            // Each case stores a localized name. Types outside the listed cases leave
            // ChallengeName unchanged.
            switch (pickedChallenge)
            {
                case Summer_ChallengeType.PetKillAll:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1193);
                    break;
                case Summer_ChallengeType.PetMustSurvive:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1185);
                    break;
                case Summer_ChallengeType.DoubleStrengthEnemies:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1191);
                    break;
                case Summer_ChallengeType.ForcedDeck:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1186);
                    break;
                case Summer_ChallengeType.GivenPet_Escort:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1194);
                    break;
                case Summer_ChallengeType.HalfAttackSTrength:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1192);
                    break;
                case Summer_ChallengeType.LessCardDeck:
                    // The 3, the 2 below and the 10 for TakeDamageThisManyTimes are format
                    // arguments filled into the localized text. They are separate literals from
                    // any value the challenge logic itself uses, such as TGTDmg = 10 in
                    // ChallengeInfo.SetUp.
                    player.livestats.ChallengeName = string.Format(GalvoVio.Localization.Localization.GetText(1195), 3);
                    break;
                case Summer_ChallengeType.MustCaptureMonsters:
                    player.livestats.ChallengeName = string.Format(GalvoVio.Localization.Localization.GetText(1196), 2);
                    break;
                case Summer_ChallengeType.MustDestroyEveryCrate:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1189);
                    break;
                case Summer_ChallengeType.HalfEnergy:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1188);
                    break;
                case Summer_ChallengeType.NoHP:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1187);
                    break;
                case Summer_ChallengeType.NoRangedWeapons:
                    player.livestats.ChallengeName = GalvoVio.Localization.Localization.GetText(1197);
                    break;
                case Summer_ChallengeType.TakeDamageThisManyTimes:
                    player.livestats.ChallengeName = string.Format(GalvoVio.Localization.Localization.GetText(1190), 10);
                    break;
            } 

            // Uses Game1.Rnd, not the possibly seeded rand above. A seeded room therefore fixes
            // the challenge but not the dialogue. Next(0,11) returns 0 to 10: cases 0 to 9 each
            // pick a set, and 10 falls to default, so each of the eleven sets has a 1 in 11
            // chance.
            int bldd = Game1.Rnd.Next(0, 11);
            switch (bldd)
            {
                case 0:
                    // Each set is an array of two to six localized lines passed as one cutscene
                    // for Summer.
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1211),
                              GalvoVio.Localization.Localization.GetText(1212),
                              GalvoVio.Localization.Localization.GetText(1213),
                              GalvoVio.Localization.Localization.GetText(1214)
                      });
                    break;
                case 1:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1215),
                              GalvoVio.Localization.Localization.GetText(1216),
                              GalvoVio.Localization.Localization.GetText(1217),
                              GalvoVio.Localization.Localization.GetText(1218),
                              GalvoVio.Localization.Localization.GetText(1219),
                      });
                    break;
                case 2:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1220),
                              GalvoVio.Localization.Localization.GetText(1221),
                              GalvoVio.Localization.Localization.GetText(1222),
                              GalvoVio.Localization.Localization.GetText(1223),
                      });
                    break;
                case 3:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1224),
                              GalvoVio.Localization.Localization.GetText(1225),
                              GalvoVio.Localization.Localization.GetText(1226),
                      });
                    break;
                case 4:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                                GalvoVio.Localization.Localization.GetText(1227),
                                GalvoVio.Localization.Localization.GetText(1228),
                      });
                    break;
                case 5:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1229),
                              GalvoVio.Localization.Localization.GetText(1230),
                              GalvoVio.Localization.Localization.GetText(1231),
                              
                              GalvoVio.Localization.Localization.GetText(1232),
                              GalvoVio.Localization.Localization.GetText(1233),
                              GalvoVio.Localization.Localization.GetText(1234),
                      });
                    break;
                case 6:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1235),
                              GalvoVio.Localization.Localization.GetText(1236),
                              GalvoVio.Localization.Localization.GetText(1237),
                              GalvoVio.Localization.Localization.GetText(1238),
                              GalvoVio.Localization.Localization.GetText(1239),
                      });
                    break;
                case 7:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1240),
                              GalvoVio.Localization.Localization.GetText(1241),
                              GalvoVio.Localization.Localization.GetText(1242),
                              GalvoVio.Localization.Localization.GetText(1243),
                      });
                    break;
                case 8:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1244),
                              GalvoVio.Localization.Localization.GetText(1245),

                      });
                    break;
                case 9:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1246),
                              GalvoVio.Localization.Localization.GetText(1247),
                              GalvoVio.Localization.Localization.GetText(1248),
                              GalvoVio.Localization.Localization.GetText(1249),
                      });
                    break;
            
                // Reached only by a roll of 10.
                default:
                    player.livestats.SetCutSceneData(CharacterType.Summer, new string[]
                      {
                              GalvoVio.Localization.Localization.GetText(1250),
                              GalvoVio.Localization.Localization.GetText(1251),
                              GalvoVio.Localization.Localization.GetText(1252),
                      });
                    break;
            }


            // Assigned last, after the name and cutscene are set. The stored info carries only the
            // challenge type until SetUp runs on it.
            player.livestats.NextChallenge = i;

        }
        /// <summary>
        /// Returns one of five localized failure lines.
        /// </summary>
        internal static string GetFailText()
        {
            // Next(0,5) returns 0 to 4. The value 4 takes the default branch, so all five lines
            // are equally likely, one in five each.
            int r = Game1.Rnd.Next(0, 5);
            switch (r)
            {
                case 0: return GalvoVio.Localization.Localization.GetText(1253);
                case 1: return GalvoVio.Localization.Localization.GetText(1254);
                case 2: return GalvoVio.Localization.Localization.GetText(1255);
                case 3: return GalvoVio.Localization.Localization.GetText(1256);
                default: return GalvoVio.Localization.Localization.GetText(1257);
            }

        }
    }
}
