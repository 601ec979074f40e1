/*
 * Shows the dungeon's rooms as a grid of mini-map pieces and lets the player choose one, either by
 * stepping between neighbouring rooms with held direction buttons or by tapping a piece. The
 * constructor builds a MiniMapPiece only for cells that are rooms and leaves the rest null, which
 * marks them as gaps for both movement and drawing. Each update moves MapSeedData.CurrentLocation,
 * lets any tapped piece override that move, then rechecks whether the chosen room can be entered
 * and plays a matching click. Draw uses the same centring offset so hit tests and sprites line up.
 */
using GalvoVio.Buttons;
using GalvoVio.Input;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.MapScreen;

namespace DecksAndDungeons.GamePlay.MapScreen.MapBits
{
	class MapGrid
	{
		/// <summary>
		/// Indexed [X, Y] like the layout; null entries are cells that are not rooms and can never
		/// be moved onto.
		/// </summary>
		MiniMapPiece[,] mappieces;
		/// <summary>
		/// Shift that centres the grid on the caller's offset; computed once in the constructor.
		/// </summary>
		Vector2 OffsetToCenter;
		/// <summary>
		/// Whether the selected room can be entered now; read by DrawMapGrid to dim the hero
		/// marker.
		/// </summary>
		bool CanPlayGame;
		ButtonRepeater repeater;
		/// <summary>
		/// When false the grid only displays: direction input and taps never change the current
		/// location.
		/// </summary>
		bool CanNavigate;


		public MapGrid(RogueMapLayout roguemaplayout, bool _CanNavigate = true)
		{
			CanNavigate = _CanNavigate;
			CanPlayGame = false;
			mappieces = new MiniMapPiece[roguemaplayout.Size.X, roguemaplayout.Size.Y];

			for (int X = 0; X < mappieces.GetLength(0); X++)
			{
				for (int Y = 0; Y < mappieces.GetLength(1); Y++)
				{

					if (roguemaplayout.layout[X, Y].IsRoom)
					{
						mappieces[X, Y] = new MiniMapPiece(roguemaplayout.layout[X, Y], X, Y);
					}

				}
			}
			repeater = new ButtonRepeater();
			// Must come after the loop: LastSetScale is static and holds the scale set by the last
			// piece built. Example: scale 2 and 5 columns give 2 * 5 * 16 = 160, half the 320-unit
			// width of five 32-unit cells. Both components start from the column count.
			OffsetToCenter = new Vector2(MiniMapPiece.LastSetScale * (mappieces.GetLength(0) * 16f));
			OffsetToCenter.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
			// Negated so the grid shifts left and up by half its size, e.g. (160, 160) becomes
			// (-160, -160).
			OffsetToCenter *= -1f;
			// With no finished rooms the first room counts as enterable before any move is made.
			if (roguemaplayout.GetFinishedRooms() == 0)
			{
				CanPlayGame = true;
			}

		}

		/// <summary>
		/// True only for an unlocked room that is unbeaten, an unused link gate, a shop, or an
		/// accepted challenge once the player has completed at least one rogue challenge; the
		/// player is only read for that last case.
		/// </summary>
		public bool CanPlay(Player player)
		{
			RoomAndExits currentroomandexits = MapSeedData.GetSelectedRoom();
			if (currentroomandexits.IsUnlocked && !currentroomandexits.HasBeenBeaten)
			{
				return true;
			}
			else
			{
				if (currentroomandexits.IsUnlocked && !currentroomandexits.LinkGateHasBeenUsed && currentroomandexits.IsLinkGate)
				{
					return true;
				}
				else
				{
					if (currentroomandexits.IsUnlocked && currentroomandexits.IsShop)
					{
						return true;
					}
					else
					{
						if (currentroomandexits.IsUnlocked && currentroomandexits.IsChallenge && currentroomandexits.AcceptedChallenge && player.livestats.RogueChallengesComplete > 0)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		public void UpdateMapGrid(Player player, Vector2 Offset, float DeltaTime)
		{
			bool
			 changedposition = false;

			DirectionPressed dr;
			if (CanNavigate)
			{
				// The repeater yields a direction once per press and again at repeat intervals
				// while the button is held, so one step happens per reported press rather than per
				// frame.
				if (repeater.UpdateMenuRepeats(DeltaTime, out dr, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight],
					player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft],
					player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyDown],
					player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyUp]))
				{
					switch (dr)
					{
						case DirectionPressed.Left:
							{
								// Each case moves one cell only if it stays inside the array and
								// lands on a non-null piece; otherwise the location and
								// changedposition stay as they were.
								if (MapSeedData.CurrentLocation.X > 0)
								{
									if (mappieces[MapSeedData.CurrentLocation.X - 1, MapSeedData.CurrentLocation.Y] != null)
									{
										changedposition = true;
										MapSeedData.CurrentLocation.X -= 1;
									}
								}
								break;
							}
						case DirectionPressed.Right:
							{
								if (MapSeedData.CurrentLocation.X < mappieces.GetLength(0) - 1)
								{
									if (mappieces[MapSeedData.CurrentLocation.X + 1, MapSeedData.CurrentLocation.Y] != null)
									{
										changedposition = true;

										MapSeedData.CurrentLocation.X += 1;
									}
								}
								break;
							}
						case DirectionPressed.Down:
							{
								if (MapSeedData.CurrentLocation.Y < mappieces.GetLength(1) - 1)
								{
									if (mappieces[MapSeedData.CurrentLocation.X, MapSeedData.CurrentLocation.Y + 1] != null)
									{
										changedposition = true;

										MapSeedData.CurrentLocation.Y += 1;
									}
								}
								break;
							}
						case DirectionPressed.Up:
							if (MapSeedData.CurrentLocation.Y > 0)
							{
								if (mappieces[MapSeedData.CurrentLocation.X, MapSeedData.CurrentLocation.Y - 1] != null)
								{
									changedposition = true;

									MapSeedData.CurrentLocation.Y -= 1;
								}
							}
							break;
						default:
							break;
					}
				}
			}
			// Offset is a copy, so the centring shift does not reach the caller.
			Offset += OffsetToCenter;
			for (int X = 0; X < mappieces.GetLength(0); X++)
			{
				for (int Y = 0; Y < mappieces.GetLength(1); Y++)
				{

					if (mappieces[X, Y] != null)
					{
						// Runs after the direction step, so a tap in the same frame replaces it;
						// if several pieces report a tap, the last one in column-then-row order
						// wins.
						if (mappieces[X, Y].UpdateUpdateMiniMapPiece(player, Offset))
						{
							if (CanNavigate)
							{
								MapSeedData.CurrentLocation = new Vector2Int(X, Y);
								// Only provisional: changedposition is set too, so CanPlay
								// overwrites this value below.
								CanPlayGame = true;
								changedposition = true;
							}
						}
					}

				}
			}
			if (changedposition)
			{
				// ClickOne plays when the new room can be entered, PopClick when it cannot.
				CanPlayGame = CanPlay(player);

				if (CanPlayGame)
				{
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0f, 1f, 0f);
				}
				else
				{
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, 0f, 1f, 0f);

				}
			}
		}

		public void DrawMapGrid(Vector2 Offset)
		{
			// Same shift as UpdateMapGrid so drawn pieces sit where their hit tests were made.
			Offset += OffsetToCenter;
			for (int X = 0; X < mappieces.GetLength(0); X++)
			{
				for (int Y = 0; Y < mappieces.GetLength(1); Y++)
				{

					if (mappieces[X, Y] != null)
					{
						mappieces[X, Y].DrawMiniMapPiece(AssetContainer.pointspritebatch05, Offset, CanPlayGame,CanNavigate);
					}

				}
			}
		}

	}
}
