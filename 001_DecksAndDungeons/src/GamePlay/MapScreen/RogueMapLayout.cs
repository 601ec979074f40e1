/*
 * Keeps a two-dimensional grid of room cells for one dungeon floor, indexed [X, Y], and grows it
 * and tracks progress on it. The constructor fills every cell with a non-room and makes the start
 * cell an unlocked room. The unlock and find methods then turn further cells into rooms, either at
 * random or next to an existing room. When a room is beaten, CheckNewOpenings marks it and unlocks
 * those of its four orthogonal neighbours that are rooms, and a beaten boss sets the key flags.
 * The counting methods scan the whole grid on each call, and the random pickers draw from a Random
 * the caller supplies, so results follow its seed.
 */
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.PathFinding;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.GamePlay.MapScreen
{
    internal class RogueMapLayout
    {
        /// <summary>
        /// X runs from 0 to Size.X - 1 and Y from 0 to Size.Y - 1. The constructor fills every cell
        /// with an object, so lookups never find null.
        /// </summary>
        public RoomAndExits[,] layout;
        public GalvoVio.Vector2Int StartLocation;
        public PathSet pathset;
        public GalvoVio.Vector2Int Size;

        /// <summary>
        /// Both flags are set together when a boss room is beaten, and this class never clears
        /// them.
        /// </summary>
        public bool HasKey;
        public bool KeyIsNew;

        public RogueMapLayout(GalvoVio.Vector2Int _Size, GalvoVio.Vector2Int _StartLocation)
        {
            Size = new GalvoVio.Vector2Int(_Size);
            StartLocation = new GalvoVio.Vector2Int(_StartLocation);

            layout = new RoomAndExits[Size.X, Size.Y];

            for (int X = 0; X < Size.X; X++)
            {
                for (int Y = 0; Y < Size.Y; Y++)
                {
                    layout[X, Y] = new RoomAndExits();
                }
            }
            // The start cell is the only room at first and is unlocked so the player can enter it.
            // The start location must lie inside Size, otherwise the indexing throws
            // IndexOutOfRangeException.
            layout[_StartLocation.X, _StartLocation.Y].IsRoom = true;
            layout[_StartLocation.X, _StartLocation.Y].IsUnlocked = true;
        }

        /// <summary>
        /// Counts cells that are rooms and not yet beaten. For example, 5 rooms with 2 beaten gives
        /// 3.
        /// </summary>
        public int GetUnfinishedRooms()
        {
            int count = 0;
            for (int X = 0; X < Size.X; X++)
            {
                for (int Y = 0; Y < Size.Y; Y++)
                {
                    if (!layout[X, Y].HasBeenBeaten && layout[X, Y].IsRoom)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// With OnlyGetRoomsOfNoType set, only rooms with none of the special type flags are
        /// counted. For example, 6 rooms that include one boss and one shop give 6 normally and 4
        /// with the flag.
        /// </summary>
        public int GetTotalRooms(bool OnlyGetRoomsOfNoType = false)
        {
            int count = 0;
            for (int X = 0; X < Size.X; X++)
            {
                for (int Y = 0; Y < Size.Y; Y++)
                {
                    if (layout[X, Y].IsRoom)
                    {
                        if (OnlyGetRoomsOfNoType)
                        {
                            if (layout[X, Y].IsNoType())
                            {
                                count++;
                            }
                        }
                        else
                        {
                            count++;
                        }                        
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Counts beaten cells without checking IsRoom.
        /// </summary>
        public int GetFinishedRooms()
        {
            int count = 0;
            for (int X = 0; X < Size.X; X++)
            {
                for (int Y = 0; Y < Size.Y; Y++)
                {
                    if (layout[X, Y].HasBeenBeaten)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// The location must lie inside the grid. It is marked beaten before its neighbours are
        /// looked at.
        /// </summary>
        public void CheckNewOpenings(GalvoVio.Vector2Int LocationJustBeaten)
        {
            layout[LocationJustBeaten.X, LocationJustBeaten.Y].HasBeenBeaten = true;

            // Beating a boss room grants the key, and KeyIsNew is raised together with HasKey.
            if (layout[LocationJustBeaten.X, LocationJustBeaten.Y].IsBoss)
            {
                HasKey = true;
                KeyIsNew = true;
            }

            // Each neighbour check first guards the grid edge, so a room in column 0 skips its
            // left neighbour instead of indexing -1. Only neighbours that are already rooms get
            // unlocked, and empty cells stay non-rooms.
            if (LocationJustBeaten.X > 0)
            {//left
                if (layout[LocationJustBeaten.X - 1, LocationJustBeaten.Y].IsRoom)
                {
                    layout[LocationJustBeaten.X - 1, LocationJustBeaten.Y].IsUnlocked = true;
                }
            }
            if (LocationJustBeaten.Y > 0)
            {//down
                if (layout[LocationJustBeaten.X, LocationJustBeaten.Y - 1].IsRoom)
                {
                    layout[LocationJustBeaten.X, LocationJustBeaten.Y - 1].IsUnlocked = true;
                }
            }
            if (LocationJustBeaten.X < layout.GetLength(0) - 1)
            {//right
                if (layout[LocationJustBeaten.X + 1, LocationJustBeaten.Y].IsRoom)
                {
                    layout[LocationJustBeaten.X + 1, LocationJustBeaten.Y].IsUnlocked = true;
                }
            }
            if (LocationJustBeaten.Y < layout.GetLength(1) - 1)
            {//up
                if (layout[LocationJustBeaten.X, LocationJustBeaten.Y + 1].IsRoom)
                {
                    layout[LocationJustBeaten.X, LocationJustBeaten.Y + 1].IsUnlocked = true;
                }
            }
        }

        /// <summary>
        /// Turns a non-room cell into a room and reports its coordinate through LocationFound. It
        /// does not set IsUnlocked, so the new room opens only when a neighbour is beaten. Draws
        /// that land on existing rooms are simply repeated.
        /// </summary>
        public void UnlockRandomRoom(Random RogueRandom, out GalvoVio.Vector2Int LocationFound, bool ForceFurtherAway = false, GalvoVio.Vector2Int StartPoint = null)
        {
            LocationFound = null;
            bool Found = false;
            int tries = 0;

            while (!Found)
            {
                int ranX = RogueRandom.Next(0, layout.GetLength(0));
                int ranY = RogueRandom.Next(0, layout.GetLength(1));

                if (!layout[ranX, ranY].IsRoom)
                {
                    // With ForceFurtherAway set, the first 30 empty cells drawn are accepted only
                    // if they lie more than 3 cells from StartLocation on either axis. For
                    // example, with the start at (5,5), (9,5) is accepted but (8,7) is rejected.
                    // Draws that hit existing rooms do not count towards the 30.
                    if (ForceFurtherAway)
                    {
                        if (tries < 30)
                        {
                            tries++;
                            int difx = Math.Abs(ranX - StartLocation.X);
                            int Dify = Math.Abs(ranY - StartLocation.Y);
                            if (difx > 3 || Dify > 3)
                            {
                                LocationFound = new GalvoVio.Vector2Int(ranX, ranY);
                                layout[ranX, ranY].IsRoom = true;
                                Found = true;
                                return;
                            }
                        }
                        else
                        {
                            // After 30 rejections the method falls back to a column scan on the
                            // side away from the start, going from Y = 0 upward. halfX holds the
                            // full width and is halved in the comparison. With a width of 10 and a
                            // start X of 5, 5 >= 5 holds, so columns 0 and 1 are scanned. With a
                            // start X of 2, only column 9 is scanned.
                            int halfX = layout.GetLength(0);
                            if (StartLocation.X >= halfX / 2)
                            {
                                for (int x = 0; x < 2; x++)
                                {
                                    for (int Y = 0; Y < layout.GetLength(1); Y++)
                                    {
                                        if (!layout[x, Y].IsRoom)
                                        {
                                            LocationFound = new GalvoVio.Vector2Int(x, Y);
                                            layout[x, Y].IsRoom = true;
                                            Found = true;
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int x = layout.GetLength(0) - 1; x > layout.GetLength(0) - 2; x--)
                                {
                                    for (int Y = 0; Y < layout.GetLength(1); Y++)
                                    {
                                        if (!layout[x, Y].IsRoom)
                                        {
                                            LocationFound = new GalvoVio.Vector2Int(x, Y);
                                            layout[x, Y].IsRoom = true;
                                            Found = true;
                                            return;
                                        }
                                    }
                                }
                            }
                            // If those columns are full, the distance rule is dropped and the loop
                            // continues with plain random draws, so any empty cell is then
                            // accepted.
                            ForceFurtherAway = false;
                        }
                    }
                    else
                    {
                        // Without the distance rule, the first empty cell drawn becomes the room.
                        LocationFound = new GalvoVio.Vector2Int(ranX, ranY);
                        layout[ranX, ranY].IsRoom = true;
                        Found = true;
                        return;
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns an existing room picked at random, optionally limited to rooms with no special
        /// type and to any cell other than NotThis. The chosen cell is not changed.
        /// </summary>
        public RoomAndExits GetRandomRoom(Random RogueRandom, out GalvoVio.Vector2Int LocationFound, bool RoomIsNoType = false, GalvoVio.Vector2Int NotThis = null)
        {
            LocationFound = null;
            bool Found = false;
            int tries = 0;
            while (!Found)
            {
                int ranX = RogueRandom.Next(0, layout.GetLength(0));
                int ranY = RogueRandom.Next(0, layout.GetLength(1));

                if(NotThis==null|| NotThis.X!=ranX || NotThis.Y != ranY)
                {
                    if (layout[ranX, ranY].IsRoom)
                    {
                        if (RoomIsNoType)
                        {
                            if (layout[ranX, ranY].IsNoType())
                            {
                                LocationFound = new GalvoVio.Vector2Int(ranX, ranY);
                                Found = true;
                                return layout[ranX, ranY];
                            }
                        }
                        else
                        {
                            LocationFound = new GalvoVio.Vector2Int(ranX, ranY);
                            Found = true;
                            return layout[ranX, ranY];
                        }
                    }
                }
                
                // Every draw counts, whether it hits or misses. After 100 draws, each further pass
                // scans X then Y and returns the first room that matches. This scan applies
                // RoomIsNoType but not NotThis.
                tries++;
                if (tries > 100)
                {
                    for (int X = 0; X < layout.GetLength(0); X++)
                    {
                        for (int Y = 0; Y < layout.GetLength(1); Y++)
                        {
                            if (layout[X, Y].IsRoom)
                            {
                                if (RoomIsNoType)
                                {
                                    if (layout[X, Y].IsNoType())
                                    {
                                        LocationFound = new GalvoVio.Vector2Int(X, Y);
                                        Found = true;
                                        return layout[X, Y];
                                    }
                                }
                                else
                                {
                                    LocationFound = new GalvoVio.Vector2Int(X, Y);
                                    Found = true;
                                    return layout[X, Y];
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Grows the map by one cell. It collects every current room, picks one at random, and
        /// turns its first empty neighbour into a room, checking left, down, right, then up. It
        /// returns that cell and its coordinate, and the new room is not unlocked.
        /// </summary>
        public RoomAndExits FindAndUnlockNewRandomRoom(Random random, out GalvoVio.Vector2Int LocationUnlocked)
        {
            List<GalvoVio.Vector2Int> rooms = new List<GalvoVio.Vector2Int>();
            for (int X = 0; X < layout.GetLength(0); X++)
            {
                for (int Y = 0; Y < layout.GetLength(1); Y++)
                {
                    if (layout[X, Y].IsRoom)
                    {
                        rooms.Add(new GalvoVio.Vector2Int(X, Y));
                    }
                }
            }
            bool success = false;
            while (!success)
            {
                if (rooms.Count > 0)
                {
                    int i = random.Next(0, rooms.Count);
                    // For example, take a room at (2,3) where (1,3) is already a room but (2,2) is
                    // empty. The left check fails and the down check yields (2,2).
                    if (rooms[i].X > 0)
                    {//left
                        if (!layout[rooms[i].X - 1, rooms[i].Y].IsRoom)
                        {
                            layout[rooms[i].X - 1, rooms[i].Y].IsRoom = true;
                            LocationUnlocked = new GalvoVio.Vector2Int(rooms[i].X - 1, rooms[i].Y);
                            return layout[rooms[i].X - 1, rooms[i].Y];
                        }
                    }
                    if (rooms[i].Y > 0)
                    {//down
                        if (!layout[rooms[i].X, rooms[i].Y - 1].IsRoom)
                        {
                            LocationUnlocked = new GalvoVio.Vector2Int(rooms[i].X, rooms[i].Y - 1);
                            layout[rooms[i].X, rooms[i].Y - 1].IsRoom = true;
                            return layout[rooms[i].X, rooms[i].Y - 1];
                        }
                    }
                    if (rooms[i].X < layout.GetLength(0) - 1)
                    {//right
                        if (!layout[rooms[i].X + 1, rooms[i].Y].IsRoom)
                        {
                            LocationUnlocked = new GalvoVio.Vector2Int(rooms[i].X + 1, rooms[i].Y);
                            layout[rooms[i].X + 1, rooms[i].Y].IsRoom = true;
                            return layout[rooms[i].X + 1, rooms[i].Y];
                        }
                    }
                    if (rooms[i].Y < layout.GetLength(1) - 1)
                    {//up
                        if (!layout[rooms[i].X, rooms[i].Y + 1].IsRoom)
                        {
                            LocationUnlocked = new GalvoVio.Vector2Int(rooms[i].X, rooms[i].Y + 1);
                            layout[rooms[i].X, rooms[i].Y + 1].IsRoom = true;
                            return layout[rooms[i].X, rooms[i].Y + 1];
                        }
                    }

                    // A room with no empty neighbour is removed, so each room is tried at most
                    // once. When no candidates remain, the method returns null with a null
                    // location.
                    rooms.RemoveAt(i);
                }
                else
                {
                    LocationUnlocked = null;
                    return null;
                }
            }
            LocationUnlocked = null;
            return null;
        }
    }
}
