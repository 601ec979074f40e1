/*
 * Builds and draws one room cell of the mini-map: a floor tile, four floor edges and four wall
 * strips chosen by which sides are open, a list of icons for the room's features, and the shared
 * hero marker on the current location. The constructor picks every sprite rectangle and the cell's
 * position from its grid coordinates and a pixel scale that it also stores in a static field for
 * the grid to read. Each frame the update hit-tests hover and taps, and the draw uses the hover
 * flag it left, then clears it. The room's state object is read every call, so changes to it show
 * up without rebuilding the piece.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Objects;

using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.DeadMan;

namespace DecksAndDungeons.GamePlay.MapScreen.MapBits
{
    internal class MiniMapPiece
    {
        /// <summary>
        /// Wall strips: each uses an open or a closed sprite depending on whether that side of the
        /// room has an exit.
        /// </summary>
        private GameObject TopWall;
        private GameObject BottomWall;
        private GameObject LeftWall;
        private GameObject RightWall;

        /// <summary>
        /// Floor edges built from the matching walls in the constructor, with only their source
        /// position changed.
        /// </summary>
        private GameObject TopFloor;
        private GameObject BottomFloor;
        private GameObject LeftFloor;
        private GameObject RightFloor;

        public GameObject MainFloor;

        /// <summary>
        /// Cell position in map space before the grid offset is added; X and Y are the grid indices
        /// times 32 scaled units.
        /// </summary>
        public Vector2 Location;

        private int XLoc;
        private int YLoc;

        /// <summary>
        /// One hero marker shared by every piece; created by whichever piece is built first and
        /// repositioned and re-faded on each draw before use.
        /// </summary>
        static GameObject Hiro;
        /// <summary>
        /// Set by the update when the pointer is over a selectable piece and cleared by the draw
        /// that shows the highlight.
        /// </summary>
        private bool MouseOver;

        RoomAndExits REF_roomandexits;
        /// <summary>
        /// Whether this cell was the current location when the piece was built; the draw checks it
        /// together with the live location.
        /// </summary>
        private bool HasHiro;

        /// <summary>
        /// Semi-transparent white square drawn over the cell as the hover or cursor highlight.
        /// </summary>
        GameObject WHitey;

        private List<RenderableMapPiece> rendarables;
        /// <summary>
        /// Overwritten by every constructor; MapGrid reads it after building all pieces to size its
        /// centring offset.
        /// </summary>
        internal static float LastSetScale;

        public MiniMapPiece(RoomAndExits roomandexits, int _XLoc, int _YLoc)
        {
            rendarables = new List<RenderableMapPiece>();
            XLoc = _XLoc;
            YLoc = _YLoc;

            WHitey = new GameObject();
            // A one-pixel white source, scaled below by finscale * 32 so it covers a whole 32-unit
            // cell.
            WHitey.DrawRect = Game1.WhitePixelRect;
            WHitey.SetDrawOriginToCentre();
            WHitey.SetAlpha(0.4f);
            // Compares against MapSeedData.CurrentLocation at build time, so this flag does not
            // follow later moves.
            HasHiro = _XLoc == MapSeedData.CurrentLocation.X && _YLoc == MapSeedData.CurrentLocation.Y;
            if (Hiro == null)
            {
                Hiro = new GameObject();
                Hiro.DrawRect = new Rectangle(729, 1403, 18, 22);
                Hiro.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            }
            REF_roomandexits = roomandexits;
            // Icons are added in this fixed order and drawn in list order, so a later icon such as
            // the chest is drawn over an earlier one when a room has several features.
            if (roomandexits.IsBoss)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.BossSkull));
            }
            if (roomandexits.IsDeadMan)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.DeadMan));

            }
            if (roomandexits.IsPrisoner)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.Prisoner));

            }
            if (roomandexits.IsExit)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.Stairs));
                // The arrow is added only for an exit room that is already beaten while the
                // current layout has its key; otherwise the exit shows just the stairs.
                if (MapSeedData.CurrentLayout.HasKey)
                {
                    if (roomandexits.HasBeenBeaten)
                    {
                        rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.Arrow));
                    }
                }
            }
            if (roomandexits.IsLinkGate)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.LinkGate));

            }
            if (roomandexits.IsChallenge)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.Challenge));
            }
            if (roomandexits.IsShop)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.Shop));
            }

            if (roomandexits.IsTreasure)
            {
                rendarables.Add(new RenderableMapPiece(RenderableTypeMapThing.Chest));
            }
            // The same scale is used for the floor, the walls, the highlight and the hit test, so
            // all parts of the cell match in size.
            float finscale = RenderMath.GetPixelSizeBestMatch(1.5f * Galvovio.ScreenRationReductionMultiplier.Y);
            LastSetScale = finscale;
            XLoc = _XLoc;
            YLoc = _YLoc;
            TopWall = new GameObject();
            LeftWall = new GameObject();
            RightWall = new GameObject();
            BottomWall = new GameObject();
            MainFloor = new GameObject();

            MainFloor.scale = finscale;
            TopWall.scale = finscale;
            LeftWall.scale = finscale;
            RightWall.scale = finscale;
            BottomWall.scale = finscale;
            WHitey.scale = finscale * 32;
            MainFloor.DrawRect = new Rectangle(405, 1426, 28, 28);
            MainFloor.SetDrawOriginToCentre();
            // Example: cell (2, 1) with finscale 3 and a Y multiplier of 1 lands at (192, 96).
            // Only Y is stretched by the screen ratio, matching the taller hit box in the update.
            Location = new Vector2(32f * XLoc * finscale, 32f * finscale * YLoc * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            if (roomandexits.TopOpen)
            {
                TopWall.DrawRect = new Rectangle(437, 1425, 32, 8);
            }
            else
            {
                TopWall.DrawRect = new Rectangle(456, 1391, 32, 8);
            }
            // The origins offset each strip from the cell's anchor: the top and bottom strips move
            // up and down by their origin Y, the left and right strips move sideways by their
            // origin X.
            TopWall.DrawOrigin = new Vector2(16, 16);

            if (roomandexits.LeftOpen)
            {
                LeftWall.DrawRect = new Rectangle(437, 1432, 8, 18);
            }
            else
            {
                LeftWall.DrawRect = new Rectangle(456, 1398, 8, 18);
            }
            LeftWall.DrawOrigin = new Vector2(16, 9);
            if (roomandexits.RightOpen)
            {
                RightWall.DrawRect = new Rectangle(461, 1432, 8, 18);
            }
            else
            {
                RightWall.DrawRect = new Rectangle(480, 1398, 8, 18);
            }
            RightWall.DrawOrigin = new Vector2(-8, 9);
            if (roomandexits.DownOpen)
            {
                BottomWall.DrawRect = new Rectangle(437, 1449, 32, 8);
            }
            else
            {
                BottomWall.DrawRect = new Rectangle(456, 1415, 32, 8);
            }
            BottomWall.DrawOrigin = new Vector2(16, -8);

            //Floorhandling

            TopFloor = new GameObject(TopWall);
            // Only X and Y of each floor's source rectangle are changed below, so its width and
            // height are whatever the constructor takes from the wall object passed in.
            BottomFloor = new GameObject(BottomWall);
            RightFloor = new GameObject(RightWall);
            LeftFloor = new GameObject(LeftWall);

            // Open sides and closed sides take their floor edge from different sprites, so the
            // floor follows the same exit pattern as the walls.
            if (roomandexits.TopOpen)
            {
                TopFloor.DrawRect.X = 472;
                TopFloor.DrawRect.Y = 1425;
            }
            else
            {
                TopFloor.DrawRect.X = 403;
                TopFloor.DrawRect.Y = 1424;
            }
            TopWall.DrawOrigin = new Vector2(16, 16);

            if (roomandexits.LeftOpen)
            {
                LeftFloor.DrawRect.X = 472;
                LeftFloor.DrawRect.Y = 1432;
            }
            else
            {
                LeftFloor.DrawRect.X = 403;
                LeftFloor.DrawRect.Y = 1431;
                LeftWall.DrawRect = new Rectangle(456, 1398, 8, 18);
            }
            LeftWall.DrawOrigin = new Vector2(16, 9);
            if (roomandexits.RightOpen)
            {
                RightFloor.DrawRect.X = 496;
                RightFloor.DrawRect.Y = 1432;
            }
            else
            {
                RightFloor.DrawRect.X = 427;
                RightFloor.DrawRect.Y = 1431;
            }
            RightWall.DrawOrigin = new Vector2(-8f, 9f);
            if (roomandexits.DownOpen)
            {
                BottomFloor.DrawRect.X = 472;
                BottomFloor.DrawRect.Y = 1449;
            }
            else
            {
                BottomFloor.DrawRect.X = 403;
                BottomFloor.DrawRect.Y = 1448;
            }

            BottomWall.DrawOrigin = new Vector2(16, -8);

        }
        /// <summary>
        /// Returns true when a selectable piece is tapped
        /// </summary>
        public bool UpdateUpdateMiniMapPiece(Player player, Vector2 Offset)
        {
            // The grid's offset plus this cell's position gives the point that is hit-tested.
            Offset += Location;
            if (REF_roomandexits.IsUnlocked)
            {
                // A piece is selectable only when unlocked and then either unbeaten, an exit, an
                // accepted challenge not yet claimed, an unused link gate, or a shop. This is
                // wider than MapGrid.CanPlay: a beaten exit can be tapped here, but CanPlay then
                // returns false unless another of its clauses holds, so the grid plays the
                // PopClick sound.
                if (!REF_roomandexits.HasBeenBeaten || REF_roomandexits.IsUnlocked && REF_roomandexits.IsExit ||
                    (REF_roomandexits.IsUnlocked && REF_roomandexits.IsChallenge && !REF_roomandexits.ClaimedChallenge && REF_roomandexits.IsUnlocked && REF_roomandexits.AcceptedChallenge) ||
                    (REF_roomandexits.IsUnlocked && REF_roomandexits.IsLinkGate && !REF_roomandexits.LinkGateHasBeenUsed)
                    || (REF_roomandexits.IsUnlocked && REF_roomandexits.IsShop))
                {
                    // The hit box is 32 by 32 units scaled by the floor's scale, with its height
                    // stretched by the same screen ratio as Location.Y.
                    if (MathStuff.CheckPointCollision(true, Offset, MainFloor.scale, 32, 32 * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition))
                    {
                        MouseOver = true;
                    }
                    // Uses the first release-tap slot, so a tap counts when it is released over
                    // the cell, not when it first touches.
                    if (MathStuff.CheckPointCollision(true, Offset, MainFloor.scale, 32, 32 * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                    {
                        return true;
                    }

                }


            }
            return false;
        }
        public void DrawMiniMapPiece(SpriteBatch spritebatch, Vector2 Offset, bool CanPlayGame, bool CanNavigate)
        {

            // With the Radar skill, locked cells draw brighter and every icon draws even before
            // its room is unlocked or beaten.
            bool ForcedToZero = PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(DeadMan.SkillItem.Radar);
            Offset += Location;
            // A locked cell draws only the faded floor and its icons, with no walls or edges, so
            // unexplored rooms show as dim blocks.
            if (!REF_roomandexits.IsUnlocked)
            {

                if (ForcedToZero)
                {
                    MainFloor.fAlpha = 0.6f;
                }
                else
                {
                    MainFloor.fAlpha = 0.2f;

                }
                MainFloor.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                for (int a = 0; a < rendarables.Count; a++)
                {
                    rendarables[a].DrawRenderable(MainFloor.vLocation + Offset, REF_roomandexits, spritebatch, ForcedToZero);
                }
                // With a controller the cursor can rest on a locked cell, so the highlight and
                // hero are drawn there too; the highlight appears only if the grid allows
                // navigation.
                if (GameFlags.IsUsingController)
                {
                    if (XLoc == MapSeedData.CurrentLocation.X && YLoc == MapSeedData.CurrentLocation.Y)
                    {
                        MouseOver = false;
                        if (CanNavigate)
                        {
                            WHitey.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
                        }

                        Hiro.fAlpha = 1;
                        if (!CanPlayGame)
                        {
                            Hiro.fAlpha = 0.5f;
                        }
                        Hiro.vLocation = MainFloor.vLocation;
                        Hiro.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                    }
                }
            }
            else
            {
                // Beaten rooms are tinted to half grey except shops, exits and unused link gates,
                // which stay bright because they can still be used. Nothing in this class resets
                // the tint afterwards.
                if (REF_roomandexits.HasBeenBeaten)
                {
                    if (REF_roomandexits.IsShop || REF_roomandexits.IsExit || (REF_roomandexits.IsLinkGate && !REF_roomandexits.LinkGateHasBeenUsed))
                    {

                    }
                    else
                    {
                        MainFloor.SetAllColours(new Vector3(0.5f, 0.5f, 0.5f));
                        BottomFloor.SetAllColours(new Vector3(0.5f, 0.5f, 0.5f));
                        RightFloor.SetAllColours(new Vector3(0.5f, 0.5f, 0.5f));
                        LeftFloor.SetAllColours(new Vector3(0.5f, 0.5f, 0.5f));
                        TopFloor.SetAllColours(new Vector3(0.5f, 0.5f, 0.5f));
                    }
                }

                // Floors are drawn before walls so the wall strips sit on top of the floor edges.
                MainFloor.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);

                BottomFloor.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                RightFloor.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                LeftFloor.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                TopFloor.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);

                BottomWall.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                RightWall.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                LeftWall.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                TopWall.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                // Highlight on pointer hover or on the controller cursor's cell; clearing
                // MouseOver here means hover must be set again by the next update.
                if (MouseOver || (GameFlags.IsUsingController && XLoc == MapSeedData.CurrentLocation.X && YLoc == MapSeedData.CurrentLocation.Y))
                {
                    MouseOver = false;
                    WHitey.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
                }
                for (int a = 0; a < rendarables.Count; a++)
                {
                    rendarables[a].DrawRenderable(MainFloor.vLocation + Offset, REF_roomandexits, spritebatch, ForcedToZero);
                }

                // Both branches draw the hero on the current cell, at full alpha when the selected
                // room can be entered and half alpha when it cannot.
                if (HasHiro && XLoc == MapSeedData.CurrentLocation.X && YLoc == MapSeedData.CurrentLocation.Y)
                {
                    Hiro.fAlpha = 1;
                    if (!CanPlayGame)
                    {
                        Hiro.fAlpha = 0.5f;
                    }
                    Hiro.vLocation = MainFloor.vLocation;
                    Hiro.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                }
                else
                {
                    if (YLoc == MapSeedData.CurrentLocation.Y && XLoc == MapSeedData.CurrentLocation.X)
                    {
                        Hiro.fAlpha = 1;
                        if (!CanPlayGame)
                        {
                            Hiro.fAlpha = 0.5f;
                        }
                        Hiro.vLocation = MainFloor.vLocation;
                        Hiro.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
                    }
                }
            }


        }

    }

    /// <summary>
    /// A single room icon: the constructor picks its sprite and sheet from the icon type, and
    /// DrawRenderable decides from the room's state and the Radar flag whether to draw it.
    /// </summary>
    internal class RenderableMapPiece : GameObject
    {
        /// <summary>
        /// Sheet to draw from; icons use the dungeon sheet unless their case below switches to the
        /// sprite sheet.
        /// </summary>
        Texture2D DrawWIthThis;
        RenderableTypeMapThing typeofthing;
        /// <summary>
        /// Second sprite used only by the link gate and drawn on top while the gate is unused.
        /// </summary>
        GameObject LayerTwoThing;

        public RenderableMapPiece(RenderableTypeMapThing _typeofthing)
        {

            typeofthing = _typeofthing;
            DrawWIthThis = AssetContainer.DungeonSheet;
            switch (typeofthing)
            {
                case RenderableTypeMapThing.BossSkull:
                    DrawWIthThis = AssetContainer.SpriteSheet;
                    DrawRect = new Rectangle(0, 168, 13, 13);
                    break;
                case RenderableTypeMapThing.Stairs:
                    DrawRect = new Rectangle(731, 1363, 15, 14);
                    break;
                case RenderableTypeMapThing.Challenge:
                    DrawRect = new Rectangle(0, 131, 9, 19);
                    DrawWIthThis = AssetContainer.SpriteSheet;

                    break;
                case RenderableTypeMapThing.Arrow:
                    DrawWIthThis = AssetContainer.SpriteSheet;
                    DrawRect = new Rectangle(29, 98, 14, 11);
                    break;
                case RenderableTypeMapThing.Shop:
                    DrawRect = new Rectangle(734, 1349, 13, 13);
                    break;
                case RenderableTypeMapThing.Chest:
                    DrawRect = new Rectangle(469, 1240, 14, 14);
                    break;
                case RenderableTypeMapThing.DeadMan:
                    DrawRect = new Rectangle(649, 1403, 12, 12);
                    DrawWIthThis = AssetContainer.DungeonSheet;
                    break;
                case RenderableTypeMapThing.Prisoner:
                    DrawRect = new Rectangle(662, 1403, 15, 14);
                    DrawWIthThis = AssetContainer.DungeonSheet;
                    break;
                case RenderableTypeMapThing.LinkGate:
                    DrawRect = new Rectangle(615, 1403, 16, 14);
                    LayerTwoThing = new GameObject();
                    LayerTwoThing.DrawRect = new Rectangle(632, 1403, 16, 14);
                    LayerTwoThing.SetDrawOriginToCentre();
                    break;

            }

            // Centred so the icon sits in the middle of the cell; the arrow is then lifted 23
            // units and the challenge 5 units, so the arrow floats above the other icons.
            SetDrawOriginToCentre();
            if (typeofthing == RenderableTypeMapThing.Arrow)
            {
                DrawOrigin.Y += 23;
            }
            else
            {
                if (typeofthing == RenderableTypeMapThing.Challenge)
                {
                    DrawOrigin.Y += 5;
                }
            }


        }


        /// <summary>
        /// Challenge, stairs, prisoner, dead man, shop and chest icons stay hidden until the room
        /// is beaten, and the boss skull and link gate until it is unlocked; Radar lifts both
        /// rules. The arrow has no condition here.
        /// </summary>
        public void DrawRenderable(Vector2 Offset, RoomAndExits REF_roomandexits, SpriteBatch spritebatch, bool HasRadar)
        {
            if (typeofthing == RenderableTypeMapThing.Challenge)
            {
                if (!REF_roomandexits.HasBeenBeaten && !HasRadar)
                {
                    return;
                }
            }
            if (typeofthing == RenderableTypeMapThing.BossSkull)
            {
                if (!REF_roomandexits.IsUnlocked && !HasRadar)
                {
                    return;
                }
            }
            if (typeofthing == RenderableTypeMapThing.Stairs)
            {
                if (!REF_roomandexits.HasBeenBeaten && !HasRadar)
                {
                    return;
                }
            }
            if (typeofthing == RenderableTypeMapThing.Prisoner)
            {
                if (!REF_roomandexits.HasBeenBeaten && !HasRadar)
                {
                    return;
                }
            }

            if (typeofthing == RenderableTypeMapThing.DeadMan)
            {
                if (!REF_roomandexits.HasBeenBeaten && !HasRadar)
                {
                    return;
                }
            }
            if (typeofthing == RenderableTypeMapThing.Shop)
            {
                if (!REF_roomandexits.HasBeenBeaten && !HasRadar)
                {
                    return;
                }
            }
            if (typeofthing == RenderableTypeMapThing.Chest)
            {
                if (!REF_roomandexits.HasBeenBeaten && !HasRadar)
                {
                    return;
                }
            }

            if (typeofthing == RenderableTypeMapThing.LinkGate)
            {
                if (!REF_roomandexits.IsUnlocked && !HasRadar)
                {
                    return;
                }
            }

            if (typeofthing == RenderableTypeMapThing.Arrow)
            {
                // Moves the arrow down by four times the current flashing alpha, so it bobs as
                // that alpha cycles.
                Offset.Y += FlashingAlpha.Medium.fAlpha * 4;
            }


            Draw(spritebatch, DrawWIthThis, Offset);
            if (typeofthing == RenderableTypeMapThing.LinkGate)
            {
                // The overlay pulses with a sine-driven alpha until the gate has been used, then
                // only the base sprite remains.
                if (!REF_roomandexits.LinkGateHasBeenUsed)
                {
                    LayerTwoThing.fAlpha = FlashingAlpha.MediumSin.fAlpha;
                    LayerTwoThing.Draw(spritebatch, DrawWIthThis, Offset);
                }
            }
        }
    }
}
