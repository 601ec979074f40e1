/*
 * Builds, on request, the drawing setup for one tile type and stores it in a static array that is
 * created the first time it is needed and indexed by the enum's integer value. GetThisTileInfo
 * creates the 632-slot table once. A switch then runs the branch for the requested type. Each
 * branch constructs a TileInfo from an XNA source Rectangle (x, y, width, height) and a number,
 * then adds any extra rectangles, a custom draw origin, a footprint, an animation or a texture.
 * Every call rebuilds and overwrites that type's slot and returns it; a type with no branch leaves
 * its slot untouched.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.DungeonTiles
{
	internal partial class TileData
	{
		/// <summary>
		/// Takes any TileType and returns the table entry for it. Precondition: (int)tiletype must
		/// be below 632, or indexing throws IndexOutOfRangeException, either on the assignment
		/// inside the matching branch or on the final return. Nothing checks whether the slot is
		/// already filled, so two calls for the same type construct and configure two objects, and
		/// the second one replaces the first in the table.
		/// </summary>
		internal static TileInfo GetThisTileInfo(TileType tiletype)
		{ 
			// The table is a static field of TileData, so once created it is shared by every call
			// and every caller; only the first call, which finds it null, allocates it.
			if (tileinfo == null)
			{ 
				// Slots are addressed by casting the enum to int, so 632 caps the highest TileType
				// value that can be stored. A new array holds the default of TileInfo in every
				// slot until a branch writes one.
				tileinfo = new TileInfo[632];
			}
			
			// Each branch follows one recipe: construct with the primary Rectangle and its value,
			// then optionally call AddVariant, SetCustomDrawOrigin, SetUpFootPrint or
			// AddAnimation, or assign DrawTexture, on the same slot. Those follow-up calls index
			// tileinfo[(int)tiletype] again, so they only configure the new object if they come
			// after the constructor line that fills the slot.
			switch(tiletype)
			{
			// Empty is one of only two branches with a zero-size source rectangle; the other is
			// ForbiddenZoneBuyFootprint. With width and height both 0, the region covers no
			// texture pixels.
			case(TileType.Empty):
			{ 
				
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (0, 0, 0, 0), 100);
				// Only Empty, the Tower2 and DirtPath branches on DungeonBG2, several overworld
				// props and the cliff piece assign DrawTexture. Every other branch keeps whatever
				// texture the TileInfo constructor sets, so the coordinates in those branches
				// refer to that texture.
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.SpriteSheet;
			}
			break;
				
			case(TileType.Floor):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1, 211, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.SpriteSheet;
				
			}
			break;
				
			case(TileType.Grass):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (862, 33, 32, 32), 10);
				// Literals with leading zeros, such as 001 and 010, are plain decimal in C#, which
				// has no octal notation. So 010 passes ten and 001 passes one, here and throughout
				// the method.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (829, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (861, 001, 32, 32), 010);
				// The cells on row y 1 sit at x 829, 861 and 893, exactly 32 apart, so
				// neighbouring 32-pixel cells touch with no gap between them.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (893, 001, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (829, 033, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (893, 033, 32, 32), 010);
				
			}
			break;
				
			case(TileType.Tree):
			{
				// Tree supplies three rectangles of different sizes, 64x95, 64x94 and 64x73. The
				// origin and footprint set afterwards are single values, so all three rectangles
				// share them.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (960, 000, 64, 95), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle(842,68,64,94),100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle(777,69,64,73),100);
				// 48 is the 64-pixel width minus 16, the same x offset the 64-wide walls and most
				// 64-wide doors below use.
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,80));
				// The tree branches and the two 64x64 floor deco squares all pass (2, 2, 1, 1), so
				// they are set up for the grid in the same way.
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
			}
			break;
				
			case(TileType.House):
			{
				// House draws a 116x170 region with origin (108, 154): y is the height minus 16
				// (170 − 16), and x is the width minus 8.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (908, 096, 116, 170), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(108, 154));
				// (4, 4, 3, 3) is also the footprint of three other buildings below. TrackerHouse
				// and CardFusionBuilding differ from it only in the last argument, which is 2.
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,3,3);
			}
			break;
				
			case(TileType.GarrettHouse):
			{
				// This building uses the same footprint as House on a smaller 108x138 region. Its
				// origin (100, 122) keeps the same offsets from the right and bottom edges: 8 and
				// 16 pixels.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (436,1525,108,138), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(100, 122));
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,3,3);
			}
			break;
				
			case(TileType.CollectablesShop):
			{
				// CollectablesShop points at exactly the same 116x170 region as House, so it draws
				// the same pixels; only its origin (74, 138) and footprint (3, 2, 1, 1) differ.
				// Changing that region of the texture changes both types.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (908, 096, 116, 170), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(74, 138));
				tileinfo [(int)tiletype].SetUpFootPrint(3,2,1,1);
				
			}
			break;
				
			case(TileType.AuctionHouse):
			{
				// AuctionHouse keeps the bottom offset of 16 (154 − 16 = 138), while its x origin
				// sits 13 pixels in from the right edge of the 122-pixel width.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 929, 122, 154), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(109, 138));
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,3,3);
			}
			break;
				
			case(TileType.TrackerHouse):
			{
				// TrackerHouse's origin y of 137 is again the height minus 16 (153 − 16). Its
				// footprint's last argument is 2 where the other large buildings pass 3.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (123, 929, 141, 153), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(117, 137));
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,3,2);
				
			}
			break;
				
			case(TileType.MonsterPen):
			{
				// MonsterPen is square, and its origin (112, 112) is 16 in from both the right and
				// bottom edges of its 128-pixel region.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (896, 267, 128, 128), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(112, 112));
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,3,3);
			}
			break;
				
			case(TileType.Bush):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (927, 0, 32, 32), 100);
				
			}
			break;
				
			case(TileType.Stump):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (927, 33, 32, 27), 100);
				
			}
			break;

			case(TileType.EdgeTree):
			{
				// EdgeTree's 61x103 region takes origin (48, 88), which is 15 above its bottom
				// edge. CorruptedTree and the snow edge tree repeat this exact origin.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (846, 163, 61, 103), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,88));
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
			}
			break;
				
			case(TileType.EdgeGrassTop):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (895, 397, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (927, 397, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (959, 397, 32, 32), 100);
				
			}
			break;
				
			case(TileType.EdgeGrassBottom):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (895, 430, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (927, 430, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (959, 430, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (991, 430, 32, 32), 100);
			}
			break;
				
			case(TileType.EdgeGrassLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (991, 465, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (991, 497, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (991, 529, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (991, 561, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (991, 593, 32, 32), 100);
			}
			break;
				
			case(TileType.EdgeGrassBottomCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (991, 624, 32, 32), 100);
			}
			break;
				
			case(TileType.EdgeGrassTopCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (863, 397, 32, 32), 100);
			}
			break;
				
			case(TileType.EdgeGrassBottomOuterCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (991, 659, 32, 32), 100);
			}
			break;
				
			case(TileType.EdgeGrassInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (991, 686, 32, 32), 100);
			}
			break;

			case(TileType.EdgeGrass):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (798, 268, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (830, 268, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (862, 268, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (798, 300, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (830, 300, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (862, 300, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorWall):
			{
				// The exterior wall is a 64x160 region whose origin (48, 144) is 16 in from the
				// right and bottom edges. Unlike the gate below, it gets no footprint call.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (762, 555, 64, 160), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,144));
			}
			break;
				
			case(TileType.DungeonExteriorGate):
			{
				// The gate's origin x of 16 is measured from its left edge, not the right one as
				// with the wall; y 50 is its 66-pixel height minus 16.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (829, 652, 160, 66), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,50));
				tileinfo [(int)tiletype].SetUpFootPrint(4,1,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorFloor):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (162, 536, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (194, 536, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (226, 536, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (258, 536, 32, 32), 10);
				
				
			}
			break;
				
			case(TileType.DungeonOne_Wall):
			{
				// From here on, most DungeonOne wall, corner and decoration branches pass one
				// 32x32 cell with 100 and make no other call, so their whole setup comes from the
				// constructor.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (488, 69, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_Wall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (520, 69, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_CornerWall):
			{
				// 035 is decimal thirty-five, so this cell starts at y 35.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (382, 035, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_InnerCornerWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (557, 1, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WallEdgeLeft):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (452, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WallEdgeRight):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (487, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FloorBrownTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (383, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (418, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (453, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (488, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (523, 001, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_FloorGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (592, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (627, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (662, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (697, 001, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_HedgeWall):
			{
				// The hedge wall pieces share the y 35 row with the stone wall edges above, at x
				// 521 to 626, again 35 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (556, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HedgeCornerWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (521, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HedgeWallEdgeLeft):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (591, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HedgeWallEdgeRight):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (626, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HedgeWallEdgeTopLeft):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (591, 36, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HedgeWallEdgeTopRight):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (626, 36, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HedgeWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (555, 70, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FloorBlueTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (383, 070, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (418, 070, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (453, 070, 32, 32), 100);
				
				
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorStone):
			{
				// Single doors take one 32x32 cell and no footprint call. The 64-wide double doors
				// further down always add an origin and a footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (662, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_Statue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (697, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_Window):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (732, 35, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorStone):
			{
				// The 64x32 double-door setup is origin (48, 16), which is 16 in from the right
				// edge and 16 down from the top, with footprint (2, 1, 1, 1). Most double doors
				// and stairs in later dungeons repeat this trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (247, 122, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_DoubleStairs):
			{
				// The stairs region at (711, 101) lies 32 rows below
				// DungeonOne_DoubleDoorStoneWithStairs at (711, 69), and uses the same origin and
				// footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (711, 101, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_FloorDarkTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (243, 053, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (278, 053, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (313, 053, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (348, 053, 32, 32), 100);
				
				
			}
			break;
				
			case(TileType.DungeonOne_FloorDarkMudTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (383, 105, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (418, 105, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (453, 105, 32, 32), 100);
				
				
			}
			break;
				
			case(TileType.DungeonOne_DarkWall):
			{
				// DarkWall and DarkWall2 are neighbouring cells at x 316 and 348, exactly 32 apart
				// on row 87.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (316, 087, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DarkWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (348, 087, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_BoneShelf):
			{
				// The bone shelf reads from (1400, 1280), far from the other DungeonOne cells near
				// the top-left of the texture. Moving art near that area affects it separately.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1400, 1280, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DarkCornerWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (313, 121, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DarkWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (246, 087, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DarkSnakeStatue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (281, 087, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DarkPillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (417, 035, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DarkWindow):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (348, 121, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WindowGrassHorizontal):
			{
				// The horizontal window is 64x32 like the double doors, but its origin is (16,
				// 16), measured from the left cell, and it makes no footprint call.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (488, 105, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
			}
			break;
				
			case(TileType.DungeonOne_WindowGrassVerticalUp):
			{
				// The upward vertical piece is 32x64 with origin y 48, which is 64 minus 16, so
				// the origin sits in the lower of its two cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (676, 70, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,48));
			}
			break;
				
			case(TileType.DungeonOne_WindowGrassVerticalDown):
			{
				// The downward piece has the same size, but its origin (16, 16) sits in the upper
				// cell; the region and this y value are the only differences from the upward
				// piece.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (641, 69, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
			}
			break;
				
			case(TileType.DungeonOne_TorchMudHorizontal):
			{
				// The horizontal mud torch gives one 64x32 rectangle, origin (16, 16) and then an
				// animation. No variants are added, so any frame layout is left to AddAnimation.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (0, 365, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				// Every DungeonOne torch branch, both the Torch and the Torch2 sets, passes the
				// same pair (4, 0.2f). AddAnimation receives the values unchanged.
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_TorchMudVerticalUp):
			{
				// The vertical torches reuse the window origins: (16, 48) for up and (16, 16) for
				// down on a 32x64 region.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (264, 299, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,48));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_TorchMudVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (528, 298, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_TorchTileHorizontal):
			{
				// The tiled-floor torch set mirrors the mud set; only the source regions differ.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (520, 365, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_TorchTileVerticalUp):
			{
				// 000 is simply zero, so this region starts at the left edge of the texture, at y
				// 400.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 400, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,48));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_TorchTileVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 298, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorStoneWithStairs):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (711, 69, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_Torch2MudHorizontal):
			{
				// The Torch2 branches repeat the Torch branches one for one: the same sizes,
				// origins and animation pair, with their own source positions.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (260, 365, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_Torch2MudVerticalUp):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (396, 299, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,48));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_Torch2MudVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (660, 298, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_Torch2TileHorizontal):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (520, 365, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_Torch2TileVerticalUp):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (132, 400, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,48));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_Torch2TileVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (132, 298, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].AddAnimation(4,0.2f);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorRect):
			{
				// DoubleDoorRect keeps the 64x32 size and the (2, 1, 1, 1) footprint of the other
				// double doors, but its origin is (16, 16) rather than (48, 16).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (554, 104, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorStoneDark):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (176, 053, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorStoneDark):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (590, 069, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DoubleStairsDark):
			{
				// The dark stairs at (176, 85) lie 32 rows below the dark double door at (176,
				// 53), with the same origin and footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (176, 085, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_BluePillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (743, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FlagBanner):
			{
				// FlagBanner, HangingPlant and SingleDoorWooden all read from column x 812, at y
				// 199, 165 and 233: neighbours 34 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (812, 199, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_HangingPlant):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (812, 165, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorWooden):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (812, 233, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodenBrickWall):
			{
				// The wooden brick wall keeps a nearby base cell with 100 and adds two cells from
				// the (1470..1537, 1279) area, each with 50.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (517, 139, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1470,1279,32,32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1537,1279,32,32), 50);
			}
			break;
				
			case(TileType.DungeonOne_WoodenBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (549, 139, 32, 32), 100);
				// The second wooden brick wall has the same layout, but its two extra cells carry
				// 100. Their columns 1502 and 1568 fall between the first wall's extra cells at
				// 1470 and 1537.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1502,1279,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1568,1279,32,32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodenBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (777, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodenBrickInnerCornerWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (777, 195, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FloorWhiteTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (247, 194, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (282, 194, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (317, 194, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (352, 194, 32, 32), 100);
				
				
			}
			break;
				
			case(TileType.DungeonOne_FloorRockyTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (387, 194, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (422, 194, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_Carpet):
			{
				// Carpet uses the 64x32 double-door trio of origin (48, 16) and footprint (2, 1,
				// 1, 1), even though it is not a door.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (457, 194, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
			
			case(TileType.DungeonOne_BrokenMap):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (524, 195, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WallBigFlag):
			{
				// WallBigFlag applies the same two-cell trio to a wall decoration.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (641, 135, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorCarpet):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (450, 139, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_JailCells):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (383, 139, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorRocky):
			{
				// DoubleDoorRocky reads exactly the same (554, 104, 64, 32) region as
				// DoubleDoorRect. The two types draw the same pixels placed with different
				// origins: (48, 16) here and (16, 16) there.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (554, 104, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorWooden):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (676, 195, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorRocky):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (742, 195, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WallWithCobweb):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (559, 195, 32, 32), 100);
				// The cobweb wall's only extra cell comes from the distant (1559, 1176) region,
				// not from the row its base cell is on.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1559,1176,32,32), 100);
			}
			break;
				
			case(TileType.DungeonOne_CornerWallWithCobweb):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (593, 195, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_BasementWindow):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (628, 195, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FloorWoodenBoards):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (708, 136, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (743, 136, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorBasement):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (793, 334, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodenLogsWall):
			{
				// The log wall adds two cells with 50 each, taken from two different rows, y 1279
				// and y 1245.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (247, 156, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1435,1279,32,32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1447,1245,32,32), 50);
			}
			break;
				
			case(TileType.DungeonOne_WoodenLogsWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (583, 138, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FloorDarkGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (781, 368, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (816, 370, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (794, 405, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (828, 405, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_WoodenLogsInnerCornerWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (828, 335, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyPlainFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (888, 1245, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (920, 1245, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (952,1245,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (984, 1245, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1016, 1245, 32, 32), 100);
				
			}
			break;

			case(TileType.DungeonOne_GreenSquareFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1048, 1245, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1080, 1245, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1112,1245,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_OrangeBrickFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1021, 1210, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1053,1210,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1085,1210,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_GreyFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1147, 1245, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1179,1245,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1211,1245,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1243,1245,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_GreyWoodTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1278, 1245, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_PurpleRockTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1178,1315,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1210,1315,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_PurplePatternTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1242,1315,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1274,1315,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1306,1315,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_GreenFrameWall):
			{
				// The green frame wall, its corner and its inner corner are each a single 32x32
				// cell with 100.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1092, 1279, 32, 32), 100);
			}
			break;

			case(TileType.DungeonOne_GreenFrameWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1058, 1279, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreenFrameWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1120, 1210, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodGardenWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (919, 1279, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodGardenWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (884, 1279, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodGardenWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1155, 1210, 32, 32), 100);
			}
			break;

			case(TileType.DungeonOne_GreyWall):
			{
				// GreyWall adds one cell on the same row, 70 to the right of its base, and both
				// carry 100.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1228, 1280, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1298, 1280, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1193, 1280, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1263, 1280, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_PurpleWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1341, 1315, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_PurpleWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1375, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_PurpleWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1480, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WoodGardenStatue):
			{
				// The garden statue has two cells with 100 each, 35 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (989, 1279, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1024, 1279, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_Gargoyle):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1445, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorWoodGarden):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (954, 1279, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorGreenFrame):
			{
				// The green-frame double door takes the 64x32 trio of origin (48, 16) and
				// footprint (2, 1, 1, 1).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1127, 1279, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorGreyRock):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1333, 1280, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorGargoyle):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1410,1314,32,32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GrassFlowerFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (592, 1, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (627, 1, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (662, 1, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (697, 1, 32, 32), 30);
				
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1313,1245,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1345,1245,32,32), 70);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1377,1245,32,32), 70);
			}
			break;
				
			case(TileType.DungeonOne_SingleDoorHedge):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1331,1210,32,32), 100);
			}
			break;
				
			case(TileType.DungeonOne_DoubleDoorHedge):
			{
				// The hedge double door uses the usual two-cell origin and footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1366,1210,64,32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_GrateFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1412, 1245, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyBrickWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1433, 1210, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1465, 1210, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1375, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GreyBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1433, 1142, 32, 32), 100);
			}
			break;

			case(TileType.DungeonOne_YellowGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1452, 1073, 32, 32), 100);// 100
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1484, 1073, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1516, 1073, 32, 32), 30);// variation 30
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1548,1073,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1580, 1073, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1612, 1073, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1644,1073,32,32), 50);
				
			}
			break;
				
			case(TileType.DungeonOne_YellowGrassWall):
			{
				// The yellow grass wall's base cell is 35 left of its first extra cell; the extra
				// cells are then 32 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1494, 1107, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1529,1107,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1561,1107,32,32), 30);
			}
			break;
				
			case(TileType.DungeonOne_YellowGrassWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1459, 1107, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_YellowGrassWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1436, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_FloatingRedRocks):
			{
				// FloatingRedRocks is the only branch in this method that calls both AddVariant
				// and AddAnimation. Its pair (4, 0.25f) also differs from the torches' 0.2f.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1595, 1107, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1426,1176,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1499,1210,32,32), 100);
				tileinfo [(int)tiletype].AddAnimation(4,0.25f);
			}
			break;
				
			case(TileType.DungeonOne_WallWithCobweb2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1591, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WallWithCobwebInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1467, 1142, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_UpperHallWall):
			{
				// The upper-hall wall set (wall, wall 2, corner, inner corner) all read from rows
				// 1141 to 1142 and carry 100.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1535, 1141, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_UpperHallWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1567, 1141, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_UpperHallWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1500, 1141, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_UpperHallWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1601, 1142, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_PurplePillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1482, 1244, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaPavementFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1681, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1713, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1745, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1777,1038,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_LavaRockWall):
			{
				// The lava rock wall and its second version are neighbouring cells at x 1863 and
				// 1895.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1863, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaRockWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1895, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaRockWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1727, 1107, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaRockWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1646, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DoubleDoorLavaRock):
			{
				// The lava rock double door uses the standard two-cell trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1762, 1107, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_FloorMarbleTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (162, 466, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (197, 466, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (232, 466, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (267,466,32,32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (302,466,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_FloorMarblePatternTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (162, 501, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (197, 501, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (232, 501, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (267,501,32,32), 100);
				
			}
			break;
				
			case(TileType.DungeonOne_WhiteBrickWall):
			{
				// The white brick walls are neighbouring cells at x 337 and 369 on row 465.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (337, 465, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WhiteBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (369, 465, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WhiteBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (371, 499, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_WhiteBrickInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (337, 501, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GoldAndWhiteWall):
			{
				// The gold-and-white wall, its corner and its inner corner each use one cell.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (438, 465, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GoldAndWhiteWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (403, 465, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_GoldAndWhiteInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (302, 501, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_ThroneRoomRedFlag):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (406, 499, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOne_ThroneWindowHorizontal):
			{
				// The throne-room horizontal window uses the horizontal-window origin (16, 16) and
				// makes no footprint call.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (715, 436, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
			}
			break;
				
			case(TileType.DungeonOne_ThroneWindowVerticalUp):
			{
				// The throne-room vertical windows follow the same up/down origin rule as the
				// other vertical windows: 48 for up and 16 for down.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (300, 400, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,48));
			}
			break;
				
			case(TileType.DungeonOne_ThroneWindowVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (265, 399, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,16));
			}
			break;
							
			case(TileType.DungeonOne_ThroneDoor):
			{
				// The throne door is 160 pixels wide, yet its origin x stays at 48, the value used
				// for 64-wide doors, not 160 − 16. Its footprint's first argument is 5.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 465, 160, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(5,1,1,1);
			}
			break;
				
			case(TileType.DungeonOne_ThroneStairs):
			{
				// The throne stairs are 64 tall, but their origin y stays 16. The footprint's
				// second argument becomes 2, where the throne door passes 1.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 497, 160, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(5,2,1,1);
			}
			break;
				
			case(TileType.DungeonTwo_FloorSandTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (258, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (293, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (328, 264, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_FloorSandBrickTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (152, 263, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (188, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (223, 264, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_SandWall):
			{
				// The sand wall, corner, inner corner and pillar are single cells on rows 229 and
				// 400.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (501, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (432, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (711, 400, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandPillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (673, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SingleDoorWooden):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (536, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DoubleDoorSnake):
			{
				// The snake double door uses the standard two-cell trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (571, 229, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonTwo_FloorBrownTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (363, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (398, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (433, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (468, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (503, 264, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_FloorYellowPatternTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (327, 229, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (362, 229, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (397, 229, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_SandBrightWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (746, 399, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandBrightWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (862, 362, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandBrightWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (676, 400, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SphinxStatue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (638, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_FloorBrownTile2):
			{
				// The second brown floor covers x 152 to 292 on row 229, 35 apart. It ends 35
				// before the yellow pattern floor's first cell at 327.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (152, 229, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (187, 229, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (222, 229, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (257, 229, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (292, 229, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_FloorBrownPatternTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (282, 157, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (315, 157, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (348, 157, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandWall):
			{
				// The dark sand wall's cell is at (767, 35), far from its corner at (466, 229), so
				// the pieces of this set are spread across the texture.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (767, 035, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (466, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (641, 400, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandPillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (708, 229, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_FloorDecoSquare):
			{
				// FloorDecoSquare is a 64x64 region with footprint (2, 2, 1, 1). Its origin y
				// stays at 16, where the 64-tall trees and vertical pieces use a larger y.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (110, 055, 64, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
				
			}
			break;
				
			case(TileType.DungeonTwo_SandEdgeWall):
			{
				// The sand-edge wall pieces and statue are single cells near rows 400 to 436.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (646, 436, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandEdgeWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (681, 436, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandEdgeWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (606, 400, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_SandEdgeStatue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (611, 436, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandTorch):
			{
				// DarkSandTorch is a single 32x32 cell, and its origin (16, 16) is half of each
				// side. It uses the common (4, 0.2f) animation pair.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (473, 399, 32, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonTwo_ExtraSandFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (258, 264, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (293, 264, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (328, 264, 32, 32), 50);
				
				// Five more cells follow along y 1073, from 1254 to 1382, 32 apart, each with 20.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1254,1073,32,32), 20);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1286,1073,32,32), 20);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1318,1073,32,32), 20);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1350,1073,32,32), 20);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1382,1073,32,32), 20);
			}
			break;
				
			case(TileType.DungeonTwo_PillarWall):
			{
				// 080 is decimal eighty. The extra cells step by 32, 32, 35 and 35, so their
				// spacing is not uniform.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1256, 1107, 32, 32), 080);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1288,1107,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1320,1107,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1355,1107,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1390,1107,32,32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1425,1107,32,32), 010);
			}
			break;
				
			case(TileType.DungeonTwo_PillarWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1221, 1107, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_PillarWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1219, 1073, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_MetalFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1417, 1073, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_CageWall):
			{
				// The cage wall, corner and inner corner each use one cell with 100.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1232, 1141, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_CageWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1274, 1174, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_CageWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1366, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DoubleDoorMetal):
			{
				// The metal double door uses the standard two-cell trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1267, 1141, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandNoWall):
			{
				// The dark sand no-wall pieces are single cells near rows 1142 to 1244.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1551, 1244, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandNoWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1516, 1244, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandNoWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1636, 1142, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_DarkSandNoWallTorch):
			{
				// This torch matches DarkSandTorch: one cell, origin (16, 16) and the pair (4,
				// 0.2f).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1631, 1210, 32, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonTwo_YellowTempleFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1471, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1506, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1541, 1038, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_YellowTempleWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1620, 1243, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_YellowTempleWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1585, 1243, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_YellowTempleWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1576, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_YellowTempleTorch):
			{
				// The yellow temple torch repeats the single-cell torch recipe.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1603, 1277, 32, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonTwo_DoubleDoorYellowTemple):
			{
				// The yellow temple double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1655, 1243, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonTwo_RedTempleFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1706, 1142, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1738, 1142, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1770, 1142, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_RedTempleWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1660, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_RedTempleWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1625, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_RedTempleWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1671, 1142, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_RedTempleTorch):
			{
				// The red temple torch repeats the single-cell torch recipe.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1763, 1210, 32, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonTwo_DoubleDoorRedTemple):
			{
				// The red temple double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1695, 1176, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonTwo_LavaRockFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1679, 1073, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1711, 1073, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1743, 1073, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1775, 1073, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwo_LavaBrickWall):
			{
				// The lava brick walls are neighbours at 1796 and 1828; the corner sits 35 before
				// the first of them, at 1761.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1796, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1828, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1761, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwo_LavaBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1611, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_FloorIceTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (293, 536, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (325, 536, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (389, 536, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (421, 536, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_FloorSnowTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (472, 464, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (507, 464, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (001, 563, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 563, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (33, 563, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (65, 563, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (97, 563, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_SnowBrickWall):
			{
				// The two snow brick walls are neighbouring cells at x 543 and 575.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (543, 476, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (575, 476, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcicleSnowWall):
			{
				// The icicle wall's extra cells step leftward from the base: 505, 474, then 441.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (505, 499, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (474, 499, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (441, 499, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (405, 399, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcicleSnowWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (439, 399, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (456, 534, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcicleSnowWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (491, 534, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_DoubleDoorSnow):
			{
				// The snow double door sits at (335, 399), and the snow stairs below it sit 32
				// rows lower at (335, 431), with the same trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (335, 399, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonThree_DoubleStairsSnow):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (335, 431, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonThree_FloorWhiteTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (141, 640, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (173, 640, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (205, 640, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (237, 640, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_FloorWhitePatternTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (141, 672, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (173, 672, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (205, 672, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (237, 672, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_IcyWall):
			{
				// The icy wall and snow railing sets alternate branch by branch; each piece is a
				// single cell.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (590, 657, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowRailing):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (440, 638, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcyWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (555, 657, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowRailingCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (405, 638, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcyWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (406, 673, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowRailingInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (441, 673, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_DoubleDoorIcy):
			{
				// The icy double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (695, 686, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
											
			case(TileType.DungeonThree_DoubleDoorRound):
			{
				// The round double door at y 638 and the blue stairs at y 670 share x 339 and the
				// standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (339, 638, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonThree_DoubleStairsBlue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (339, 670, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonThree_FloorIcyDecoSquare):
			{
				// FloorIcyDecoSquare repeats FloorDecoSquare's 64x64 setup exactly: origin (48,
				// 16) and footprint (2, 2, 1, 1).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (272, 639, 64, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
			}
			break;
				
			case(TileType.DungeonThree_IcePillar):
			{
				// The ice pillar, crystal and purple ice pillar are single decorative cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (660, 657, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_CrystalDeco):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (625, 657, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcePillarPurple):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (475, 638, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_FloorSnowflakeTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1061, 686, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1093, 686, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_IcePillarWall):
			{
				// The ice pillar wall pieces are single cells at rows 651 and 686.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1026, 651, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcePillarWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1060, 651, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_IcePillarInnerWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1026, 686, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (772, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (804, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (836, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (868, 1038, 32, 32), 100);
				
			}
			break;

			case(TileType.DungeonThree_WaterStoneTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (903, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (935, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (967, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (999, 1038, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_WaterWall):
			{
				// The water wall set (wall, wall 2, corner, inner corner) uses single cells near
				// row 1072.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (806, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (838, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (771, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1034, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterStatue):
			{
				// The water statue, pipe and drain are single decorative cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (873, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterPipe):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (908, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_WaterDrain):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1183, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_MossyWaterGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1069, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1101, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1133, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1165, 1038, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_MossyWaterStoneTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1235, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1267, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1299, 1038, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1331, 1038, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_MossyWaterWall):
			{
				// The mossy water wall's base carries 50 and its two extra cells 30 each. The
				// second wall's cells each sit just right of the matching cell here.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (974, 1072, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1043,1072,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1113,1072,32,32), 30);
			}
			break;
				
			case(TileType.DungeonThree_MossyWaterWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1006, 1072, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1078,1072,32,32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1148,1072,32,32), 30);
			}
			break;
				
			case(TileType.DungeonThree_MossyWaterWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (942, 1072, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_MossyWaterWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1200, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_LilyPadTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (462, 1323, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (497, 1310, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (532, 1310, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_LilyRockTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (567, 1310, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (602, 1310, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (637, 1310, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_LilyWall):
			{
				// The lily wall, corner and inner corner are single cells with 100.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (672, 1310, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_LilyWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (706, 1309, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_LilyWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (741, 1310, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowPatternTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (776, 1314, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (809, 1314, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (841, 1314, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (874, 1314, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_SnowRockTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (907, 1314, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThree_SnowWaterfall):
			{
				// The waterfall has its own animation pair, (6, 0.15f), different from the
				// torches' (4, 0.2f).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (496, 1344, 32, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(6, 0.15f);
			}
			break;
				
			case(TileType.DungeonThree_SnowWall):
			{
				// The snow wall set steps 34 to 35 pixels along row 1314.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (942, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (976, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SnowWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1011, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_RuinGrassyTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1689, 1314, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1724, 1314, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_RuinRockTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1759, 1314, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1794, 1314, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1829, 1314, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_RuinWall):
			{
				// The ruin wall, corner, inner corner and pipe are single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1549, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_RuinWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1514, 1313, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_RuinWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1654, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_RuinPipe):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1619, 1314, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_SingleDoorRuin):
			{
				// The single ruin door takes one cell and no footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1584, 1313, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThree_CaveGrassyTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1736, 1279, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1770, 1279, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_CaveRockTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1805, 1279, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1840, 1279, 32, 32), 30);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1875, 1279, 32, 32), 30);
				
			}
			break;
				
			case(TileType.DungeonThree_CaveWall):
			{
				// The cave wall, its corner, inner corner and glow pass 50 even though none of
				// them adds variants.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1828, 1244, 32, 32), 50);
			}
			break;
				
			case(TileType.DungeonThree_CaveGrassWall):
			{
				// The grass cave wall adds one extra cell at (1898, 1244) with 30.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1793, 1244, 32, 32), 50);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1898,1244,32,32), 30);
			}
			break;
				
			case(TileType.DungeonThree_CaveWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1721, 1243, 32, 32), 50);
			}
			break;
				
			case(TileType.DungeonThree_CaveWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1863, 1244, 32, 32), 50);
			}
			break;
				
			case(TileType.DungeonThree_CaveGlow):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1757, 1244, 32, 32), 50);
			}
			break;
				
			case(TileType.DungeonThree_DoubleDoorCave):
			{
				// The cave double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1933, 1245, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_FloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (632, 553, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (663, 553, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (695, 553, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (727, 553, 32, 32), 010);
				
			}
			break;

			case(TileType.DungeonFour_FloorPartialGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (527, 553, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (561, 553, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (596, 553, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorBrownTempleTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (564, 623, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (596, 623, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (628, 623, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (660, 623, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorBrownTempleGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 665, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (036, 665, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (071, 665, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorDarkGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1469, 814, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1501, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1533, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1565, 814, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorShiningGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1597, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1629, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1661, 814, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorMossTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1486, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1518, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1550, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1582, 711, 32, 32), 010);
				
				// The second group starts at 1747. The gap between the groups, 1617 to 1713, holds
				// the moss concrete floor's four cells.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1747, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1779, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1811, 711, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorMossConcreteTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1617, 711, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1649, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1681, 711, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1713, 711, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorYellowTempleTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1919, 745, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1951, 745, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1983, 745, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (2015, 745, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFour_FloorYellowTempleGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1696, 814, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1728, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1760, 814, 32, 32), 010);
				
			}
			break;

			case(TileType.DungeonFour_LowStoneWall):
			{
				// The low stone wall set uses single cells near rows 570 to 605.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (207, 570, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_LowStoneWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (241, 570, 32, 32), 100);
				// This corner is the only wall corner that calls AddAnimation, using the common
				// pair.
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonFour_LowStoneWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (206, 605, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_GrassWall1):
			{
				// The two grass walls are neighbouring cells at 140 and 172.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (140, 570, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_GrassWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (172, 570, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_GrassWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (576, 442, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_GrassWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (456, 569, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_StoneWall):
			{
				// The stone wall set uses single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (241, 604, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_StoneWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (542, 442, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_StoneWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (491, 569, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_FullGrassWall1):
			{
				// The two full grass walls are neighbours at 346 and 378.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (346, 604, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_FullGrassWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (378, 604, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_FullGrassWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (559, 587, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_FullGrassWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (594, 588, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_BrownTempleWall):
			{
				// The brown temple wall set uses single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (413, 604, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_BrownTempleWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (525, 587, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_BrownTempleWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (106, 665, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_ShiningGrassWall):
			{
				// The shining grass wall has five cells along y 779, 32 apart; the base carries
				// 100 and the four extra cells 10.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1486, 779, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1518, 779, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1550, 779, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1582, 779, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1614, 779, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonFour_ShiningGrassWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1164, 570, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_ShiningGrassWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1130, 570, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_WoodWall):
			{
				// The two wood walls interleave: the base cells are at 1486 and 1518, and their
				// extra cells at 1550 and 1582.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1486, 745, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1550, 745, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonFour_WoodWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1518, 745, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1582, 745, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonFour_WoodWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1648, 779, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_WoodWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1243, 273, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_DarkGrassEdge):
			{
				// The dark grass edge carries 40 on its base, 20 on the next three cells of row
				// 358, and 10 on the three cells of row 392.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1060, 358, 32, 32), 40);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1092,358,32,32), 20);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1124,358,32,32), 20);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1156,358,32,32), 20);
				
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1026,392,32,32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1058,392,32,32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1090,392,32,32), 10);
			}
			break;
				
			case(TileType.DungeonFour_DarkGrassEdgeCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1025, 358, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_DarkGrassEdgeInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1191, 356, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_TempleMossWall):
			{
				// The temple moss wall gives its third cell 040 and the others 020.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1718, 745, 32, 32), 020);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1750, 745, 32, 32), 020);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1782, 745, 32, 32), 040);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1814, 745, 32, 32), 020);
			}
			break;
				
			case(TileType.DungeonFour_TempleMossWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1683, 745, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_TempleMossWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1846, 711, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_YellowTempleWall):
			{
				// The yellow temple wall set uses single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1948, 710, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_YellowTempleWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1717, 779, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_YellowTempleWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1795, 814, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_DoubleDoorGrass):
			{
				// The grass door (y 587), the stairs (y 619) and the temple door (y 653) share x
				// 695 and the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (695, 587, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_DoubleDoorTemple):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (695, 653, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_DoubleStairs):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (695, 619, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_WindowGrassTileHorizontal):
			{
				// The DungeonFour windows follow the same origins as the other windows: (16, 16)
				// for horizontal, 48 for vertical up and 16 for vertical down.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (139, 605, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
			}
			break;
				
			case(TileType.DungeonFour_WindowGrassTileVerticalUp):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (105, 599, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 48));
			}
			break;
				
			case(TileType.DungeonFour_WindowGrassTileVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (035, 598, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
			}
			break;
				
			case(TileType.DungeonFour_WindowTileHorizontal):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (628, 588, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
			}
			break;
				
			case(TileType.DungeonFour_WindowTileVerticalUp):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (070, 599, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 48));
			}
			break;
				
			case(TileType.DungeonFour_WindowTileVerticalDown):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 598, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
			}
			break;
				
			case(TileType.DungeonFour_Statue):
			{
				// The statue base carries 010 and its extra cell 100.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (276, 604, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (311, 604, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_GrassDeco):
			{
				// The grass decoration uses the same 10 then 100 arrangement as the statue.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (376, 570, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (410, 570, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_TempleStatue):
			{
				// The temple statue has no extra cells and passes 010.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (529, 621, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonFour_TempleGrassDeco):
			{
				// The temple grass decoration reverses the statue's order: the base carries 100
				// and the extra cell 010.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (477, 604, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (445, 604, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonFour_DoubleDoorLogTrunk):
			{
				// The log trunk double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1418, 725, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_TreeTrunks):
			{
				// The tree trunks have three cells 35 apart; the base carries 100 and the others
				// 10.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1199, 570, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1234, 570, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1269, 570, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonFour_DoubleDoorGate):
			{
				// The gate double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1617, 745, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_SingleDoorGate):
			{
				// The gate and moss single doors and the moss statue are single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1683, 779, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_SingleDoorMoss):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1884, 745, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_StatueMoss):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1849, 745, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFour_DoubleDoorYellowTemple):
			{
				// The DungeonFour yellow temple double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1881, 710, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFour_YellowTempleGrassDeco):
			{
				// The yellow temple grass decoration has a base with 100 and an extra cell with
				// 10.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1980, 710, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (2012, 710, 32, 32), 010);
			}
			break;

			case(TileType.Boss_DarkThroneRoomFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1178, 814, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1210, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1242, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1274, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1306, 814, 32, 32), 010);
				
			}
			break;
				
			case(TileType.Boss_DarkThroneRoomFloorTilePattern):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1338, 814, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1370, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1402, 814, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1434, 814, 32, 32), 010);
				
			}
			break;
				
			case(TileType.Boss_DarkThroneRoomWall):
			{
				// The boss wall, corner and inner corner are single cells near rows 617 to 651.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1061, 617, 32, 32), 100);
			}
			break;
				
			case(TileType.Boss_DarkThroneRoomWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1094, 651, 32, 32), 100);
			}
			break;
				
			case(TileType.Boss_DarkThroneRoomWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1026, 617, 32, 32), 100);
			}
			break;
				
			case(TileType.Boss_DarkThroneRoomFlag):
			{
				// The boss flag is a single cell just right of the wall cell, at 1096.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1096, 617, 32, 32), 100);
			}
			break;
				
			case(TileType.GoldenVault_MeshFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1830, 814, 32, 32), 100);
				
			}
			break;
				
			case(TileType.GoldenVault_GearWall1):
			{
				// The two gear walls are neighbouring cells at 1785 and 1817.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1785, 779, 32, 32), 100);
			}
			break;
				
			case(TileType.GoldenVault_GearWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1817, 779, 32, 32), 100);
			}
			break;
				
			case(TileType.GoldenVault_GearWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1751, 779, 32, 32), 100);
			}
			break;
				
			case(TileType.GoldenVault_GearWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1865, 814, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonExteriorGoldWall):
			{
				// The gold exterior wall repeats the first exterior wall's 64x160 size and (48,
				// 144) origin, and also makes no footprint call.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (266, 930, 64, 160), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,144));
			}
			break;
				
			case(TileType.DungeonExteriorGoldGate):
			{
				// The gold gate matches the first gate's 160x66 size, (16, 50) origin and (4, 1,
				// 1, 1) footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 1084, 160, 66), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,50));
				tileinfo [(int)tiletype].SetUpFootPrint(4,1,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorForestWall):
			{
				// The forest wall follows the same 64x160 and (48, 144) recipe.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (162, 1083, 64, 160), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,144));
			}
			break;
				
			case(TileType.DungeonExteriorForestGate):
			{
				// The forest gate follows the same 160x66 gate recipe.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 1151, 160, 66), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,50));
				tileinfo [(int)tiletype].SetUpFootPrint(4,1,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorIceWall):
			{
				// The ice wall follows the exterior wall recipe as well.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (229, 1092, 64, 160), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,144));
			}
			break;

			case(TileType.DungeonExteriorIceGate):
			{
				// The ice gate is 69 tall, so its origin y becomes 53 (69 − 16). Each taller gate
				// follows the same height-minus-16 rule.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 1290, 160, 69), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,53));
				tileinfo [(int)tiletype].SetUpFootPrint(4,1,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorSnowFloor):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (181, 1601, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (181, 1633, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (213, 1601, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (213, 1633, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (181, 1665, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (213, 1665, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorSnowGround):
			{
				// The snow ground is a single cell.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (534, 1064, 32, 32), 100);
			}
			break;
								
			case(TileType.DungeonExteriorSnowTree):
			{
				// The snow tree has three rectangles of different sizes (64x89, 60x82, 51x73), all
				// sharing the origin (48, 80) and the footprint set after them.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (748, 1349, 64, 89), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle(290,1424,60,82),100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle(351,1424,51,73),100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,80));
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorSnowBush):
			{
				// The snow bush is a single cell.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (461, 1357, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonExteriorSnowTreeStump):
			{
				// The snow stump is 31x27, smaller than a full cell in both directions.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (295, 1162, 31, 27), 100);
			}
			break;
				
			case(TileType.DungeonExteriorSnowEdgeTree):
			{
				// The snow edge tree copies EdgeTree's 61x103 size, (48, 88) origin and (2, 2, 1,
				// 1) footprint.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (228, 1424, 61, 103), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,88));
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorSnowEdgeGrassTop):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (282, 1665, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (314, 1665, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (346, 1665, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (378, 1665, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorSnowEdgeGrassBottom):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (281, 1698, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (313, 1698, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (345, 1698, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (377, 1698, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonExteriorSnowEdgeGrassLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1306, 1677, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1306, 1709, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1306, 1741, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1306, 1773, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1306, 1805, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonExteriorSnowEdgeGrassBottomCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1306, 1837, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonExteriorSnowEdgeGrassTopCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (248, 1665, 32, 32), 100);
			}
			break;

			case(TileType.DungeonExteriorSnowEdgeGrass):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (696, 1344, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorDesertWall):
			{
				// The desert wall follows the exterior wall recipe.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (162, 1246, 64, 160), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,144));
			}
			break;
				
			case(TileType.DungeonExteriorDesertGate):
			{
				// The desert gate is 71 tall, so its origin y becomes 55 (71 − 16).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 1218, 160, 71), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,55));
				tileinfo [(int)tiletype].SetUpFootPrint(4,1,1,1);
			}
			break;
				
			case(TileType.DungeonExteriorDesertFloor):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (494, 995, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (526, 995, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (558, 995, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonExteriorDesertEdgeTop):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (412, 1665, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorDesertGround):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (363, 1168, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (328, 1168, 32, 32), 010);
			}
			break;
				
			case(TileType.DungeonExteriorDesertCactus):
			{
				// The cactus is 28x31, not a full 32x32 cell.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (427, 1391, 28, 31), 100);
			}
			break;
				
			case(TileType.DungeonExteriorDesertRocks):
			{
				// This 62x50 region is the same one DesertRock_OverWorld uses. Here it gets no
				// origin or footprint call; there it does.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 1529, 62, 50), 100);
			}
			break;
				
			case(TileType.DungeonExteriorDesertEdgeBottom):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (412, 1697, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorDesertEdgeInnerCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (248, 1597, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorDesertEdgeCorner):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (248, 1629, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonExteriorGORSDWall):
			{
				// The GORSD wall follows the exterior wall recipe.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (162, 1407, 64, 160), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,144));
			}
			break;
				
			case(TileType.DungeonExteriorGORSDGate):
			{
				// The GORSD gate is 167 tall, so its origin y is 151 (167 − 16), keeping the gate
				// rule. Its x stays 16.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 1360, 160, 167), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16,151));
				tileinfo [(int)tiletype].SetUpFootPrint(4,1,1,1);
			}
			break;
				
			case(TileType.ForbiddenZoneBuyFootprint):
			{
				// Like Empty, this branch uses a zero-size region. It also sets origin (0, 0)
				// explicitly and makes no DrawTexture assignment.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (000, 000, 000, 000), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(0,0));
				// This is the only footprint in the method whose last two arguments are 0.
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,0,0);
			}
			break;
				
			case(TileType.DungeonFive_BrownPatternFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (394, 995, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (426, 995, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (458, 995, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_RedPatternFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (400, 1064, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (432, 1064, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (464, 1064, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_MeshFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (333, 1064, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (365, 1064, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_PurplePatternFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (398, 1133, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (430, 1133, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (462, 1133, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_PurpleDirtTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (331, 1133, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (363, 1133, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_LavaMeshTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (497, 1133, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (529, 1133, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_BlueDarkFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (463, 1168, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (430, 1168, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (398, 1168, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_BlueLightFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (497, 1173, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (530, 1173, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (561, 1173, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_GrassyTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (229, 1288, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (261, 1288, 32, 32), 070);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (293, 1288, 32, 32), 070);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (325, 1288, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (357, 1288, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (389, 1288, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (421, 1288, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_RuneTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (229, 1256, 32, 32), 050);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (261, 1256, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (293, 1256, 32, 32), 070);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (325, 1256, 32, 32), 070);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (357, 1256, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (389, 1256, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (421, 1256, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (453, 1256, 32, 32), 010);
				// The ninth rune cell sits on the grassy floor's row, at (453, 1288), just right
				// of that floor's last cell at 421.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (453, 1288, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_PaleFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (620, 1208, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (652, 1208, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (684, 1208, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (716, 1208, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_GreyDarkFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (668, 1168, 32, 32), 010);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (700, 1168, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (732, 1168, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_LilacLightFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (876, 1107, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_LilacDarkFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (911, 1107, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_StatueDarkFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1120, 1107, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_StatueLightFloorTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1085, 1107, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_DarkGrateTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1171, 1175, 32, 32), 010);
				
			}
			break;
				
			case(TileType.DungeonFive_DarkDirtTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1040, 1175, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1072, 1175, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1104, 1175, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1136, 1175, 32, 32), 10);
				
			}
			break;
				
			case(TileType.DungeonFive_EyeGrassTile):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (888, 1210, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (920, 1210, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (952, 1210, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (986, 1210, 32, 32), 10);
				
			}
			break;
				
			case(TileType.DungeonFive_FleshFloorTiles):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1334, 1142, 32, 32), 080);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1366, 1142, 32, 32), 080);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1398, 1142, 32, 32), 100);
				
				// The second group sits on row 1210, 35 apart, each with 10.
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1192, 1210, 32, 32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1227,1210,32,32), 10);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1262, 1210, 32, 32), 10);
			}
			break;
				
			case(TileType.DungeonFive_BrownPillarWall):
			{
				// The two brown pillar walls are neighbours at 526 and 558; the corner and inner
				// corner are elsewhere.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (526, 1029, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_BrownPillarWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (558, 1029, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_BrownPillarWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (389, 1029, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_BrownPillarWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (296, 1093, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_RedBrickWall):
			{
				// The two red brick walls are neighbours at 437 and 469.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (437, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_RedBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (469, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_RedBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (332, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_RedBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (499, 1064, 32, 32), 100);
			}
			break;

			case(TileType.DungeonFive_PurpleBrickWall):
			{
				// The two purple brick walls are neighbours at 504 and 536.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (504, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_PurpleBrickWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (536, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_PurpleBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (359, 994, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_PurpleBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (296, 1128, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_BlueBrickWall):
			{
				// The blue brick set has one wall plus a corner and an inner corner.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (599, 1138, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_BlueBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (633, 1137, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_BlueBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (564, 1138, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_GrassRockWall):
			{
				// The grass rock wall's two extra cells, 35 apart, carry 040 each.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (296, 1221, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (331, 1221, 32, 32), 040);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (366, 1221, 32, 32), 040);
			}
			break;
				
			case(TileType.DungeonFive_GrassRockWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (400, 1221, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_GrassRockWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (596, 1173, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LanturnWall):
			{
				// The lantern wall set uses single cells; the Lanturn decoration further down sits
				// between the wall and its corner on row 1242.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (620, 1242, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LanturnWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (686, 1242, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LanturnWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (435, 1221, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LilacBrickWall):
			{
				// The lilac brick wall, corner and inner corner are single cells near row 1107.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (806, 1107, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LilacBrickWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (771, 1106, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LilacBrickWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (841, 1107, 32, 32), 100);
			}
			break;

			case(TileType.DungeonFive_StatueWall):
			{
				// The statue wall set uses single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (980, 1107, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_StatueWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (945, 1106, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_StatueWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1015, 1106, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_DirtRockWall):
			{
				// The dirt rock wall set uses single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1005, 1175, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_DirtRockWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (970, 1174, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_DirtRockWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1241, 1174, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_EyeWall1):
			{
				// EyeWall1, EyeWall2 and EyeWallCorner share the animation pair (6, 0.16f) and
				// make no origin call.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (228, 1356, 32, 32), 100);
				tileinfo [(int)tiletype].AddAnimation(6,0.16f);
			}
			break;
				
			case(TileType.DungeonFive_EyeWall2):
			{
				// The eye walls form a column at x 228: the corner at y 1322, wall 1 at 1356 and
				// wall 2 at 1390, 34 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (228, 1390, 32, 32), 100);
				tileinfo [(int)tiletype].AddAnimation(6,0.16f);
			}
			break;
				
			case(TileType.DungeonFive_EyeWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (228, 1322, 32, 32), 100);
				tileinfo [(int)tiletype].AddAnimation(6, 0.16f);
			}
			break;
				
			case(TileType.DungeonFive_EyeWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (427, 1357, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_FleshWall):
			{
				// The two flesh walls are neighbours at 1309 and 1341.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1309, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_FleshWall2):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1341, 1176, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_FleshWallCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1296, 1210, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_FleshWallInnerCorner):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1401, 1038, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_SnakeStatue):
			{
				// The snake statue, rabbit statue and grass pillar are single decorative cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (491, 1029, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_RabbitStatue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (402, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_GrassPillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (631, 1172, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_WallRootsHorizontal):
			{
				// The horizontal roots cover a two-column, three-row grid (x 487 and 553, y 1208
				// to 1272) of 64x32 cells. The base carries 100, three cells 50 and two cells 30.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (487, 1240, 064, 032), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (487, 1272, 064, 032), 050);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (553, 1240, 064, 032), 050);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (553, 1208, 064, 032), 050);
				
				tileinfo [(int)tiletype].AddVariant (new Rectangle (487, 1208, 064, 032), 030);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (553, 1272, 064, 032), 030);
				
				// The origin is set after all six rectangles, so they share it. Unlike the 64x32
				// doors, roots get no footprint call.
				tileinfo [(int)tiletype].SetCustomDrawOrigin (new Vector2 (16, 16));
			}
			break;
				
			case(TileType.DungeonFive_WallRootsVerticalUp):
			{
				// The upward roots are 32x64, at x 673, 705 and 737, with values 100, 50 and 30,
				// and origin y 48.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (673, 1102, 032, 064), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (705, 1102, 032, 064), 050);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (737, 1102, 032, 064), 030);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 48));
			}
			break;
				
			case(TileType.DungeonFive_WallRootsVerticalDown):
			{
				// The downward roots use the same columns 64 rows higher, at y 1038, with origin y
				// 16.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (673, 1038, 032, 064), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (705, 1038, 032, 064), 050);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (737, 1038, 032, 064), 030);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
			}
			break;
				
			case(TileType.DungeonFive_Lanturn):
			{
				// The lantern cell at 652 sits between the lantern wall at 620 and the lantern
				// corner at 686.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (652, 1242, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_HorseStatue):
			{
				// The horse statue is a single cell.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1050, 1106, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_LilacTorchHorizontal):
			{
				// The lilac horizontal torch combines the 64x32 horizontal origin (16, 16) with
				// the pair (4, 0.2f).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (971, 1141, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonFive_LilacTorchVerticalUp):
			{
				// The lilac torch pointing up uses origin (16, 48) on a 32x64 region.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (755, 1207, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 48));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonFive_LilacTorchVerticalDown):
			{
				// The lilac torch pointing down uses origin (16, 16) on a 32x64 region.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (838, 1141, 32, 64), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(16, 16));
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.DungeonFive_FleshEyeball):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (619, 1276, 32, 32), 100);
				// The flesh eyeball passes (8, 0.2f) and makes no origin call.
				tileinfo [(int)tiletype].AddAnimation(8, 0.2f);
			}
			break;
				
			case(TileType.DungeonFive_DoubleDoorBrownPillar):
			{
				// The brown pillar double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (424, 1029, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_SingleDoorRedBrick):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (367, 1098, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_DoubleDoorPurpleGoat):
			{
				// The purple goat door sits at y 1037 and the purple stairs at y 1069, 32 rows
				// lower, at the same x.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (593, 1037, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_DoubleStairsPurple):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (593, 1069, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_DoubleDoorLava):
			{
				// The lava double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (331, 1167, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_DoubleDoorBlue):
			{
				// The blue double door spans x 571 to 634. The blue single door sits 3 pixels past
				// it, at 638.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (571, 1103, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_SingleDoorBlue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (638, 1103, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_SingleDoorGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (721, 1242, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_DoubleDoorLilac):
			{
				// The lilac door at y 1142 and the lilac stairs at y 1173 share x 772 and the
				// standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (772, 1142, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_DoubleStairsLilac):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (772, 1173, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_DoubleDoorStatue):
			{
				// The statue double door uses the standard trio.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1155, 1107, 64, 32), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48, 16));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.DungeonFive_SingleDoorDirt):
			{
				// The dirt and eye single doors are single cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1206, 1174, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFive_SingleDoorEye):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (426, 1322, 32, 32), 100);
			}
			break;


			case(TileType.DungeonOneBGEmpty):
			{
				// The background set starts here. None of the numbered dungeon background branches
				// assigns DrawTexture, so they all read from the constructor's texture.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (283, 1629, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOneBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (316, 1629, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonOneBGDarkRocks):
			{
				// The DungeonOne dark rock background uses five cells from two rows, 1596 and
				// 1629, plus one at 1563.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (349, 1629, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (382, 1629, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (327, 1563, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (283, 1596, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (316, 1596, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonOneBGBrightRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (349, 1596, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (382, 1596, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwoBGEmpty):
			{
				// The DungeonTwo background cells sit around rows 1529 and 1562, 32 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (229, 1562, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwoBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (325, 1529, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwoBGLushGrass):
			{
				// The lush grass background has two cells, 32 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (229, 1529, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (261, 1529, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwoBGBrightGrass):
			{
				// The bright grass background uses three cells: one on row 1529 and two on row
				// 1562.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (293, 1529, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (293, 1562, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (261, 1562, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThreeBGEmpty):
			{
				// The DungeonThree background cells sit on rows 1667 and 1700.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (447, 1700, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThreeBGRockyFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (447, 1667, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThreeBGBigRocks):
			{
				// The big rocks and skulls backgrounds each use two cells, 32 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (479, 1700, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (511, 1700, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonThreeBGSkulls):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (479, 1667, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (511, 1667, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFourBGEmpty):
			{
				// The DungeonFour background cells sit on rows 1689 and 1721.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (546, 1689, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFourBGLushGrass):
			{
				// The lush grass background takes three cells from a 2x2 block at x 610/642 and y
				// 1689/1721.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (610, 1689, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (642, 1689, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (610, 1721, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFourBGLightBushes):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (578, 1721, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (546, 1721, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFourBGDarkBushes):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (578, 1689, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (642, 1721, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFourBGRocks):
			{
				// The rock and stump backgrounds come from row 1460, outside the DungeonFour
				// background block.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (404, 1460, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (436, 1460, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFourBGTreeStump):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (469, 1460, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFiveBGEmpty):
			{
				// The DungeonFive background cells sit on rows 1688 and 1721.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (677, 1721, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFiveBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (773, 1721, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFiveBGRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (677, 1688, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (710, 1688, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFiveBGSpikes):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (709, 1721, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (741, 1721, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFiveBGSkulls):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (775, 1688, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (743, 1688, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSixBGEmpty):
			{
				// The DungeonSix background cells sit on rows 1688 and 1721, starting at x 808.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (808, 1721, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonSixBGWoodFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (840, 1721, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (872, 1721, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSixBGBrickFloor):
			{
				// The brick floor background steps by 33: 809, 842, 875.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (809, 1688, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (842, 1688, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (875, 1688, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSixBGBox):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (904, 1721, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonSevenBGEmpty):
			{
				// The DungeonSeven background mixes row 1730 with row 1917 for the brick floor and
				// paper cells.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (939, 1730, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonSevenBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (971, 1730, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonSevenBGBrickFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1066, 1917, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1099, 1917, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1132, 1917, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSevenBGPapers):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1003, 1730, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1165, 1917, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSevenBGTable):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1035, 1730, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1067, 1730, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonEightBGEmpty):
			{
				// The DungeonEight background cells sit on row 1836, from x 1175 to 1271.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1175, 1836, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonEightBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1207, 1836, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonEightBGRockyFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1271, 1836, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonEightBGPillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1239, 1836, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonEightBGTorch):
			{
				// This torch makes no origin call and uses the common (4, 0.2f) pair.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1172, 1803, 32, 32), 100);
				tileinfo [(int)tiletype].AddAnimation (4, 0.2f);
			}
			break;
				
			case(TileType.DungeonNineBGEmpty):
			{
				// The DungeonNine background cells sit on rows 1768 and 1882.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1076, 1882, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonNineBGDarkRocks):
			{
				// The dark rocks background has four cells from 1172 to 1271, 33 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1172, 1768, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1205, 1768, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1238, 1768, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1271, 1768, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonNineBGRock):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1139, 1768, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonNineBGDrain):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1140, 1882, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonNineBGBarrel):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1108, 1882, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTenBGEmpty):
			{
				// The DungeonTen background cells sit on rows 1734 and 1848.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1140, 1848, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTenBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1108, 1848, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTenBGDarkRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1238, 1734, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1172, 1734, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1139, 1734, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTenBGRock):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1106, 1734, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTenBGLogs):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1205, 1734, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1271, 1734, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonElevenBGEmpty):
			{
				// The DungeonEleven background cells sit on rows 1668 and 1700, from x 1143 to
				// 1271.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1175, 1668, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonElevenBGGrassFloor):
			{
				// The grass floor background uses five cells across both rows.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1143, 1668, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1207, 1668, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1143, 1700, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1239, 1700, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1271, 1700, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonElevenBGLightGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1175, 1700, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonElevenBGPebbles):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1239, 1668, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonElevenBGRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1271, 1668, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (1207, 1700, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwelveBGTileFloor):
			{
				// The DungeonTwelve tile floor uses x 546, 578, 610 and 706. The cells at 642, 674
				// and 738 belong to the shine, gold tile and gold diamond branches.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (546, 1654, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (578, 1654, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (610, 1654, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (706, 1654, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonTwelveBGTileFloorShine):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (642, 1654, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwelveBGGoldTile):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (674, 1654, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonTwelveBGGoldDiamond):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (738, 1654, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThirteenBGEmpty):
			{
				// The DungeonThirteen background uses row 1814, with its torch at (1010, 1696).
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1138, 1814, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThirteenBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1106, 1814, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonThirteenBGTorch):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (1010, 1696, 32, 32), 100);
				// This torch uses the common pair and makes no origin call.
				tileinfo [(int)tiletype].AddAnimation (4, 0.2f);
			}
			break;
				
			case(TileType.DungeonForteenBGEmpty):
			{
				// The DungeonForteen background cells sit on row 1619, with the statue cells on
				// row 1687.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (578, 1619, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonForteenBGDarkGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (546, 1619, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (642, 1619, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (943, 1687, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonForteenBGRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (675, 1619, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonForteenBGBrightBush):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (739, 1619, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (707, 1619, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonForteenBGStatue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (975, 1687, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (910, 1687, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFifteenBGEmpty):
			{
				// The DungeonFifteen background cells all sit on row 1653, from x 772 to 964.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (772, 1653, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFifteenBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (868, 1653, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonFifteenBGWoodFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (804, 1653, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (900, 1653, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (932, 1653, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonFifteenBGRockFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (964, 1653, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (836, 1653, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSixteenBGEmpty):
			{
				// The DungeonSixteen background cells sit on row 1585, from x 563 to 691.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (563, 1585, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonSixteenBGTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (627, 1585, 32, 32), 100);
			}
			break;
				
			case(TileType.DungeonSixteenBGRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (659, 1585, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (691, 1585, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DungeonSixteenBGGlowTileFloor):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (595, 1585, 32, 32), 100);
				
			}
			break;
				
			// The Tower2 branches assign DungeonBG2, so their coordinates, such as (129, 99) here,
			// refer to that texture, not to the one used by the numbered backgrounds above.
			case(TileType.Tower2_DungeonOneBGEmpty):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (129, 099, 32, 32), 100);
				// The assignment comes after the constructor and any AddVariant calls; if it were
				// moved above the constructor line, it would write to the slot's old value
				// instead.
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonOneBGLushGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (065, 099, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonOneBGBrightGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (161, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (193, 099, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonOneStonePath):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (097, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (193, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonOneTorch):
			{
				// The Tower2 torch assigns its texture before AddAnimation and uses the common (4,
				// 0.2f) pair.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (421, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
				tileinfo [(int)tiletype].AddAnimation(4, 0.2f);
			}
			break;
				
			case(TileType.Tower2_DungeonTwoBGMud):
			{
				// The Tower2 mud background has three cells along y 67, 32 apart.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (065, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonTwoBGRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (097, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (129, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (161, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonThreeBGEmpty):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (065, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonThreeBGLushGrass):
			{
				// Its third cell is at 226, 33 past 193. The base cell (161, 33) is also used as
				// an extra cell by Tower2_DungeonThreeBGBrokenStatue.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (161, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (193, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (226, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonThreeBGBrightGrass):
			{
				// The Tower2 bright grass background has two cells at the top-left of DungeonBG2.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonThreeBGSmallRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonThreeBGBrokenStatue):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (129, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (161, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonFourBGLushFlowerGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (193, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (226, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonFourBGBrightFlowerGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (129, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (161, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonFourBGLogWall):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (065, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (097, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
			
			case(TileType.Tower2_DungeonFiveBGEmpty):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (615, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonFiveBGPillar):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (615, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonFiveBGShiningMossTile):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (647, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (711, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonFiveBGFloorTiles):
			{
				// The fourth rectangle here, (647, 33), is also the base cell of
				// Tower2_DungeonFiveBGShiningMossTile.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (647, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (679, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (711, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (647, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSixBGBigFlower):
			{
				// The big flower's extra cell is at (226, 67), far left of its base at 588.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (588, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (226, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSixBGVine):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (225, 099, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSevenBGEmpty):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (554, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSevenBGFloorTiles):
			{
				// The Tower2 floor tiles have four cells along row 99 and one more on row 67 at x
				// 387.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (291, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (323, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (355, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (387, 099, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (387, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSevenBGHole):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (291, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSevenBGStones):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (323, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (355, 067, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonSevenDarkTiles):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (259, 067, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (259, 099, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonEightBGEmpty):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (291, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonEightBGFloorTiles):
			{
				// The DungeonEight floor tiles have three cells on row 1 and two on row 33.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (291, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (323, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (355, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (323, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (355, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonEightBGHole):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (259, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonEightBGStones):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (387, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (387, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonEightBGDarkTiles):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (259, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonNineBGEmpty):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (549, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonNineBGLushGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (421, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (421, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonNineBGBrightGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (582, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (582, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonNineBGShiningGrass):
			{
				// The shining grass background includes both cells of
				// Tower2_DungeonNineBGLushGrass, (421, 1) and (421, 33), plus three more on row 1.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (421, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (453, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (485, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (517, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (421, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonNineBGStump):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (549, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonTenBGEmpty):
			{
				// The Tower2 DungeonTen cells sit between x 811 and 971 on rows 1 and 33.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (811, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonTenBGLushGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (971, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (875, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (907, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (939, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonTenBGBrightGrass):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (811, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (843, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonTenBGRocks):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (843, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (875, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonTenBGMushrooms):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (907, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (939, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonElevenBGEmpty):
			{
				// The Tower2 DungeonEleven cells use x 745 and 777 on rows 1 and 33.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (777, 001, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.Tower2_DungeonElevenBGShiningFlower):
			{
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (745, 001, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (745, 033, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (777, 033, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.CorruptedTree):
			{
				// CorruptedTree uses EdgeTree's origin and footprint on a 60x103 region, one pixel
				// narrower.
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (553, 1480, 60, 103), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,88));
				tileinfo [(int)tiletype].SetUpFootPrint(2,2,1,1);
			}
			break;
				
			case(TileType.DirtPath_SingleTile_Horizontal):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (647, 1483, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DirtPath_SingleTile_Vertical):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (615, 1451, 32, 32), 100);
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Horizontal_Top):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (070, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Horizontal_Bottom):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (104, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Vertical_Left):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Vertical_Right):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (035, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Corner_TopLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Corner_TopRight):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (35, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Corner_BottomLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (070, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_Corner_BottomRight):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (239, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_SingleTile_InnerCorner_BottomLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (105, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_SingleTile_InnerCorner_BottomRight):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (137, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_SingleTile_InnerCorner_TopLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (172, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_SingleTile_InnerCorner_TopRight):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (204, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.GreyStoneTile_GrassOverworld):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 204, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 204, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (001, 236, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 236, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.BrownStoneTile_GrassOverworld):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (001, 271, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 271, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (001, 303, 32, 32), 100);
				tileinfo [(int)tiletype].AddVariant (new Rectangle (033, 303, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_SingleTile_NoLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (139, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_SingleTile_Corner_BottomLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (615, 1483, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DirtPath_SingleTile_Corner_TopLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (615, 1419, 32, 32), 100);
				
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_BottomInnerCornerWithWall_RightWall):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (174, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_TopInnerCornerWithWall_RightWall):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (274, 134, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_InnerCorner_TopLeft):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (209, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DirtPath_DoubleTile_InnerCorner_BottomRight):
			{
				// image picked from x . y
				tileinfo [(int)tiletype] = new TileInfo (new Rectangle (244, 169, 32, 32), 100);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;


			case(TileType.DangerSign):
			{
				// The danger sign is a 46x36 region on DungeonBG2 with origin (24, 22) and
				// footprint (2, 1, 1, 1).
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(973,35, 46, 36), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(24,22));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.HesheeStatue):
			{
				// The statue's origin y of 37 is its 53-pixel height minus 16.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(067,203, 37, 53), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(24,37));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.CliffEdge_IslandOne):
			{
				// This is the only branch that draws from the Overworld texture. Its 1150x607
				// region has origin (1102, 591), which is 48 in from the right edge and 16 up from
				// the bottom.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(000,000, 1150, 607), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(1102,591));
				// These are the largest footprint arguments in the method.
				tileinfo [(int)tiletype].SetUpFootPrint(36,19,36,19);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.Overworld;
			}
			break;
				
			case(TileType.BrokenBridge_TopHalf):
			{
				// The broken bridge is 96x75 with origin (63, 37). Its footprint is (3, 2, 1, 2),
				// the only one whose last argument is larger than its third.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(067,257, 96, 75), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(63,37));
				tileinfo [(int)tiletype].SetUpFootPrint(3,2,1,2);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
			
			case(TileType.SmallTree_OverWorld):
			{
				// This is the same 64x73 region as Tree's third rectangle, but with its own origin
				// (48, 62) and footprint (2, 1, 1, 1).
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(777,69, 64, 73), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,62));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.TallDarkTree_OverWorld):
			{
				// The tall dark tree is 62x134 on DungeonBG2, and its origin y of 120 is 14 above
				// the bottom edge.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(164,203, 62, 134), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(48,120));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.DesertRock_OverWorld):
			{
				// This reuses DungeonExteriorDesertRocks' 62x50 region and adds origin (32, 40)
				// and a footprint, so the two types draw the same pixels anchored differently.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(000,1529, 62, 50), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(32,40));
				tileinfo [(int)tiletype].SetUpFootPrint(2,1,1,1);
			}
			break;
				
			case(TileType.CardFusionBuilding):
			{
				// The origin (91, 103) is 16 in from the right and bottom of the 107x119 region.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(356,133, 107, 119), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(91,103));
				tileinfo [(int)tiletype].SetUpFootPrint(4,4,3,2);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			case(TileType.BreedingRanch):
			{
				// The ranch's 307x180 region has origin (299, 164): 8 in from the right and 16 up
				// from the bottom. Its footprint (10, 4, 9, 2) is the largest after the cliff
				// piece.
				tileinfo [(int)tiletype] = new TileInfo(new Rectangle(000,338, 307, 180), 100);
				tileinfo [(int)tiletype].SetCustomDrawOrigin(new Vector2(299,164));
				tileinfo [(int)tiletype].SetUpFootPrint(10,4,9,2);
				tileinfo [(int)tiletype].DrawTexture = AssetContainer.DungeonBG2;
			}
			break;
				
			}
			// Returns what the slot now holds: the object just built when a branch matched, or the
			// slot's previous content when none did, which in a freshly allocated array is the
			// default of TileInfo.
			return tileinfo[(int)tiletype];
		}
	}
}
