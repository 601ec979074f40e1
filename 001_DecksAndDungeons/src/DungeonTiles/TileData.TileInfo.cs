/*
 * Holds per-tile-type lookups and the sprite data used to draw tiles. TileData maps a tile type to
 * a display name, tells whether an overworld tile may be sold, and tells whether a decoration
 * stands in place of a wall. TileInfo keeps one or more sprite rectangles on a texture, each a
 * VariantInfo with a relative weight, plus a draw origin, animation settings and a footprint.
 * GetRectangle picks one variant and reports it through its ref argument, so a caller can store
 * the index and get the same rectangle again.
 */
using GalvoVio;
using GalvoVio.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld.OverworldSelection;
using GalvoVio.Rendering;

namespace DecksAndDungeons.DungeonTiles
{
    partial class TileData
    {
        /// <summary>
        /// Most names come from Localization.GetText by id, and CorruptedTree returns a literal.
        /// Any type not listed throws, so a type must be added here before its name is requested.
        /// </summary>
        static internal string GetTileTypeName(TileType tile)
        {
            switch (tile)
            {
                case TileType.Tree:
                    return Localization.GetText(610);
                case TileType.House:
                    return Localization.GetText(611);
                case TileType.MonsterPen:
                    return Localization.GetText(28);
                case TileType.AuctionHouse:
                    return Localization.GetText(23);
                case TileType.TrackerHouse:
                    return Localization.GetText(612);
                case TileType.CollectablesShop:
                    return Localization.GetText(613);
                case TileType.Bush:
                    return Localization.GetText(614);
                case TileType.Stump:
                    return Localization.GetText(615);
                case TileType.EdgeTree:
                    return Localization.GetText(616);
                case TileType.CorruptedTree:
                    return "Corrupted Tree";
                case TileType.Empty:
                    return Localization.GetText(616);
                default:
                    throw new Exception("MISSED IT");
            }
        }

        /// <summary>
        /// For the five listed building types, this stores the type in
        /// OverworldSelectManager.UnsellableTileBlocking before returning false, so the caller can
        /// read which tile stopped the sale. Every other type returns true and leaves that field
        /// unchanged.
        /// </summary>
        internal static bool CanThisBeSold(TileType tile)
        {
            switch (tile)
            {
                case TileType.AuctionHouse:
                case TileType.TrackerHouse:
                case TileType.CollectablesShop:
                case TileType.House:
                case TileType.GarrettHouse:
                    OverworldSelectManager.UnsellableTileBlocking = tile;
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns true for the listed statues, pillars, wall roots and similar decorations, and
        /// false for every other type.
        /// </summary>
        internal static bool DoesThisWindwoReplaceAWall(TileType windwotile)
        {
            switch (windwotile)
            {
                case TileType.DungeonOne_Statue:
                case TileType.DungeonOne_DarkSnakeStatue:
                case TileType.DungeonOne_DarkPillar:
                case TileType.DungeonOne_BluePillar:
                case TileType.DungeonTwo_SandPillar:
                case TileType.DungeonTwo_DoubleDoorSnake:
                case TileType.DungeonTwo_SphinxStatue:
                case TileType.DungeonTwo_DarkSandPillar:
                case TileType.DungeonThree_IcePillar:
                case TileType.DungeonThree_CrystalDeco:
                case TileType.DungeonThree_IcePillarPurple:
                case TileType.DungeonFour_Statue:
                case TileType.DungeonFour_StatueMoss:
                case TileType.DungeonFive_SnakeStatue:
                case TileType.DungeonFive_RabbitStatue:
                case TileType.DungeonFive_WallRootsHorizontal:
                case TileType.DungeonFive_WallRootsVerticalUp:
                case TileType.DungeonFive_WallRootsVerticalDown:
                case TileType.DungeonFive_HorseStatue:
                case TileType.DungeonOne_WoodGardenStatue:
                case TileType.DungeonOne_Gargoyle:
                case TileType.DungeonOne_PurplePillar:
                case TileType.DungeonThree_WaterStatue:
                case TileType.DungeonThree_CaveGlow:
                    return true;
                default:
                    return false;
            }
        }
    }

    class TileInfo
    {
        // All the ways this tile can show themselves
        public List<VariantInfo> BaseRectangles;

        // using custom origin?
        public bool UsingCustomOrigin;
        /// <summary>
        /// Origin only matters when UsingCustomOrigin is true; SetCustomDrawOrigin sets both
        /// together.
        /// </summary>
        public Vector2 Origin;

        /// <summary>
        /// Every TileInfo starts on AssetContainer.DungeonSheet. The field is public, so a caller
        /// can point it at another texture.
        /// </summary>
        public Texture2D DrawTexture;
        /// <summary>
        /// Both footprint values keep their defaults until SetUpFootPrint is called.
        /// </summary>
        public Vector2Int FootPrintOrigin;
        public Vector2Int FootPrintSize;
        /// <summary>
        /// Frames and FrameRate stay zero until AddAnimation is called.
        /// </summary>
        public int Frames;
        public float FrameRate;


        /// <summary>
        /// This becomes true as soon as any variant has a weight other than 100, and it is never
        /// reset. While it is false, GetRectangle picks variants uniformly.
        /// </summary>
        private bool CalculateProbability;
        /// <summary>
        /// The first rectangle becomes variant 0. Probability is a relative weight rather than a
        /// percentage.
        /// </summary>
        public TileInfo(Rectangle _BaseRectangle, int Probability = 100)
        {
            DrawTexture = AssetContainer.DungeonSheet;
            BaseRectangles = new List<VariantInfo>();
            if (Probability != 100)
                CalculateProbability = true;
            BaseRectangles.Add(new VariantInfo(_BaseRectangle, Probability));
        }

        /// <summary>
        /// Each added rectangle takes the next index, which is the value GetRectangle reports
        /// through Variant.
        /// </summary>
        public void AddVariant(Rectangle _BaseRectangle, int Probability = 100)
        {
            if (Probability != 100)
                CalculateProbability = true;
            BaseRectangles.Add(new VariantInfo(_BaseRectangle, Probability));
        }

        public void SetCustomDrawOrigin(Vector2 DrawOrigin)
        {
            Origin = DrawOrigin;
            UsingCustomOrigin = true;
        }

        public void AddAnimation(int _Frames, float _FrameRate = 0.2f)
        {
            Frames = _Frames;
            FrameRate = _FrameRate;
        }

        /// <summary>
        /// Pass Variant as −1 to ask for a new pick, or as a stored index to repeat an earlier one.
        /// With a single rectangle, index 0 is returned and Variant is left as it was passed.
        /// </summary>
        public Rectangle GetRectangle(Random random, ref int Variant)
        {
            if (BaseRectangles.Count == 1)
            {
                // Only one Rect, no choice
                return BaseRectangles[0].VariantRect;
            }
            else
            {
                // If Variant isn't -1, then this is pre-determined already
                if (Variant > -1)
                {
                    // An index kept from an earlier call returns the same rectangle, so a placed
                    // tile keeps its look.
                    return BaseRectangles[Variant].VariantRect;
                }
                else if (CalculateProbability == false)
                {
                    // simple math
                    Variant = random.Next(0, BaseRectangles.Count);
                }
                else
                {
                    // Probability calcs!
                    int WeightedRandom = 0;
                    // For example, weights 100 and 50 sum to 150. A roll of 120 minus 100 leaves
                    // 20, and minus 50 goes to −30, so variant 1 is chosen. Rolls from 100 to 149
                    // choose it, one time in three.
                    for (int i = 0; i < BaseRectangles.Count; i++)
                    {
                        WeightedRandom += BaseRectangles[i].Probability;
                    }
                    var RandomRoll = random.Next(0, WeightedRandom);
                    for (int i = 0; i < BaseRectangles.Count; i++)
                    {
                        RandomRoll -= BaseRectangles[i].Probability;
                        if (RandomRoll < 0)
                        {
                            Variant = i;
                            return BaseRectangles[i].VariantRect;
                        }
                    }
                }
            }
            // Only the uniform branch reaches here, and it has already written Variant.
            return BaseRectangles[Variant].VariantRect;
        }


        /// <summary>
        /// Sets the footprint's width and height and the origin offset within it.
        /// </summary>
        public void SetUpFootPrint(int XWidth, int YHeight, int XOrigin, int YOrigin)
        {
            FootPrintSize = new Vector2Int(XWidth, YHeight);
            FootPrintOrigin = new Vector2Int(XOrigin, YOrigin);
        }
    }


    /// <summary>
    /// One sprite rectangle and its relative weight. The default of 100 matches TileInfo's default,
    /// so variants added without a weight keep the uniform pick.
    /// </summary>
    class VariantInfo
    {
        public Rectangle VariantRect;
        public int Probability;

        public VariantInfo(Rectangle _BaseRect, int _Probability = 100)
        {
            VariantRect = _BaseRect;
            Probability = _Probability;
        }
    }
}
