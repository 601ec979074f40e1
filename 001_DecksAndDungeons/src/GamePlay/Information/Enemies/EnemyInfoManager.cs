/*
 * Builds the enemy information panel: a large animated sprite, the enemy's name and description
 * text, and, for nonzero non-player character types, a looping grid that replays the enemy's move
 * pattern with numbered turns. MoveSequenceDemo turns the profile's move list into a grid of
 * MoveSequencePiece cells plus an ordered list of MoveSequenceEntry steps. Its update advances one
 * step every 0.4, and its draw lights only the cell of the current step.
 * TransferMonsterFromBasement is a separate panel whose button moves a pet from the basement list
 * into the active pets and saves the player.
 */
using System.Collections.Generic;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Lerp;
using GalvoVio.Localization;

namespace DecksAndDungeons.GamePlay.Information.Enemies
{
	internal class EnemyInfoManager
	{
		private SimpleEnemyRenderer simplecharacterrenderer;

		private MoveSequenceDemo movesequencedemo;

		private TextBase textbase;

		public EnemyInfoManager(MonsterRenderer monsterrenderer, Player player)
		{
			// The two branches differ only in the IsPlayerCharacter flag passed to the
			// description. That flag is false just for nonzero, non-player types.
			if (monsterrenderer.charactertype != 0 && !monsterrenderer.IsPlayerCharacter)
			{
				textbase = new TextBase(EnemyData.GetEnemyDisplayName(monsterrenderer.charactertype), EnemyDecription.GetEnemyDescription(monsterrenderer.charactertype, monsterrenderer.Ref_characterstatus, player, IsPlayerCharacter: false, monsterrenderer.Ref_AttackvaluesForPVPEnemy));
			}
			else
			{
				textbase = new TextBase(EnemyData.GetEnemyDisplayName(monsterrenderer.charactertype), EnemyDecription.GetEnemyDescription(monsterrenderer.charactertype, monsterrenderer.Ref_characterstatus, player, IsPlayerCharacter: true, monsterrenderer.Ref_AttackvaluesForPVPEnemy));
			}
			simplecharacterrenderer = new SimpleEnemyRenderer(monsterrenderer.charactertype, WillAnimate: true, monsterrenderer.ThisSkn);
			simplecharacterrenderer.scale = 5f;
			// Scale 5 is the default, and the BossCacodemon type replaces it with a best-match
			// pixel size.
			if (monsterrenderer.charactertype == CharacterType.BossCacodemon)
			{
				simplecharacterrenderer.scale = RenderMath.GetPixelSizeBestMatch(2f);
			}
			simplecharacterrenderer.vLocation = new Vector2(768f, 300f);
			// Player characters and type 0 get no move demo, so Update and Draw must null-check
			// movesequencedemo.
			if (monsterrenderer.charactertype != 0 && !monsterrenderer.IsPlayerCharacter)
			{
				movesequencedemo = new MoveSequenceDemo(monsterrenderer.charactertype);
			}
		}

		public void UpdateEnemyInfoManager(float DeltaTime)
		{
			if (movesequencedemo != null)
			{
				movesequencedemo.UpdateMoveSequenceDemo(DeltaTime);
			}
		}
		
		public void DrawEnemyInfoManager(Vector2 Offset)
		{
			simplecharacterrenderer.DrawSimpleEnemyRenderer(Offset);
			textbase.DrawTextBase(Offset, AssetContainer.pointspritebatch03);
			if (movesequencedemo != null)
			{
				// The move grid is drawn 768 across and 500 down from the panel offset.
				movesequencedemo.DrawMoveSequenceDemo(Offset + new Vector2(768f, 500f));
			}
		}
	}

	internal class MoveSequenceDemo
	{
		private MoveSequencePiece[,] sequencepieces;

		private Vector2Int Origin;

		private List<MoveSequenceEntry> movesequenceentries;

		private List<string> TurnNumbers;

		private Vector2 OriginOffset;

		private GameObject TExtGB;

		/// <summary>
		/// SequenceTimer counts up to 0.4 between steps, and SequenceIndex is the entry currently
		/// lit.
		/// </summary>
		private float SequenceTimer;

		private int SequenceIndex;

		private string HeadingText;

		public MoveSequenceDemo(CharacterType character)
		{
			EnemyProfile enemyProfile = EnemyData.GetEnemyProfile(character, null);
			movesequenceentries = new List<MoveSequenceEntry>();
			TExtGB = new GameObject();
			TExtGB.SetAllColours(ColourData.Gold);
			TExtGB.scale = 3f;
			
			if (enemyProfile.movesequence != null)
			{
				HeadingText = Localization.GetText(194);
				Vector2Int moveSequenceSize = enemyProfile.GetMoveSequenceSize(out Origin);
				// GetMoveSequenceSize returns the extent of the path and writes the start cell to
				// Origin. One is added on each axis so that indices up to the returned size are
				// valid.
				sequencepieces = new MoveSequencePiece[moveSequenceSize.X + 1, moveSequenceSize.Y + 1];
				movesequenceentries = new List<MoveSequenceEntry>();
				
				Vector2Int vector2Int = new Vector2Int(Origin);
				// Every cell starts as an empty piece, so Update and Draw can walk the whole grid
				// without null slots.
				for (int i = 0; i < sequencepieces.GetLength(0); i++)
				{
					for (int j = 0; j < sequencepieces.GetLength(1); j++)
					{
						sequencepieces[i, j] = new MoveSequencePiece(IsEmpty: true);
					}
				}
				
				int thisMove = 1;
				// The start cell is marked as path but gets no entry, so the demo never writes a
				// number in it unless the path returns there.
				sequencepieces[vector2Int.X, vector2Int.Y] = new MoveSequencePiece(IsEmpty: false);

				// MovesLeft counts the steps left in the current turn, and ConsecutiveMovesLeft
				// counts the turns left before a wait. thisMove is the turn label written on each
				// step.
				int MovesLeft = enemyProfile.TotalMovesPerTurn;
				int ConsecutiveMovesLeft = enemyProfile.ConsecutiveMoves;
				for (int j = 0; j < enemyProfile.movesequence.Count; j++)
				{
					// Up adds to Y and Down subtracts from it. None leaves the cursor in place but
					// still records a step on that cell.
					switch (enemyProfile.movesequence[j].direction)
					{
						case DirectionPressed.Up:
							vector2Int.Y += 1;
							break;
						case DirectionPressed.Left:
							vector2Int.X -= 1;
							break;
						case DirectionPressed.Right:
							vector2Int.X += 1;
							break;
						case DirectionPressed.Down:
							vector2Int.Y -= 1;
							break;
						case DirectionPressed.None:
							break;
					}

					sequencepieces[vector2Int.X, vector2Int.Y] = new MoveSequencePiece(IsEmpty: false);
					if (j < enemyProfile.movesequence.Count)
					{
						movesequenceentries.Add(new MoveSequenceEntry(new Vector2Int(vector2Int), IsWait: false, thisMove));
						
						// Example: TotalMovesPerTurn 2, ConsecutiveMoves 1, TimeBetweenMoves 1 and
						// four moves. The entries are labelled 1 and 1, then a wait labelled 2,
						// then 3 and 3, then a wait labelled 4. Every second step closes a turn,
						// and each closed turn adds one wait.
						if (MovesLeft > 1)
						{
							MovesLeft--;
						}
						else
						{
							thisMove++;
							MovesLeft = enemyProfile.TotalMovesPerTurn;
							ConsecutiveMovesLeft--;
							if (ConsecutiveMovesLeft <= 0)
							{
								ConsecutiveMovesLeft = enemyProfile.ConsecutiveMoves;
								// Each wait entry stays on the current cell and takes its own turn
								// number.
								for(int i = 0; i < enemyProfile.TimeBetweenMoves; i++)
								{
									movesequenceentries.Add(new MoveSequenceEntry(new Vector2Int(vector2Int), IsWait: true, thisMove));
									thisMove++;
								}
							}
						}
					}
					// OriginOffset.X is (columns - 1) * 16. With 3 columns it is 32, against a
					// drawn span of 60, so Draw roughly centres the grid on its offset. It is
					// recomputed on every step, but it depends only on the grid size.
					OriginOffset.X = sequencepieces.GetLength(0) - 1;
					OriginOffset.X *= 16f;
					OriginOffset.Y = sequencepieces.GetLength(1) - 1;
					OriginOffset.Y *= 16f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
				}
			}
			else
			{
				// Without a move sequence, the demo is a single cell at 0,0, and its turn labels
				// start from 0 rather than 1.
				HeadingText = Localization.GetText(195);
				sequencepieces = new MoveSequencePiece [1, 1];
				sequencepieces[0, 0] = new MoveSequencePiece(IsEmpty: false);
				movesequenceentries = new List<MoveSequenceEntry>();
				// Waits come first, then moves. With TimeBetweenMoves 2, ConsecutiveMoves 1 and
				// TotalMovesPerTurn 2, the entries read wait 0, wait 1, then 2 and 2.
				for(int i = 0; i < enemyProfile.ConsecutiveMoves + enemyProfile.TimeBetweenMoves; i++)
				{
					if(i < enemyProfile.TimeBetweenMoves)
					{
						movesequenceentries.Add(new MoveSequenceEntry(new Vector2Int(0,0), IsWait: true, i));
					}
					else
					{
						for(int j = 0; j < enemyProfile.TotalMovesPerTurn; j++)
						{
							movesequenceentries.Add(new MoveSequenceEntry(new Vector2Int(0, 0), IsWait: false, i));
						}
					}
				}
			}
		}

		public void UpdateMoveSequenceDemo(float DeltaTime)
		{
			SequenceTimer += DeltaTime;
			// The step advances at most once per call, and the timer resets to zero instead of
			// keeping the excess, so a long frame does not skip steps.
			if (SequenceTimer > 0.4f)
			{
				SequenceTimer = 0f;
				SequenceIndex++;
				// The index wraps to the first entry so the demo loops.
				if (SequenceIndex >= movesequenceentries.Count)
				{
					SequenceIndex = 0;
				}
			}
			// Piece lerps tick every frame, so a pop started in Draw keeps animating until the
			// step changes.
			for (int i = 0; i < sequencepieces.GetLength(0); i++)
			{
				for (int j = 0; j < sequencepieces.GetLength(1); j++)
				{
					sequencepieces[i, j].UpdateMoveSequencePiece(DeltaTime);
				}
			}
		}

		public void DrawMoveSequenceDemo(Vector2 Offset)
		{
			float PixelSize = 3f;
			// The heading size is 3, or a best-match size on the premium PC build.
			if (DebugFlags.IsPremiumPCVersion)
			{
				PixelSize = RenderMath.GetPixelSizeBestMatch(2f);
			}
			TextFunctions.DrawJustifiedText(HeadingText, PixelSize, Offset + new Vector2(0f, -30f), TExtGB.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
			// The X shift by OriginOffset.X centres the grid. The Y shift works out to 20 *
			// multiplier - 20, which is zero at a multiplier of 1.
			Offset.X -= OriginOffset.X;
			Offset.Y += 20f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
			Offset.Y -= 20f;
			for (int i = 0; i < sequencepieces.GetLength(0); i++)
			{
				for (int j = 0; j < sequencepieces.GetLength(1); j++)
				{
					// Cells are placed 30 apart, matching the 30-unit size of the empty squares,
					// and Y is stretched by the screen-ratio multiplier.
					sequencepieces[i, j].vLocation = new Vector2(i * 15 * 2, (float)(j * 15 * 2) * Galvovio.ScreenRatioUpwardsMultiplier.Y);
					if (sequencepieces[i, j] != null)
					{
						// Only the cell at the current entry's Location gets its label. Every
						// other cell gets a single space, which DrawMoveSequencePiece treats as no
						// text.
						if (movesequenceentries[SequenceIndex].Location.X == i && movesequenceentries[SequenceIndex].Location.Y == j)
						{
							sequencepieces[i, j].SetString(movesequenceentries[SequenceIndex].WriteThis ?? "", movesequenceentries[SequenceIndex].IsPause);
						}
						else
						{
							sequencepieces[i, j].SetString(" ", IsPause: false);
						}
						sequencepieces[i, j].DrawMoveSequencePiece(Offset);
					}
				}
			}
		}
	}

	/// <summary>
	/// One step of the demo: the grid cell to light, the label to write there, and whether the step
	/// is a wait, which is drawn in red.
	/// </summary>
	internal class MoveSequenceEntry
	{
		public Vector2Int Location;

		public string WriteThis;

		public bool IsPause;

		public MoveSequenceEntry(Vector2Int _Location, bool IsWait, int ThisMove)
		{
			IsPause = IsWait;
			Location = _Location;
			WriteThis = ThisMove.ToString() ?? "";
		}
	}

	internal class MoveSequencePiece : GameObject
	{
		private PopLerper lerper;

		private string DrawThis;

		private GameObject CLLLR;

		/// <summary>
		/// Path cells use a 16-unit sprite at scale 2. Empty cells become a black white-pixel
		/// square at scale 30 and alpha 0.2, so they fill the 30-unit spacing as a faint backing.
		/// </summary>
		public MoveSequencePiece(bool IsEmpty)
		{
			DrawRect = new Rectangle(84, 655, 16, 16);
			SetDrawOriginToCentre();
			base.scale = 2f;
			if (IsEmpty)
			{
				DrawRect = Game1.WhitePixelRect;
				SetDrawOriginToCentre();
				SetAllColours(0f, 0f, 0f);
				this.SetAlpha(0.2f);
				base.scale = 30f;
			}
			CLLLR = new GameObject();
			CLLLR.SetAllColours(ColourData.Gold);
		}

		public void UpdateMoveSequencePiece(float DeltaTime)
		{
			if (lerper != null)
			{
				lerper.OnUpdate(DeltaTime);
			}
		}

		/// <summary>
		/// The lerp and colour reset only when the text changes, so calling this on every draw
		/// frame plays the pop once per new label. Pause labels are red and the rest are gold.
		/// </summary>
		public void SetString(string _NextStrng, bool IsPause)
		{
			if (DrawThis != _NextStrng)
			{
				DrawThis = _NextStrng;
				lerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f);
				if (IsPause)
				{
					CLLLR.SetAllColours(new Vector3(0.8f, 0.1f, 0.1f));
				}
				else
				{
					CLLLR.SetAllColours(ColourData.Gold);
				}
			}
		}

		public void DrawMoveSequencePiece(Vector2 Offset)
		{
			Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset);
			// lerper is created in SetString, so this relies on SetString having run first, as
			// DrawMoveSequenceDemo does. The text size is the pop value times 3.
			if (DrawThis != " ")
			{
				TextFunctions.DrawJustifiedText(DrawThis, 3f * lerper.CurrentValue, Offset + vLocation + new Vector2(2f, 4f), CLLLR.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
			}
		}
	}

	internal class TransferMonsterFromBasement
	{
		private SimpleEnemyRenderer simplecharacterrenderer;

		private TextBase textbase;

		private GenericUI.TextButton tbutton;

		private PlayerDir.Mnstr.MonsterPet ref_MonsterPet;

		/// <summary>
		/// With zero Slots, no button is made and the closing text uses entry 197 instead of 198.
		/// Otherwise a transfer button is shown, and on the premium PC build it is replaced by a
		/// wider button with a literal label and a controller face. The level shown is Level + 1.
		/// </summary>
		public TransferMonsterFromBasement(PlayerDir.Mnstr.MonsterPet monsterPet, int Slots)
		{
			ref_MonsterPet = monsterPet;
			simplecharacterrenderer = new SimpleEnemyRenderer(monsterPet.monster, WillAnimate: true, monsterPet.Skin);
			simplecharacterrenderer.vLocation = new Vector2(512f, 600f);
			simplecharacterrenderer.scale = 3f;
			if (Slots == 0)
			{
				textbase = new TextBase(Localization.GetText(196), string.Format(Localization.GetText(517), monsterPet.Level + 1) + "~" + Localization.GetText(197));
				return;
			}
			tbutton = new GenericUI.TextButton(Localization.GetText(199), 150f);
			if (DebugFlags.IsPremiumPCVersion)
			{
				tbutton = new GenericUI.TextButton("Transfer", 200f);
				tbutton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm));
			}
			textbase = new TextBase(Localization.GetText(196), string.Format(Localization.GetText(517), monsterPet.Level + 1) + "~" + Localization.GetText(198));
			tbutton.vLocation = new Vector2(900f, 650f);
		}

		public bool UpdateTransferMonsterFromBasement(Player player, bool canupdate, float DeltaTime)
		{
			// canupdate gates input. With no button (zero Slots), this always returns false.
			if (canupdate && tbutton != null && tbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
			{
				// The Contains check keeps a repeat press from adding the pet twice, but the
				// method still returns true on any press.
				if (player.petmonsters.BasementPets.Contains(ref_MonsterPet))
				{
					player.petmonsters.BasementPets.Remove(ref_MonsterPet);
					player.petmonsters.pets.Add(ref_MonsterPet);
					// The pet takes the first empty pen location, so at least one must exist.
					// After that the player is saved and RebuildBasement is flagged.
					ref_MonsterPet.LocationInOverworld = new Vector2Int(player.homelayout.GetEmptyMonsterPenLocations(player)[0]);
					player.SaveThisPlayer();
					player.livestats.RebuildBasement = true;
					SoundEffectsManager.PlaySpecificSound(SoundEffectType.DoorSqueek);
				}
				return true;
			}
			return false;
		}

		public void DrawTransferMonsterFromBasement(Vector2 Offset)
		{
			// This panel draws to pointspritebatch05, unlike the enemy panel, which uses
			// pointspritebatch03.
			if (tbutton != null)
			{
				tbutton.DrawTextButton(Offset, AssetContainer.pointspritebatch05);
			}
			textbase.DrawTextBase(Offset, AssetContainer.pointspritebatch05);
			simplecharacterrenderer.DrawSimpleEnemyRenderer(Offset, AssetContainer.pointspritebatch05);
		}
	}
}
