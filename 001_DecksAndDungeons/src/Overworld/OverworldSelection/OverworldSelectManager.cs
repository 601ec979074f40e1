/*
 * Turns a short tap on the overworld into the next overworld mode. The update reads the first
 * release-tap position from touch input. Under direct control it instead fakes a tap at the hero's
 * location when the first input is pressed. It maps the tap to a tile, applies feature, tutorial
 * and play-area blocks, and stores the selection in static fields for other code to read.
 * Buildings lead to their own views, and any other tile yields SwitchTreeToMonsterPen unless
 * premium-build or tutorial rules veto it. OverworldMode.Count is returned whenever no tap
 * qualified or the selection was vetoed.
 */
using System;
using static DecksAndDungeons.Overworld.verWorldRendering.OverWorldRenderManager;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Characters;
using GalvoVio;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.GamePlay;
using System.Runtime.CompilerServices;
using DecksAndDungeons.Overworld.BuyMonsterPen;

namespace DecksAndDungeons.Overworld.OverworldSelection
{
    class OverworldSelectManager
	{
		
		public OverworldSelectManager ()
		{
			
		}

		/// <summary>
		/// While true, taps are ignored entirely.
		/// </summary>
		internal static bool HasZoomed = false;

        /// <summary>
        /// For multi-tile buildings this holds the parent tile, not the cell that was tapped.
        /// </summary>
        internal static Vector2Int SelectedTile = new Vector2Int(0,0);

		/// <summary>
		/// TileType.Count means nothing has been selected yet.
		/// </summary>
		internal static TileType LastSelectedTileType = TileType.Count;

        /// <summary>
        /// Skin of the monster in the selected pen; reset to 0 and then filled by reference when a
        /// pen is tapped.
        /// </summary>
        internal static int SellectSkn = 0;

        internal static bool ATileIsBlocked = false;

		internal static TileType UnsellableTileBlocking = TileType.Count;

        /// <summary>
        /// CharacterType.Count means the selected tile holds no monster.
        /// </summary>
        internal static CharacterType SelectedMonsterInBuilding = CharacterType.Count;

		internal static bool ATileIsBlockedByAnUnsellable = false;
        public OverworldMode UpdateOverworldSelectManager (Player player, float DeltaTime, DecksAndDungeons.Overworld.verWorldRendering.OverWorldRenderManager overowlrdEnvironment)
		{
			OverworldMode returnmode = OverworldMode.Count;

            if (DebugFlags.IsUsingDirectControl)
            {
                // Under direct control the tap is invalidated every frame, so only a press this
                // frame creates one. The press places the tap at the hero's screen position and
                // zeroes the drag.
                player.player.touchinput.ReleaseTapArray[0].X = -10000;
                if (player.inputmap.PressedThisFrame[0])
                {
                    player.player.touchinput.TotalDragLength = 0;
                    player.player.touchinput.ReleaseTapArray[0] = GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(RealTimeController.RealTimeController.HeroLocation_PlusDirectionOffset);
                }

            }


            // A tap counts only if its X is positive and it dragged under 10 units; a 12-unit drag
            // counts as a pan and is ignored.
            if (
                player.player.touchinput.ReleaseTapArray[0].X > 0 &&
                player.player.touchinput.TotalDragLength < 10 &&
                !HasZoomed &&
                !FeatureFlags.BuildPensOrCutDownTreesDisabled)
			{
				if (DebugFlags.IsUsingDirectControl)
				{
					// While the pen builder is active, a tap builds a pen unless a tile is
					// blocked, and it always ends selection without changing mode.
					if (RealTimeController.RealTimeController.arcadepenBuilder != null)
					{
						if (!ATileIsBlocked)
						{
                            BuyMonsterPenManager.DOBUILD(player, overowlrdEnvironment, TileType.MonsterPen);
						}
						return returnmode;
					}
				}

				

                Vector2Int TappedTile = TileMath.GetScreenSPaceToTileLocation(player.player.touchinput.ReleaseTapArray[0]);

				if (TileMath.ThisIsInThePlayArea(TappedTile))
				{
					
					if (!FeatureFlags.BlockOverWorldFloorTaps)
					{
						// When world taps are limited to pens, only pen tiles get past this point.
						if (!FeatureFlags.BlockWorldTapsApartFromMonsterPen || maplayout.GetLayoutEntry(TappedTile).tiletype == TileType.MonsterPen)
						{
							
							bool TapBlocked = false;
							
							if (TutorialManager.ActiveTutorial == TutorialType.EquipFreshMonster)
							{
								TapBlocked = DecksAndDungeons.Tutorials.Special.KeepAndUseMonster.CheckTileSekection(player, TappedTile);
							}

							// Rows at or below the usable height are always blocked, overriding
							// any tutorial result.
							if (TappedTile.Y >= PlayerDir.HomeLayout.UsableYHeight)
							{
								TapBlocked = true;
							}

                            if (!TapBlocked)
							{
								SelectedTile = TappedTile;

								// The tile type comes from the tapped cell; only SelectedTile is
								// moved to the parent.
								LastSelectedTileType = maplayout.GetLayoutEntry(TappedTile).tiletype;

								if (maplayout.GetLayoutEntry(TappedTile).IsChild)
								{
									SelectedTile = maplayout.GetLayoutEntry(TappedTile).GetParentLocation();
								}

								
								switch (LastSelectedTileType)
								{

									// House, tracker and shop taps are ignored while already
									// switching a tree to a pen; the auction house opens in any
									// mode.
									case TileType.House:
										if (OverworldManager.overworldmode == OverworldMode.SwitchTreeToMonsterPen)
										{
											return returnmode;
										}

										returnmode = OverworldMode.HomeCollectionView;
										return returnmode;

									case TileType.TrackerHouse:

										if (OverworldManager.overworldmode == OverworldMode.SwitchTreeToMonsterPen)
										{
											return returnmode;
										}

										returnmode = OverworldMode.TrackerView;
										return returnmode;

									case TileType.AuctionHouse:

										returnmode = OverworldMode.AuctionHouse;
										return returnmode;

									case TileType.CollectablesShop:
										if (OverworldManager.overworldmode == OverworldMode.SwitchTreeToMonsterPen)
										{
											return returnmode;
										}

										returnmode = OverworldMode.CardShop;
										return returnmode;
								}

                                // Every other tile type falls through to the tree-to-pen switch.
                                OverworldSelectManager.SellectSkn = 0;
                                returnmode = OverworldMode.SwitchTreeToMonsterPen;

								//Have I selected a monsterpen that has a monster in it? if so... then it's going to be moved somewhere else

								OverworldSelectManager.SelectedMonsterInBuilding = CharacterType.Count;

								if (LastSelectedTileType == TileType.MonsterPen)
								{
                                    int NoUse2;
                                    OverworldSelectManager.SelectedMonsterInBuilding = player.petmonsters.GetMonsterHere(SelectedTile, out NoUse2, ref SellectSkn);

									// An empty pen on premium builds is vetoed until the stats
									// flag is set; a thought bubble starts only if none is already
									// showing.
									if (OverworldSelectManager.SelectedMonsterInBuilding == CharacterType.Count)
									{
										if (DebugFlags.IsPremiumPCVersion)
										{
											if (!player.stats.BarretHasBeenFreed)
                                            {

                                                if (!RealTimeController.CharacterController.SaySomething)
                                                {
                                                    RealTimeController.CharacterController.TryAndStartThoughtBubble(
                                                        "I should catch a monster to keep here.");
                                                }
                                                returnmode = OverworldMode.Count;
											}
										}
									}

								}
								else
								{
									// On premium builds before that flag, any non-pen tile is
									// vetoed, and trees get no thought bubble.
									if (DebugFlags.IsPremiumPCVersion && !player.stats.BarretHasBeenFreed)
									{
                                        if (TileType.Tree != LastSelectedTileType)
                                        {
                                            if (!RealTimeController.CharacterController.SaySomething)
                                            {
                                                RealTimeController.CharacterController.TryAndStartThoughtBubble(
                                                    "If the woodsman was here, he would cut this down for me.");
                                            }
                                        }
                                        returnmode = OverworldMode.Count;
									}
									else
									{
                                        OverworldSelectManager.SelectedMonsterInBuilding = CharacterType.Count;
										// Until the catch tutorial is done, non-premium builds
										// with ShiftedCatch also veto non-pen taps.
										if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.CatchAPet_New])
										{
											if (DebugFlags.ShiftedCatch)
											{
																	
												if (!DebugFlags.IsPremiumPCVersion)
												{
													if (returnmode == OverworldMode.SwitchTreeToMonsterPen)
													{
														returnmode = OverworldMode.Count;

													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

            return returnmode;
		}

		public void DrawOverworldSelectManager ()
		{

		}
	}
}
