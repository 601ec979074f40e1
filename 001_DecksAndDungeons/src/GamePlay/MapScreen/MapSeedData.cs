/*
 * Builds and queries the roguelike floor map, a grid of room cells for each floor, generated from
 * seeds made once per run. CreateDungeonSeeds must run first; it derives one seed per floor from
 * the run seed. CreateDungeon then unlocks random cells, marks a boss and an exit, joins every
 * room to an anchor cell along navigator paths, and places treasure, shop, link gate and other
 * special rooms. SetUpDirectionalOpenings then gives every room a style, seed, door flags,
 * reputation and threat. The finished grid goes into CurrentLayout, and the Get* methods read the
 * room at CurrentLocation. CreateNextFloor chains floors by starting the next one at the player's
 * current cell.
 */
using DecksAndDungeons.DungeonGen.Styles;
using DecksAndDungeons.DungeonGen.Styles.ByTower;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.PathFinding;
using GalvoVio;
using System;
using static DecksAndDungeons.GamePlay.MapScreen.RLayout.RoomAndExits;

namespace DecksAndDungeons.GamePlay.MapScreen
{
    /// <summary>
    /// Static state shared by the map screen and gameplay. Only one floor layout exists at a time,
    /// and every room query goes through CurrentLayout at CurrentLocation.
    /// </summary>
    class MapSeedData
    {
        /// <summary>
        /// Index of the floor being played. CreateDungeon sets it, and it also picks the entry of
        /// RandomSeedsPerFloor that seeds that floor's generator.
        /// </summary>
        internal static int CurrentFloor;
        /// <summary>
        /// One generator seed per floor, all drawn from the run seed, so the same run seed rebuilds
        /// identical floors. Five entries are made, and CreateDungeon indexes them by floor number.
        /// </summary>
        static int[] RandomSeedsPerFloor;
        /// <summary>
        /// Grid cell the player is on. Nearly every getter reads the room at this cell, so it must
        /// lie inside the current layout's bounds.
        /// </summary>
        internal static Vector2Int CurrentLocation;
        /// <summary>
        /// Layout of the current floor. Only GetIsBoss, GetTreasure and GetSelectedRoom check it
        /// for null; the other getters expect a floor to have been built first.
        /// </summary>
        internal static RogueMapLayout CurrentLayout;
        /// <summary>
        /// When set, GetTowerStyle(bool) returns a fixed style set instead of the room's own style.
        /// </summary>
        internal static bool IsTutorialWorld = false;
        /// <summary>
        /// Size of the last generated floor, stored by CreateNextFloor and CreateDungeon.
        /// </summary>
        static Vector2Int FloorSize;

        /// <summary>
        /// Starts a run: it resets the tutorial flag and the floor to the player's starting floor,
        /// then fills the per-floor seed table from a generator seeded with Seed. Equal seeds give
        /// equal tables, so the floors can be reproduced.
        /// </summary>
        internal static void CreateDungeonSeeds(int Seed, bool _IsTutorialWorld = false)
        {
            IsTutorialWorld = _IsTutorialWorld;
            CurrentFloor = PlayerDir.PlayerLiveStats.RogueStartFloor;
            Random rnd = new Random(Seed);
            RandomSeedsPerFloor = new int[5];
            for (int i = 0; i < RandomSeedsPerFloor.Length; i++)
            {
                // The upper bound is exclusive, so each floor seed falls in 0 to int.MaxValue − 1.
                RandomSeedsPerFloor[i] = rnd.Next(0, int.MaxValue);
            }
        }

        internal static bool GetIsDarkness()
        {
            return true;
        }
        /// <summary>
        /// Marks the challenge in the player's current room as claimed. Like the next two methods,
        /// it writes straight into the shared layout cell.
        /// </summary>
        internal static void ClaimedChallenge()
        {
            CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].ClaimedChallenge = true;
        }

        internal static void AcceptedChallenge()
        {
            CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].AcceptedChallenge = true;
        }
        internal static void RejectedChallenge()
        {
            CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].RejectedChallenge = true;
        }
        /// <summary>
        /// Passes a shop purchase to the room the player stands in, using the item index the caller
        /// supplies.
        /// </summary>
        internal static void ShopThingBuy(int Index)
        {
            CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].ShopThingBuy(Index);
        }
        /// <summary>
        /// Reports false when no layout exists yet, so it can be called before any floor is
        /// generated.
        /// </summary>
        internal static bool GetIsBoss()
        {
            if (CurrentLayout == null)
            {
                return false;
            }
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsBoss;
        }
        /// <summary>
        /// In the tutorial world every room uses style set 9 of tower 1. Otherwise the style comes
        /// from the selected dungeon's tower, at the StyleIndex that SetUpDirectionalOpenings or
        /// MakeRoomsLink gave the current room. The bool argument does not change the result.
        /// </summary>
        internal static StyleSet GetTowerStyle(bool GetStyle)
        {
            if (IsTutorialWorld)
            {
                return TowerStyles.towerstyles[1].stylesets[9];
            }
            else
            {
               
                return TowerStyles.towerstyles[(int)GameFlags.SelectedDungeon].stylesets[CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].StyleIndex];
            }
        }
        /// <summary>
        /// Returns the raw style index of the current room, not the style set it points to.
        /// </summary>
        internal static int GetTowerStyle()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].StyleIndex;
        }
        /// <summary>
        /// True only for an ordinary room that has not been beaten yet. Beaten rooms and treasure,
        /// challenge and shop rooms give no completion point.
        /// </summary>
        internal static bool GiveChallengeCompletePoint()
        {
            if(CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].HasBeenBeaten)
            {
                return false;
            }
            if (CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsTreasure)
            {
                return false;
            }
            if (CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsChallenge)
            {
                return false;
            }
            if (CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsShop)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Threat is set in SetUpDirectionalOpenings from the room's path distance to the floor's
        /// start point. The start cell itself has 0.
        /// </summary>
        internal static int GetThreat()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].Threat;
        }
        /// <summary>
        /// Like GetIsBoss, it is guarded against a missing layout and reports false in that case.
        /// </summary>
        internal static bool GetTreasure()
        {
            if(CurrentLayout == null)
            {
                return false;
            }
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsTreasure;
        }
        internal static bool GetChallenge()
        {   
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsChallenge;
        }
        internal static bool GetIsShop()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsShop;
        }
        internal static bool GetIsLinkGate()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsLinkGate;
        }
        internal static bool GetIsPrisonerChoice()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsPrisoner;
        }
        internal static bool GetIsDeadMansChoice()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsDeadMan;
        }
        internal static bool GetIsExit()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsExit;
        }
        internal static bool GetIsCustomRoom()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsCustomRoom;
        }
        /// <summary>
        /// For a giant mob room, the wave size is doubled and then raised to 5 or 6 if it is still
        /// under 5. For example, 2 enemies become 4, which is below 5, so the result is 5 + Next(0,
        /// 2), either 5 or 6. 3 enemies become 6 and stay 6. Other rooms leave the count unchanged.
        /// The method returns true in both cases.
        /// </summary>
        internal static bool CheckMobRoom(ref int EnemiessInWave)
        {
            if (CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].IsGiantMobRoom)
            {
                EnemiessInWave = EnemiessInWave * 2;
                if(EnemiessInWave < 5)
                {
                    EnemiessInWave = 5 + Game1.Rnd.Next(0, 2);
                }
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns the live room object rather than a copy, so changes the caller makes are saved
        /// in the layout. It returns null when there is no layout.
        /// </summary>
        internal static RoomAndExits GetSelectedRoom()
        {
            if(CurrentLayout != null)
            {
                return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y];
            }
            return null;
        }
        /// <summary>
        /// Reputation is Floor * 5 plus a bonus of 1 to 4 that grows with the distance from the
        /// start point. It is set in SetUpDirectionalOpenings.
        /// </summary>
        internal static int GetReputation()
        {
            return CurrentLayout.layout[CurrentLocation.X,CurrentLocation.Y].Reputation;
        }
        /// <summary>
        /// Overall progress: each floor is worth 0.20, and the current floor's finished-room
        /// fraction adds up to another 0.20. For example, on floor 2 with 5 of 10 rooms finished,
        /// the result is 0.40 + 0.5 * 0.20 = 0.50. This divides by GetTotalRooms, so a layout that
        /// reports zero rooms gives a non-finite value.
        /// </summary>
        internal static float GetProgress()
        {
            float value = CurrentFloor * 0.20f;
            float totalRooms = CurrentLayout.GetTotalRooms(false);
            float roomsFinished = CurrentLayout.GetFinishedRooms();
            roomsFinished = roomsFinished / totalRooms;
            roomsFinished = roomsFinished * 0.20f;
            value = value + roomsFinished;
            return value;
        }
        static int TestStyle = -1;

        /// <summary>
        /// Per-room seed drawn from the floor generator when openings are set up, for use when the
        /// room's content is built.
        /// </summary>
        internal static int GetSeedValue()
        {
            return CurrentLayout.layout[CurrentLocation.X, CurrentLocation.Y].Seed;
        }
        /// <summary>
        /// Returns the grid size for a floor and can also place the player at that floor's spawn
        /// cell. Floor 0 is 5×4, floor 1 is 6×5, and every later floor is 7×6. Each spawn cell lies
        /// on the last row (Y = height − 1), near the middle column.
        /// </summary>
        internal static Vector2Int GetFloorSize(int StartingFloor, bool SetStartingLoc = false)
        {
            if (StartingFloor == 0)
            {
                if (SetStartingLoc)
                {
                    CurrentLocation = new Vector2Int(2, 3); /*spawn location of player*/ 
                }

                return new Vector2Int(5, 4);
            }
            else if (StartingFloor == 1)
            {
                if (SetStartingLoc)
                {
                    CurrentLocation = new Vector2Int(3, 4);   /*spawn location of player*/ 
                }
                return new Vector2Int(6, 5);
            }
            else
            {
                if (SetStartingLoc)
                {
                    CurrentLocation = new Vector2Int(3 , 5);   /*spawn location of player*/ 
                }
                return new Vector2Int(7, 6);
            }
        }
        /// <summary>
        /// Builds the floor after the current one, starting at the cell the player is on. Sizes
        /// only grow or stay at 7×6, so the old location stays inside the new grid. CreateDungeon
        /// increases CurrentFloor before StartedNewRogueFloor receives it, so the stats record the
        /// new floor number.
        /// </summary>
        internal static void CreateNextFloor(Player player)
        {
            // SetStartingLoc is left false here, so CurrentLocation is kept and becomes the new
            // floor's start point.
            FloorSize = GetFloorSize(CurrentFloor + 1);
            CreateDungeon(CurrentFloor + 1, new Vector2Int(FloorSize),CurrentLocation);
            player.stats.dungeonProgress.StartedNewRogueFloor(CurrentFloor);
        }
        /// <summary>
        /// Generates a whole floor and stores it in CurrentLayout. The tutorial path builds a fixed
        /// hand-placed route. Every other floor is built from RandomSeedsPerFloor[Floor], which
        /// must exist, so CreateDungeonSeeds has to run first. The order of steps matters: cells
        /// are unlocked, linked, given special roles, topped up, and only then given styles and
        /// doors. That last step is what gives rooms added by the earlier steps their style, seed,
        /// doors and threat.
        /// </summary>
        internal static void CreateDungeon(int Floor, Vector2Int Size, Vector2Int StartPointFromPreviousFloor, bool IsTutorial = false, ForcedLayout ForcedLayout = ForcedLayout.None)
        {
            FloorSize = new Vector2Int(Size);
            var layout = new RogueMapLayout(Size, StartPointFromPreviousFloor);
            CurrentFloor = Floor;


            // The tutorial cells need a grid at least 3 wide and 7 tall, because the highest
            // indices used are X 2 and Y 6. The route climbs from [1,6] to the exit at [2,0].
            if(IsTutorial)
            {
                layout.layout[1, 6].IsRoom = true;
                layout.layout[1, 5].IsRoom = true;

                layout.layout[2, 5].IsRoom = true;
                layout.layout[2, 4].IsRoom = true;
                layout.layout[2, 3].IsRoom = true;

                layout.layout[1, 3].IsRoom = true;


                layout.layout[0, 3].IsRoom = true;
                layout.layout[0, 2].IsRoom = true;
                layout.layout[0, 1].IsRoom = true;

                layout.layout[1, 1].IsRoom = true;
                layout.layout[2, 1].IsRoom = true;


                layout.layout[2, 0].IsRoom = true;
                layout.layout[2, 0].IsExit = true;
                // A fixed seed of 10 makes tutorial room seeds the same every time. The style
                // range 0 to 1 gives every tutorial room StyleIndex 0.
                MakeRoomsLink(layout, new Random(10), 0, 1);
                CurrentLayout = layout;
                return;
            }


            // The number of cells to unlock is 20% to 40% of the grid, with the upper bound
            // exclusive. A 5×4 floor has size 20, so it unlocks Next(4, 8), which is 4 to 7. A 7×6
            // floor has size 42, giving Next(8, 16).
            int size = Size.X * Size.Y;
            Random RogueRandom = new Random(RandomSeedsPerFloor[Floor]);

            int unblockrooms = RogueRandom.Next((int)(size * 0.20f), (int)(size * 0.40f));
            

            if(ForcedLayout == ForcedLayout.Tower1_FirstFloor)
            {
                unblockrooms = 3;
            }

            // Stops the unlock count from equalling the number of cells in the grid.
            if(unblockrooms == size)
            {
                unblockrooms--;
            }

            // pathset tracks which cells are walkable rooms; it starts fully blocked except for
            // the start cell. unblockedpathset is never blocked in this method, so paths planned
            // on it can cross any cell.
            PathSet pathset = new PathSet();
            PathSet unblockedpathset = new PathSet();
            pathset.CreateGrid(Size.X, Size.Y);
            unblockedpathset.CreateGrid(Size.X, Size.Y);
            pathset.BlockAllTiles();
            pathset.UnblockTile(StartPointFromPreviousFloor);

            bool bossRoomHere = false;
            bool exitedtDone = false;


           

            // The first cell that is unlocked successfully becomes the boss room and the second
            // becomes the exit. Attempts that return no location still use up one of the unlock
            // count.
            for (; unblockrooms > 0; unblockrooms--)
            {
                layout.UnlockRandomRoom(RogueRandom, out Vector2Int unlockedLocation, !bossRoomHere, StartPointFromPreviousFloor);
                if (unlockedLocation != null)
                {
                    pathset.UnblockTile(unlockedLocation);
                    if (!bossRoomHere)
                    {
                        layout.layout[unlockedLocation.X, unlockedLocation.Y].IsBoss = true;
                        bossRoomHere = true;
                    }
                    else if (!exitedtDone)
                    {
                        layout.layout[unlockedLocation.X, unlockedLocation.Y].IsExit = true;
                        exitedtDone = true;
                    }
                }
            }
            
            // Builds the style tables on first use, before the selected tower's style count is
            // read.
            if(TowerStyles.towerstyles == null)
            {
                TowerStyles.CreateDungeonStyles();
            }
            int totalStyles = TowerStyles.towerstyles[(int)GameFlags.SelectedDungeon].stylesets.Count;

            int StartStyle = 0;
            int EndStyle = totalStyles;
            if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
            {
                StartStyle = 0;
                EndStyle = 0;
            }

            // Towers with 16 or 11 style sets are split into bands by floor, so deeper floors draw
            // later styles. The end value is exclusive: with 16 styles, floor 2 uses Next(6, 9),
            // which picks 6, 7 or 8. Floors outside 0 to 5 keep the range set above.
            if (totalStyles == 16)
            {
                switch (Floor)
                {
                    case 0:
                        StartStyle = 0;
                        EndStyle = 3;
                        break;
                    case 1:
                        StartStyle = 3;
                        EndStyle = 6;
                        break;
                    case 2:
                        StartStyle = 6;
                        EndStyle = 9;
                        break;
                    case 3:

                        StartStyle = 9;
                        EndStyle = 12;
                        break;
                    case 4:

                        StartStyle = 11;
                        EndStyle = 14;
                        break;
                    case 5:

                        StartStyle = 14;
                        EndStyle = 16;
                        break;
                    default:
                        break;
                }
            }            
            else if(totalStyles == 11)
            {
                switch (Floor)
                {
                    case 0:
                        StartStyle = 0;
                        EndStyle = 3;
                        break;
                    case 1:
                        StartStyle = 3;
                        EndStyle = 5;
                        break;
                    case 2:
                        StartStyle = 5;
                        EndStyle = 7;
                        break;
                    case 3:

                        StartStyle = 7;
                        EndStyle = 9;
                        break;
                    case 4:

                        StartStyle = 8;
                        EndStyle = 10;
                        break;
                    case 5:

                        StartStyle = 9;
                        EndStyle = 11;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Any tower whose style list has neither 16 nor 11 sets stops generation here, so
                // every tower's style list must have one of those two sizes.
                throw new Exception("NOPE");
            }
            // The anchor that all rooms are joined to is the start point one time in three.
            // Otherwise it is a random cell, which is then made a room.
            Vector2Int location = new Vector2Int(StartPointFromPreviousFloor);
            if(RogueRandom.Next(0,3) != 0)
            {
                location = new Vector2Int(RogueRandom.Next(0, Size.X), RogueRandom.Next(0, Size.Y));
            }
            PathNavigator navigator = new PathNavigator(location, 1f, false, DecksAndDungeons.PathFinding.NavigationTypeEnum.TileCenter);
            layout.layout[location.X, location.Y].IsRoom = true;

            // Scans every room cell. When the navigator reports that a cell cannot be reached from
            // the anchor over pathset, a route is planned over the fully open grid instead. Every
            // cell on that route becomes a room and is unblocked in pathset, so later checks treat
            // it as open, and every room ends up joined to the anchor.
            for(int foundx = 0; foundx < layout.layout.GetLength(0); foundx++)
            {
                for(int foundy = 0; foundy < layout.layout.GetLength(1); foundy++)
                {
                    if(layout.layout[foundx, foundy].IsRoom)
                    {
                        if (navigator.Check_CanWalkHere(new Vector2Int(foundx, foundy), pathset, location) == false)
                        {
                            // The navigator is shared between all routes, so it is reset and moved
                            // back to the anchor before each one is planned.
                            navigator.ForceResetPath();
                            navigator.CurrentTile = new Vector2Int(location);
                            navigator.TryToGoHere(new Vector2Int(foundx, foundy), unblockedpathset, false, false, location);
                            var path = navigator.GetCurrentPath();

                            for(int addpath = 0; addpath < path.Count; addpath++)
                            {
                                pathset.UnblockTile(path[addpath].Location);
                                layout.layout[path[addpath].Location.X, path[addpath].Location.Y].IsRoom = true;
                            }

                            
                        }
                    }
                }
            }

            //add treasure rooms
            int totalTreasures = GetTotalTreasureRooms();
            // The loop repeats until enough rooms are returned, so it depends on GetRandomRoom
            // eventually finding a room.
            while(totalTreasures > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if(room != null)
                {
                    room.IsTreasure = true;
                    totalTreasures--;
                }
            }


            //1) get total challenges
            int TotalChallengeRooms = GetTotalChallenges();

            // When no existing room is available, a new cell is unlocked. It is used only if it
            // has no treasure, exit or boss flag and the start-point check passes. A failed unlock
            // still lowers the count, so the loop ends when the grid has no cells left.
            while (TotalChallengeRooms > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    room.IsChallenge = true;
                    TotalChallengeRooms--;
                }
                else if(room == null)
                {
                    room = layout.FindAndUnlockNewRandomRoom(RogueRandom, out Vector2Int newLocation);

                    if (room != null && room.IsTreasure == false && room.IsExit == false && room.IsBoss == false && location2.CompareMatches(StartPointFromPreviousFloor) == false)
                    {
                        pathset.UnblockTile(newLocation);
                        room.IsChallenge = true;
                        TotalChallengeRooms--;
                    }
                    else if(room == null)
                    {
                        TotalChallengeRooms--;
                    }
                }
            }

            
            //2) get total shops
            int TotalShops = GetTotalSHopsOnThisFloor();
            // Shops and link gates use only existing rooms and retry until one is returned. There
            // is no fallback that unlocks a new cell.
            while (TotalShops > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    room.IsShop = true;
                    TotalShops--;
                }
            }

            //3) get total link gates
            int TotalLinkGates = GetLinkGatesOnThisFloor();
            while (TotalLinkGates > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    room.IsLinkGate = true;
                    TotalLinkGates--;
                }
            }

            //4) get total dead man choices
            int TotalDeadManChoices = GetDeadMansChoiceOnThisFloor();

            // Dead-man, prisoner, custom and giant mob rooms follow the same pattern. They try an
            // existing room first, then unlock a new cell and unblock it in pathset. If no cell
            // can be found they give up one placement, which keeps each loop finite.
            while (TotalDeadManChoices > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    room.IsDeadMan = true;
                    TotalDeadManChoices--;
                }
                else if(room == null)
                {
                    room = layout.FindAndUnlockNewRandomRoom(RogueRandom, out location2);
                    if(room != null)
                    {
                        pathset.UnblockTile(location2);
                        room.IsDeadMan = true;
                        TotalDeadManChoices--;
                    }
                    else if(room == null)
                    {
                        TotalDeadManChoices--; //could not find any new locations
                    }
                }

            }



            //4) get total prisoners
            int TotalPrisoners = GetPrisonersOnThisFloor();
            while (TotalPrisoners > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    room.IsPrisoner = true;
                    TotalPrisoners--;
                }
                else if(room == null)
                {
                    room = layout.FindAndUnlockNewRandomRoom(RogueRandom, out location2);
                    if (room != null)
                    {
                        pathset.UnblockTile(location2);
                        room.IsPrisoner = true;
                        TotalPrisoners--;
                    }
                    else if (room == null)
                    {
                        TotalPrisoners--; //could not find any new locations
                    }
                }

            }

            //5) get Total Forced Custom Rooms
            int TotalForcedCustomRooms = GetForcedCustomRoomsOnThisFloor();
            while (TotalForcedCustomRooms > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    // SetAsCustomRoom is used here instead of a plain flag, so the room object
                    // sets up its own custom state.
                    room.SetAsCustomRoom();
                    TotalForcedCustomRooms--;
                }
                else if (room == null)
                {
                    room = layout.FindAndUnlockNewRandomRoom(RogueRandom, out location2);
                    if (room != null)
                    {
                        pathset.UnblockTile(location2);
                        room.SetAsCustomRoom();
                        TotalForcedCustomRooms--;
                    }
                    else if (room == null)
                    {
                        TotalForcedCustomRooms--; //could not find any new locations
                    }
                }

            }

            //6) get Total Forced Giant Mob Rooms


            int TotalForcedGiantMobRooms = GetForcedGiantRoomsOnThisFloor();
            while (TotalForcedGiantMobRooms > 0)
            {
                var room = layout.GetRandomRoom(RogueRandom, out Vector2Int location2, true, StartPointFromPreviousFloor);
                if (room != null)
                {
                    room.IsGiantMobRoom = true;
                    TotalForcedGiantMobRooms--;
                }
                else if (room == null)
                {
                    room = layout.FindAndUnlockNewRandomRoom(RogueRandom, out location2);
                    if (room != null)
                    {
                        pathset.UnblockTile(location2);
                        room.IsGiantMobRoom = true;
                        TotalForcedGiantMobRooms--;
                    }
                    else if (room == null)
                    {
                        TotalForcedGiantMobRooms--; //could not find any new locations
                    }
                }
            }

            // Floors after the first are given at least 6 rooms. For example, if only 4 exist, two
            // more unlocks are tried. Each try counts even when it fails, so the top-up never
            // loops forever.
            if (CurrentFloor > 0)
            {
                var minRooms = layout.GetTotalRooms(true);
                if(minRooms < 6)
                {
                    minRooms = 6 - minRooms;
                    while (minRooms > 0)
                    {
                        RoomAndExits room = layout.FindAndUnlockNewRandomRoom(RogueRandom, out Vector2Int location2);
                        minRooms--;
                        if(room != null)
                        {
                            room.IsRoom = true;
                            pathset.UnblockTile(location2);
                        }
                    }
                }
            }
           


            // Runs last so that rooms added by every earlier step also get a style, seed, doors,
            // reputation and threat.
            SetUpDirectionalOpenings(layout, RogueRandom, StartStyle, EndStyle, Floor, StartPointFromPreviousFloor, navigator, unblockedpathset);


           

            // The walkable pathset is stored with the layout, and only then is the layout
            // published as CurrentLayout.
            layout.pathset = pathset;
            CurrentLayout = layout;
        }

        /// <summary>
        /// For every room cell, this draws a style in [StartStyle, EndStyle) and a seed, then opens
        /// each side whose neighbour is also a room. X grows to the right and Y grows downward, so
        /// j − 1 is the top. Each cell sets its own flags, so a pair of neighbouring rooms both
        /// open their shared side. It then gives each room Floor * 5 reputation and a threat based
        /// on its distance from the start point.
        /// </summary>
        private static void SetUpDirectionalOpenings(RogueMapLayout _CurrentLayout, Random RogueRandom, int StartStyle, int EndStyle, int Floor, Vector2Int StartPointFromPreviousFloor, PathNavigator navigator, PathSet Unblockedpathset)
        {
            for (int i = 0; i < _CurrentLayout.layout.GetLength(0); i++)
            {
                for (int j = 0; j < _CurrentLayout.layout.GetLength(1); j++)
                {
                    if (_CurrentLayout.layout[i, j].IsRoom)
                    {
                        // Draws come from the floor generator in scan order, so the same seed and
                        // layout give the same styles and seeds.
                        _CurrentLayout.layout[i, j].StyleIndex = RogueRandom.Next(StartStyle, EndStyle);
                        _CurrentLayout.layout[i, j].Seed = RogueRandom.Next(0, int.MaxValue);
                        //left
                        if (i > 0)
                        {
                            if (_CurrentLayout.layout[i - 1, j].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].LeftOpen = true;
                            }
                        }
                        if (j > 0)
                        {
                            if (_CurrentLayout.layout[i, j - 1].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].TopOpen = true;
                            }
                        }

                        if (i < _CurrentLayout.layout.GetLength(0) - 1)
                        {
                            if (_CurrentLayout.layout[i + 1, j].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].RightOpen = true;
                            }
                        }
                        if (j < _CurrentLayout.layout.GetLength(1) - 1)
                        {
                            if (_CurrentLayout.layout[i, j + 1].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].DownOpen = true;
                            }
                        }
                        //Set Reputation and Threat

                        _CurrentLayout.layout[i, j].Reputation = Floor * 5;

                        // The start cell gets threat 0 and keeps the base reputation of Floor * 5
                        // with no distance bonus.
                        if (StartPointFromPreviousFloor.X == i && StartPointFromPreviousFloor.Y == j)
                        {
                            _CurrentLayout.layout[i, j].Threat = 0;
                            continue;
                        }
                        // The distance is measured on the fully open grid, so it does not depend
                        // on which cells are rooms.
                        navigator.ForceResetPath();
                        navigator.CurrentTile = new Vector2Int(StartPointFromPreviousFloor);
                        navigator.TryToGoHere(new Vector2Int(i, j), Unblockedpathset, false, false, StartPointFromPreviousFloor);
                        var path = navigator.GetCurrentPath();
                        if(path == null)
                        {
                            // Generation stops if the navigator returns no path at all.
                            throw new Exception("NOPE");
                        }
                        // Nearer rooms get less threat and a smaller reputation bonus. For
                        // example, a floor 2 room with a path count of 5 gets reputation 10 + 3 =
                        // 13 and threat Next(2, 5), which is 2 to 4. A count of 1 gives threat 0
                        // or 1. Counts above 8 give threat 3 to 9.
                        if (path.Count <= 1)
                        {
                            _CurrentLayout.layout[i, j].Reputation += 1;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(0, 2);
                        }
                        else if(path.Count <= 3)
                        {
                            _CurrentLayout.layout[i, j].Reputation += 1;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(0, 3);
                        }
                        else if(path.Count <= 4)
                        {
                            //easy
                            _CurrentLayout.layout[i, j].Reputation += 2;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(1, 3);
                        }
                        else if(path.Count <= 5)
                        {
                            //easy / medium
                            _CurrentLayout.layout[i, j].Reputation += 3;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(2, 5);
                        }
                        else if(path.Count <= 6)
                        {
                            //medium
                            _CurrentLayout.layout[i, j].Reputation += 4;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(3, 6);
                        }
                        else if(path.Count <= 7)
                        {
                            //medium
                            _CurrentLayout.layout[i, j].Reputation += 4;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(3, 7);
                        }
                        else if(path.Count <= 8)
                        {
                            //medium hard
                            _CurrentLayout.layout[i, j].Reputation += 4;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(3, 8);
                        }
                        else
                        {
                            //hard
                            _CurrentLayout.layout[i, j].Reputation += 4;
                            _CurrentLayout.layout[i, j].Threat = RogueRandom.Next(3, 10);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// One treasure room per floor, except none on the first floor of the intro dungeon.
        /// </summary>
        internal static int GetTotalTreasureRooms()
        {
            //only 1 treasure room
            if(GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame && CurrentFloor == 0)
            {
                //no treasure room
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Returns 0, so the challenge placement loop in CreateDungeon does not run.
        /// </summary>
        internal static int GetTotalChallenges()
        {
            return 0;
        }

        /// <summary>
        /// Both branches return 1, so every dungeon and floor gets one shop.
        /// </summary>
        internal static int GetTotalSHopsOnThisFloor()
        {
            if(GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
            {
                if(CurrentFloor == 0)
                {
                    return 1;                    
                }
            }

            return 1;
        }

        private static int GetLinkGatesOnThisFloor()
        {
            return 1;
        }

        /// <summary>
        /// One dead-man room per floor, except none on the intro dungeon's first floor.
        /// GetPrisonersOnThisFloor follows the same rule.
        /// </summary>
        private static int GetDeadMansChoiceOnThisFloor()
        {
            if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
            {
                if (CurrentFloor == 0)
                {
                    return 0;
                }
            }
            return 1;
        }
        /// <summary>
        /// The intro dungeon's first floor forces one custom room; every other floor forces two.
        /// </summary>
        private static int GetForcedCustomRoomsOnThisFloor()
        {
            if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
            {
                if (CurrentFloor == 0)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 2;
            }
        }
        private static int GetForcedGiantRoomsOnThisFloor()
        {
            return 1;
        }

        private static int GetPrisonersOnThisFloor()
        {
            if (GameFlags.SelectedDungeon == DungeonName.IntroToOldMan_ExitGame)
            {
                if (CurrentFloor == 0)
                {
                    return 0;
                }
            }
            return 1;
        }
        /// <summary>
        /// Used by the tutorial layout: it gives each room a style, a seed and doors toward
        /// neighbouring rooms, like SetUpDirectionalOpenings. It sets no reputation or threat, so
        /// tutorial rooms keep their default values for both.
        /// </summary>
        private static void MakeRoomsLink(RogueMapLayout _CurrentLayout, Random RogueRandom, int StartStyle, int EndStyle)
        {
            for (int i = 0; i < _CurrentLayout.layout.GetLength(0); i++)
            {
                for (int j = 0; j < _CurrentLayout.layout.GetLength(1); j++)
                {
                    if (_CurrentLayout.layout[i, j].IsRoom)
                    {
                        _CurrentLayout.layout[i, j].StyleIndex = RogueRandom.Next(StartStyle, EndStyle);
                        _CurrentLayout.layout[i, j].Seed = RogueRandom.Next(0, int.MaxValue);
                        //left
                        if (i > 0)
                        {
                            if (_CurrentLayout.layout[i - 1, j].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].LeftOpen = true;
                            }
                        }
                        if (j > 0)
                        {
                            if (_CurrentLayout.layout[i, j - 1].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].TopOpen = true;
                            }
                        }

                        if (i < _CurrentLayout.layout.GetLength(0) - 1)
                        {
                            if (_CurrentLayout.layout[i + 1, j].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].RightOpen = true;
                            }
                        }
                        if (j < _CurrentLayout.layout.GetLength(1) - 1)
                        {
                            if (_CurrentLayout.layout[i, j + 1].IsRoom == true)
                            {
                                _CurrentLayout.layout[i, j].DownOpen = true;
                            }
                        }
                    }
                }
            }
        }

    }
}
