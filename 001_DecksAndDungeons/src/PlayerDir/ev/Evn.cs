/*
 * Tracks a weekly rotating event: which character types it offers, when the current week ends and
 * whether it is running. CheckEvent works out the state from the stored times, the last server
 * time from Game1.timemanager and the UTC clock. When a new week starts, it picks three entries
 * for skn and one for PSKIN by indexing fixed lists with the week number of the end date.
 * GiveMonkey passes PSKIN to the player's pet basement, and GetTimeUntilEventEnds formats the time
 * left, calling CheckEvent first if no event has started yet. SaveEvn and the Reader constructor
 * keep the fields in one fixed order.
 */
using DecksAndDungeons.Characters;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Time;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.PlayerDir.ev
{
    class Evn
    {

        /// <summary>
        /// Set only by CheckEvent. It turns false when the player was away for more than seven
        /// days, or when the recorded time lies ahead of the clock.
        /// </summary>
        public bool EventActive;

        /// <summary>
        /// After a pick it holds three CharacterType values as ints, in purple, green, yellow
        /// order. It stays empty until the first pick.
        /// </summary>
        public List<int> skn = new List<int>();

        /// <summary>
        /// The server time stored each time CheckEvent reaches its activating branch. If this is
        /// later than the current UTC time, CheckEvent will not start the event.
        /// </summary>
        DateTime LastValidDateTime;
        /// <summary>
        /// The start (midnight) of the Sunday that closes the current week. It is DateTime.MinValue
        /// until the first activation, which makes the guard in CheckEvent pass.
        /// </summary>
        DateTime EndTime;

        /// <summary>
        /// -1 means nothing has been picked. CheckEvent treats -1 as a reason to run and to pick
        /// again.
        /// </summary>
        public int PSKIN = -1;

        bool HasStartedAtLeastOneEvent = false;

        /// <summary>
        /// Raised by CheckEvent when the recorded time is ahead of the clock. No method in this
        /// class sets it back to false.
        /// </summary>
        public bool HasRecordedTimeInFuture = false;
        /// <summary>
        /// Raised when CheckEvent finds the last server time more than seven days in the past. It
        /// is cleared on the next activation.
        /// </summary>
        public bool OfflineForOverAWeek = false;

        public Evn()
        { }

        /// <summary>
        /// Reads the fields in SaveEvn order. Field initializers have already run, so any value
        /// left unread keeps its default (PSKIN stays -1).
        /// </summary>
        public Evn(Reader reader, int VersionForLoad)
        {
            int count = 0;

            reader.ReadInt("e",ref count);

            skn = new List<int>();

            int s = 0;

            // A zero or negative count leaves skn empty. s is reused as the target of each
            // ReadInt.
            for (int i = 0; i < count; i++)
            {
                reader.ReadInt("e",ref s);

                skn.Add(s);
            }

            reader.ReadBool("e",ref HasStartedAtLeastOneEvent);

            LastValidDateTime = reader.ReadDateTime("e");
            EndTime = reader.ReadDateTime("e");
            reader.ReadBool("e",ref EventActive);

            // PSKIN is read only when VersionForLoad is above 51.
            if (VersionForLoad > 51)
            {

                reader.ReadInt("e", ref PSKIN);


            }
            else {


                // For older data PSKIN stays -1 and the started flag is forced false. The next
                // CheckEvent then passes its guard, skips the offline test and builds a full pick.
                HasStartedAtLeastOneEvent = false;
            
            
            }
        }

        /// <summary>
        /// PSKIN is always written last, so data from this method reads back in step only through
        /// the VersionForLoad &gt; 51 path.
        /// </summary>
        public void SaveEvn(Writer writer)
        {
            writer.WriteInt("e",skn.Count);

            for (int i = 0; i < skn.Count; i++)
            {

                writer.WriteInt("e",skn[i]);
            }


            writer.WriteBool("e",HasStartedAtLeastOneEvent);
            writer.WriteDateTime("e",LastValidDateTime);
            writer.WriteDateTime("e",EndTime);
            writer.WriteBool("e",EventActive);
            writer.WriteInt("e",PSKIN);


        }



        public void GiveMonkey(Player player)
        {

            // Any negative PSKIN, including the -1 default, adds nothing. Otherwise one pet of
            // that type goes to the basement.
            if (PSKIN > -1)
            {
                player.petmonsters.AddMonsterPetToBasement((CharacterType)PSKIN, 1, false);

            }
        
        
        }




        public void CheckEvent(Player player)
        {
            // The body runs only when the week's end has passed, no event has started, or no PSKIN
            // has been picked. In any other case the method changes nothing.
            if (EndTime < DateTime.UtcNow || HasStartedAtLeastOneEvent == false || PSKIN == -1)
            {
                bool byBrowserTime = false;
                // oldstamp and newstamp hold the last server time and the current UTC time as tick
                // spans, so their day counts can be compared.
                TimeSpan oldstamp = new TimeSpan(Game1.timemanager.GetLastServerTime(out byBrowserTime).Ticks);

                TimeSpan newstamp = new TimeSpan(DateTime.UtcNow.Ticks);

                // Needs more than seven days between the last server time and now, after an event
                // has run before. Example: server time at day 100.0 and now at day 108.5 gives 107
                // < 108.5, so the event stops. The very first event is never refused by this test.
                if ((oldstamp.TotalDays + 7) < newstamp.TotalDays && HasStartedAtLeastOneEvent == true)
                {
                    EventActive = false;

                    OfflineForOverAWeek = true;
                }
                else if (LastValidDateTime > DateTime.UtcNow)
                {
                    // Reached when the time stored at the last activation is later than the
                    // current UTC clock. The event stays off and HasRecordedTimeInFuture is
                    // raised.
                    EventActive = false;

                    HasRecordedTimeInFuture = true;
                
                
                }
                else
                {


                    // The last server time, not the device time, becomes the reference that later
                    // calls compare against.
                    LastValidDateTime = new DateTime(oldstamp.Ticks);

                    EventActive = true;

                    HasStartedAtLeastOneEvent = true;

                    OfflineForOverAWeek = false;

                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so diff counts the days to
                    // the next Sunday. A Wednesday gives 7 - 3 = 4. A Sunday gives 7, so the end
                    // falls on the following Sunday.
                    int day = (int)DateTime.UtcNow.DayOfWeek;
                    int diff = 7 - day;
                    // Only the date part is kept, so the end lands at midnight at the start of
                    // that Sunday.
                    DateTime korrect = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day);

                    DateTime newend = korrect.AddDays(diff);

                    // A pick happens when the computed end differs from the stored one, or when
                    // PSKIN is still -1. If a reset started flag brings the code here in the same
                    // week with PSKIN set, the earlier picks are kept.
                    if (newend.Ticks != EndTime.Ticks || PSKIN == -1)
                    {
                        EndTime = new DateTime(newend.Ticks);

                        // The day count of the end date seeds all picks. Each end is a Sunday
                        // midnight, so consecutive weeks differ by exactly seven whole days.
                        TimeSpan rainbowunicorntimestamp = new TimeSpan(EndTime.Ticks);

                        // skn is rebuilt rather than appended to, so it holds only the three picks
                        // for this week.
                        skn = new List<int>();

                        // Four fixed pools. The order of each list decides which entry a given
                        // week gets, so inserting or removing an entry shifts the picks of all
                        // later weeks for that pool.
                        List<CharacterType> purples = new List<CharacterType>();
                        List<CharacterType> greens = new List<CharacterType>();
                        List<CharacterType> yellows = new List<CharacterType>();
                        List<CharacterType> oranges = new List<CharacterType>();


                        // The pool for PSKIN, the type that GiveMonkey adds to the player's
                        // basement.
                        oranges.Add(CharacterType.ResidentEye);
                        oranges.Add(CharacterType.Gorgle);
                        oranges.Add(CharacterType.Hotspot);
                        oranges.Add(CharacterType.Screws);
                        oranges.Add(CharacterType.BlueJellyfish);
                        oranges.Add(CharacterType.UltimateTerror);
                        oranges.Add(CharacterType.CandleBoxer);
                        oranges.Add(CharacterType.Yellulon);
                        oranges.Add(CharacterType.Greenie);
                        oranges.Add(CharacterType.JadeOak);
                        oranges.Add(CharacterType.Vulgarus);
                        oranges.Add(CharacterType.Doom);
                        oranges.Add(CharacterType.ElfSapling);
                        oranges.Add(CharacterType.Wormhole);
                        oranges.Add(CharacterType.Xenon);
                        oranges.Add(CharacterType.Mummy);
                        oranges.Add(CharacterType.Yamauba);
                        oranges.Add(CharacterType.OrangeOrge);
                        oranges.Add(CharacterType.GreenTerror);
                        oranges.Add(CharacterType.Opticrims);
                        oranges.Add(CharacterType.Radian);
                        oranges.Add(CharacterType.ToxicBlob);
                        oranges.Add(CharacterType.SpaceGoat);
                        oranges.Add(CharacterType.Soylent);
                        oranges.Add(CharacterType.Snail);
                        oranges.Add(CharacterType.Triclops);
                        oranges.Add(CharacterType.CrabBall);
                        oranges.Add(CharacterType.Unihorn);
                        oranges.Add(CharacterType.Clams);
                        oranges.Add(CharacterType.Voxel);
                        oranges.Add(CharacterType.IceSpike);
                        oranges.Add(CharacterType.Simmons);
                        oranges.Add(CharacterType.Sporora);
                        oranges.Add(CharacterType.PurplePig);
                        oranges.Add(CharacterType.OtakuHunter);
                        oranges.Add(CharacterType.PurpleRabbit);
                        oranges.Add(CharacterType.BlueCrab);
                        oranges.Add(CharacterType.YellowThing);
                        oranges.Add(CharacterType.GreenFairy);
                        oranges.Add(CharacterType.FrogVine);
                        oranges.Add(CharacterType.Slenticle);
                        oranges.Add(CharacterType.BlueManta);
                        oranges.Add(CharacterType.BocBoc);
                        oranges.Add(CharacterType.Nuon);
                        oranges.Add(CharacterType.Eagle);
                        oranges.Add(CharacterType.Eggburgenejal);
                        oranges.Add(CharacterType.Jubokko);
                        oranges.Add(CharacterType.StringBall);
                        oranges.Add(CharacterType.Devourer);
                        oranges.Add(CharacterType.Mao);
                        oranges.Add(CharacterType.Cosmo);
                        oranges.Add(CharacterType.Womper);
                        oranges.Add(CharacterType.Bushnell);
                        oranges.Add(CharacterType.Amazon);
                        oranges.Add(CharacterType.RedEye);
                        oranges.Add(CharacterType.Nuclien);
                        oranges.Add(CharacterType.PurpleMush);
                        oranges.Add(CharacterType.Rawr);
                        oranges.Add(CharacterType.PaintGhost);
                        oranges.Add(CharacterType.DemonBat);
                        oranges.Add(CharacterType.ThoughtBag);
                        oranges.Add(CharacterType.HorrorMutant);
                        oranges.Add(CharacterType.Sharpee);
                        oranges.Add(CharacterType.PinkOcto);
                        oranges.Add(CharacterType.Sunthorn);
                        oranges.Add(CharacterType.AmoebaCultist);
                        oranges.Add(CharacterType.PurpleBlob);
                        oranges.Add(CharacterType.Hankor);
                        oranges.Add(CharacterType.OrangeTriangle);
                        oranges.Add(CharacterType.PinkClam);
                        oranges.Add(CharacterType.BigBee);
                        oranges.Add(CharacterType.CzarMii);
                        oranges.Add(CharacterType.Crabby);
                        oranges.Add(CharacterType.SeaWave);
                        oranges.Add(CharacterType.Cactus);
                        oranges.Add(CharacterType.Walrus);
                        oranges.Add(CharacterType.Bullzor);
                        oranges.Add(CharacterType.RockTurtle);
                        oranges.Add(CharacterType.Paraplant);
                        oranges.Add(CharacterType.Kyary);
                        oranges.Add(CharacterType.DeathKiss);
                        oranges.Add(CharacterType.JellySlime);
                        oranges.Add(CharacterType.SeaBear);
                        oranges.Add(CharacterType.Pinky);
                        oranges.Add(CharacterType.Nintoid);
                        oranges.Add(CharacterType.Hybernocturn);
                        oranges.Add(CharacterType.WaterSpirit);
                        oranges.Add(CharacterType.RedBug);
                        oranges.Add(CharacterType.Lwo);
                        oranges.Add(CharacterType.RockEye);
                        oranges.Add(CharacterType.Magicod);
                        oranges.Add(CharacterType.BlueStarfish);
                        oranges.Add(CharacterType.RedPeach);
                        oranges.Add(CharacterType.Clawster);
                        oranges.Add(CharacterType.Bulbon);
                        oranges.Add(CharacterType.Basashi);
                        oranges.Add(CharacterType.WoodFairy);
                        oranges.Add(CharacterType.SkullDemon);
                        oranges.Add(CharacterType.Zinting);
                        oranges.Add(CharacterType.TinyYellowDemon);
                        oranges.Add(CharacterType.TigerBounce);
                        oranges.Add(CharacterType.OrangeHairball);
                        oranges.Add(CharacterType.Destruktor);
                        oranges.Add(CharacterType.Overseer);
                        oranges.Add(CharacterType.Cacodemon);
                        oranges.Add(CharacterType.RockBlock);
                        oranges.Add(CharacterType.Ricochet);
                        oranges.Add(CharacterType.Ligon);
                        oranges.Add(CharacterType.TriEye);
                        oranges.Add(CharacterType.Stumper);
                        oranges.Add(CharacterType.Octo);
                        oranges.Add(CharacterType.BlueDiamond);
                        oranges.Add(CharacterType.Oblong);
                        oranges.Add(CharacterType.PurpleDino);
                        oranges.Add(CharacterType.KinoHikigaeru);
                        oranges.Add(CharacterType.EarthBall);
                        oranges.Add(CharacterType.GreenEyeBall);
                        oranges.Add(CharacterType.Hoggly);


                        // The pool for skn[0]. It has nine entries, so its pick repeats every nine
                        // weeks.
                        purples.Add(CharacterType.Yamauba);
                        purples.Add(CharacterType.GreenTerror);
                        purples.Add(CharacterType.Cacodemon);
                        purples.Add(CharacterType.Nuon);
                        purples.Add(CharacterType.Triclops);
                        purples.Add(CharacterType.StringBall);
                        purples.Add(CharacterType.SoulBlob);
                        purples.Add(CharacterType.ResidentEye);
                        purples.Add(CharacterType.Destruktor);


                     


                       


                        // The pool for skn[1].
                        greens.Add(CharacterType.BlueDiamond);
                        greens.Add(CharacterType.ThoughtBag);
                        greens.Add(CharacterType.Cosmo);
                        greens.Add(CharacterType.Yellulon);
                        greens.Add(CharacterType.Doom);
                        greens.Add(CharacterType.BlueSpiky);
                        greens.Add(CharacterType.Soylent);
                        greens.Add(CharacterType.ElfSapling);
                        greens.Add(CharacterType.Gorgle);
                        greens.Add(CharacterType.Voxel);
                        greens.Add(CharacterType.Opticrims);
                        greens.Add(CharacterType.Sharpee);
                        greens.Add(CharacterType.TriEye);
                        greens.Add(CharacterType.OtakuHunter);
                        greens.Add(CharacterType.Ricochet);
                        greens.Add(CharacterType.EarthBall);
                        greens.Add(CharacterType.Screws);
                        greens.Add(CharacterType.Xenon);
                        greens.Add(CharacterType.TigerBounce);
                        greens.Add(CharacterType.Radian);
                        greens.Add(CharacterType.Mummy);                        
                        greens.Add(CharacterType.ToxicBlob);
                        greens.Add(CharacterType.Paraplant);
                        greens.Add(CharacterType.Greenie);
                        greens.Add(CharacterType.HorrorMutant);
                        greens.Add(CharacterType.Vulgarus);
                        greens.Add(CharacterType.OrangeHairball);
                        greens.Add(CharacterType.GreenEyeBall);
                        greens.Add(CharacterType.SpaceGoat);
                        greens.Add(CharacterType.Zinting);





                       
                        // The pool for skn[2]. A type can also appear in other pools, as
                        // TigerBounce is in both greens and yellows.
                        yellows.Add(CharacterType.Walrus);
                        yellows.Add(CharacterType.CrabBall);
                        yellows.Add(CharacterType.BocBoc);
                        yellows.Add(CharacterType.BigBee);
                        yellows.Add(CharacterType.UltimateTerror);
                        yellows.Add(CharacterType.Eggburgenejal);
                        yellows.Add(CharacterType.Jubokko);                        
                        yellows.Add(CharacterType.TigerBounce);
                        yellows.Add(CharacterType.WaterSpirit);
                        yellows.Add(CharacterType.Stumper);
                        yellows.Add(CharacterType.AmoebaCultist);
                        yellows.Add(CharacterType.PinkClam);
                        yellows.Add(CharacterType.DemonBat);
                        yellows.Add(CharacterType.RedEye);
                        yellows.Add(CharacterType.Mao);
                        yellows.Add(CharacterType.Liveevil);
                        yellows.Add(CharacterType.Amazon);
                        yellows.Add(CharacterType.PurpleMush);
                        yellows.Add(CharacterType.IceSpike);
                        yellows.Add(CharacterType.BlueManta);
                        yellows.Add(CharacterType.RedBug);
                        yellows.Add(CharacterType.RockBlock);
                        yellows.Add(CharacterType.Paraplant);
                        yellows.Add(CharacterType.Pinky);
                        yellows.Add(CharacterType.PurpleRabbit);
                        yellows.Add(CharacterType.Lwo);
                        yellows.Add(CharacterType.WoodFairy);
                        yellows.Add(CharacterType.Bullzor);
                        yellows.Add(CharacterType.Hotspot);
                        yellows.Add(CharacterType.KingSaga);
                        yellows.Add(CharacterType.Hankor);
                        yellows.Add(CharacterType.Trico);
                        yellows.Add(CharacterType.RockEye);                        
                        yellows.Add(CharacterType.PinkOcto);
                        yellows.Add(CharacterType.Nintoid);
                        yellows.Add(CharacterType.Clawster);
                        yellows.Add(CharacterType.Cactus);
                        yellows.Add(CharacterType.SkullDemon);
                        yellows.Add(CharacterType.Hoggly);
                        yellows.Add(CharacterType.Crabby);                       
                        yellows.Add(CharacterType.Youjinaka);
                        yellows.Add(CharacterType.YellowThing);
                        yellows.Add(CharacterType.GreenFairy);
                        yellows.Add(CharacterType.Eagle);
                        yellows.Add(CharacterType.JellySlime);
                        yellows.Add(CharacterType.Clams);
                        yellows.Add(CharacterType.Overseer);
                        yellows.Add(CharacterType.Wormhole);
                        yellows.Add(CharacterType.Magicod);
                        yellows.Add(CharacterType.Fairymon);
                        yellows.Add(CharacterType.Josephine);
                        yellows.Add(CharacterType.HeartBeater);
                        yellows.Add(CharacterType.Chomper);
                        yellows.Add(CharacterType.SeaBear);
                        yellows.Add(CharacterType.BlueStarfish);
                        yellows.Add(CharacterType.Octo);
                        yellows.Add(CharacterType.RedPeach);
                        yellows.Add(CharacterType.OrangeOrge);
                        yellows.Add(CharacterType.PurpleDino);
                        yellows.Add(CharacterType.PurpleBlob);
                        yellows.Add(CharacterType.Oblong);
                        yellows.Add(CharacterType.BlueJellyfish);
                        yellows.Add(CharacterType.Unihorn);
                        yellows.Add(CharacterType.FrogVine);
                        yellows.Add(CharacterType.FaceBlock);
                        yellows.Add(CharacterType.Simmons);
                        yellows.Add(CharacterType.Kyary);
                        yellows.Add(CharacterType.JadeOak);
                        yellows.Add(CharacterType.Bushnell);
                        yellows.Add(CharacterType.CandleBoxer);
                        yellows.Add(CharacterType.Basashi);
                        yellows.Add(CharacterType.Stitches);
                        yellows.Add(CharacterType.BuffaloWings);
                        yellows.Add(CharacterType.DeMimic);
                        yellows.Add(CharacterType.Womper);                        
                        yellows.Add(CharacterType.PurplePig);
                        yellows.Add(CharacterType.Slenticle);
                        yellows.Add(CharacterType.SodiumCloud);
                        yellows.Add(CharacterType.Vert);
                        yellows.Add(CharacterType.Puddle);
                        yellows.Add(CharacterType.GreenFurball);
                        yellows.Add(CharacterType.OrangeTriangle);
                        yellows.Add(CharacterType.Sunthorn);
                        yellows.Add(CharacterType.Cruelien);
                        yellows.Add(CharacterType.Kitsune);
                        yellows.Add(CharacterType.PinkSpider);
                        yellows.Add(CharacterType.PandaMon);
                        yellows.Add(CharacterType.Snail);
                        yellows.Add(CharacterType.PaintGhost);
                        yellows.Add(CharacterType.TinyYellowDemon);
                        yellows.Add(CharacterType.KinoHikigaeru);
                        yellows.Add(CharacterType.RockTurtle);
                        yellows.Add(CharacterType.Sporora);
                        yellows.Add(CharacterType.BlueCrab);
                        yellows.Add(CharacterType.Devourer);
                        yellows.Add(CharacterType.Nuclien);
                        yellows.Add(CharacterType.SeaWave);
                        yellows.Add(CharacterType.Rawr);
                        yellows.Add(CharacterType.Bulbon);
                        yellows.Add(CharacterType.Ligon);
                        yellows.Add(CharacterType.Hybernocturn);
                        yellows.Add(CharacterType.KiraKira);
                        yellows.Add(CharacterType.CzarMii);
                        yellows.Add(CharacterType.Zeke);                        
                        yellows.Add(CharacterType.TVMon);
                        yellows.Add(CharacterType.GreenEyeMonster);                        
                        yellows.Add(CharacterType.Rockzilla);
                        yellows.Add(CharacterType.MicroGigantor);                        
                        yellows.Add(CharacterType.Anguloid);
                        yellows.Add(CharacterType.OrangeRobo);
                        yellows.Add(CharacterType.DeathKiss);
                        yellows.Add(CharacterType.Eyewant);
                        yellows.Add(CharacterType.DeciderForFates);       
                        
                                               
                        // The index is the whole weeks since DateTime's zero point, modulo the
                        // pool size. Example: TotalDays 738000 gives 738000 / 7 = 105428 in
                        // integer division, and 105428 % 9 = 2, which picks Cacodemon. The next
                        // week gives 105429 % 9 = 3, which picks Nuon.
                        skn.Add((int)purples[(int)((long)rainbowunicorntimestamp.TotalDays / 7 % purples.Count)]);
                        skn.Add((int)greens[(int)((long)rainbowunicorntimestamp.TotalDays / 7 % greens.Count)]);
                        skn.Add((int)yellows[(int)((long)rainbowunicorntimestamp.TotalDays / 7 % yellows.Count)]);




                        // The same week number is used against the orange pool, so all four picks
                        // step forward together each week while each pool wraps at its own length.
                        PSKIN = (int)oranges[(int)((long)rainbowunicorntimestamp.TotalDays / 7 % oranges.Count)];






                    }
                }
                // Runs after all three branches. If no pick was made, as when the first two
                // branches refused the event, PSKIN becomes 0. From then on PSKIN alone no longer
                // makes the guard pass, and GiveMonkey will add CharacterType value 0.
                if (PSKIN == -1)
                {

                    PSKIN = 0;

                }
            }
        }





        /// <summary>
        /// Returns the time left in the current week as text. Once EndTime has passed, it returns a
        /// localized message and sets MustRefresh.
        /// </summary>
        public string GetTimeUntilEventEnds(out bool MustRefresh, Player player)
        {
            // Only a never-started event makes this method call CheckEvent. A week that has ended
            // is reported to the caller through MustRefresh instead.
            if (HasStartedAtLeastOneEvent == false)
            {

                CheckEvent(player);

            }




            MustRefresh = false;

            if (EndTime > DateTime.UtcNow)
            {
                // Example: EndTime at Sunday 00:00 and now Saturday 21:15:30 leaves 2:44:30, which
                // is passed for hh:mm:ss formatting.
                return TimeUtils.GetDifferenceInTimeAsString(EndTime, DateTime.UtcNow, "hh\\:mm\\:ss", true);
            }

            // Reached when EndTime is now or earlier. This includes DateTime.MinValue after
            // CheckEvent refused to start the first event.
            MustRefresh = true;
            return Localization.GetText(1264);

        }

        
    }
}
