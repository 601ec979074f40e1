/*
 * Builds and runs the deck-management card collection screen, with one row per card type the
 * player holds or has set to auto-sell, laid out as a grid. CardCollectionManager owns the rows,
 * the vertical scroll offset and the single selected index. It feeds wheel, key and touch
 * scrolling into every CardRowManager each frame and turns a tapped row into a selection that
 * hides the others. Each row fans its cards out by level, tracks which of them are picked for
 * fusing or selling, and drives a RowheadingDescription panel. CheckBox is the small in-deck
 * toggle drawn on a row's top card.
 */
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.PlayerDir.Deck;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Input = GalvoVio.Input;
using GalvoVio.Buttons;
using DecksAndDungeons.DeckManagement.ActionSummary;

namespace DecksAndDungeons.DeckManagement.CardRow
{
	/// <summary>
	/// Holds every card-type row and which one is open; SelectedEntry is -1 while the grid is shown
	/// and a row index while one row is expanded.
	/// </summary>
	class CardCollectionManager
	{
		List<CardRowManager> cardrows;
		public int SelectedEntry = -1;
		/// <summary>
		/// Lower bound for the vertical scroll offset, worked out in Create; the upper bound is 0.
		/// </summary>
		float Min;
		Vector2 CUrrentDragOffset;
		int TotalPerRow = 5;
		/// <summary>
		/// Slides the whole grid in from the left after a row empties and the grid is rebuilt; its
		/// value times 1024 is added to the draw X.
		/// </summary>
		LerpHandler_Float FullLerperWhenSOld;
		/// <summary>
		/// Row that was last selected, so GetTitleLerp can keep reporting its animation while it
		/// returns to the grid.
		/// </summary>
		int Last;
		public CardCollectionManager(Player player)
		{
			Create(player);
			FullLerperWhenSOld = new LerpHandler_Float();
		}

		/// <summary>
		/// Sets each row's checkbox to whether its card type is currently in the deck.
		/// </summary>
		public void CheckTicks(Player player)
		{
			for (int i = 0; i < cardrows.Count; i++)
			{
				cardrows[i].SetCheckBox(player.cardCollection.heldcards[((int)cardrows[i].cardtype)].CardIsInUse());
			}
		}

		/// <summary>
		/// Rebuilds the rows from scratch. Each card type gets a row only if the player holds at
		/// least one copy or it is marked auto-sell. Rows fill left to right, TotalPerRow to a
		/// line. RowHeight stores a grid position, not a height.
		/// </summary>
		void Create(Player player)
		{
			cardrows = new List<CardRowManager>();
			float StartY = 200f*Galvovio.ScreenRatioUpwardsMultiplier.Y;
			TotalPerRow=5;

			float x = 160f;
			int col = 0;
			float y = 160f;
			
			// The premium PC layout doubles the columns to 10, halves both spacings and moves the
			// first line up by half a step.
			if (DebugFlags.IsPremiumPCVersion)
			{
				TotalPerRow = 10;
				x *= 0.5f;
				
				
				y *= 0.5f;
				
				StartY -= y * 0.5f;
			}
			for (int i = 0; i < player.cardCollection.heldcards.Length; i++)
			{
				if (player.cardCollection.heldcards[i].GetTotalOfThisCard() > 0 || player.cardCollection.HasAutoSell[i])
				{
					


					cardrows.Add(new CardRowManager(player.cardCollection.heldcards[i], (Cards.CardType)i, player));

					cardrows[cardrows.Count - 1].RowHeight = new Vector2(x * col, StartY);

					col++;
					
					

					// A full line wraps to column 0 and moves StartY down one step. For example,
					// with 5 per row, the sixth row starts the second line at 360 when the ratio
					// is 1.
					if (col >= TotalPerRow)
					{
						col = 0;

						StartY+= y*Galvovio.ScreenRatioUpwardsMultiplier.Y;
					}





				}
			}
		
			// Min becomes 550 minus the final StartY. For example, a StartY of 1000 lets the grid
			// scroll up to -450.
			Min = StartY - 550f;
			Min *= -1;

		}
		/// <summary>
		/// Replaces the selected row with a fresh one built from the player's current cards, for
		/// example after a sale. It keeps the old grid position and reselects it instantly so it
		/// stays expanded. SelectedEntry must be a valid index.
		/// </summary>
		public void RemakeSelectedRow(Player player)
		{
			Cards.CardType CardHeld = cardrows[SelectedEntry].cardtype;
			Vector2 StartPos=cardrows[SelectedEntry].RowHeight;
			cardrows[SelectedEntry] = new CardRowManager(player.cardCollection.heldcards[((int)CardHeld)], CardHeld, player);
			cardrows[SelectedEntry].RowHeight = StartPos;
			cardrows[SelectedEntry].SelectThis(true);
		
		}
		/// <summary>
		/// CardRowManager.TryToDeselect returns false, so this returns false whether or not a row
		/// is selected.
		/// </summary>
		public bool TryAndDeselect()
		{
			if (SelectedEntry > -1)
			{
				if (cardrows[SelectedEntry].TryToDeselect(CUrrentDragOffset))
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Moves the controller highlight through the grid, only while no row is expanded. Left and
		/// right step by one inside 0..Count-1; up and down jump a whole line and are ignored if
		/// that leaves the range. For example, with 12 rows and 5 per line, Down from 8 would give
		/// 13, so the highlight stays put. A pop sound plays only when it moves.
		/// </summary>
		public void TryToSelect(DirectionPressed direction,ref int ContrllerSelected)
		{
			bool XBoxRumble = false;
			if (SelectedEntry == -1)
				switch (direction)
				{
					case DirectionPressed.Left:
						if (ContrllerSelected > 0)
						{
							ContrllerSelected--;
							XBoxRumble = true;
						}
					break;
					case DirectionPressed.Right:
						if (ContrllerSelected < cardrows.Count - 1)
						{
							ContrllerSelected++;
							XBoxRumble = true;
						}
					break;
					case DirectionPressed.Down:
						if (ContrllerSelected + TotalPerRow < cardrows.Count)
						{
							ContrllerSelected += TotalPerRow;
							XBoxRumble = true;
						}
					break;
					case DirectionPressed.Up:
						if (ContrllerSelected - TotalPerRow >= 0)
						{
							ContrllerSelected -= TotalPerRow;
							XBoxRumble = true;
						}
					break;
				}
			if (XBoxRumble)
			{
				DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.5f, 0.2f);
			}
		
		}
		/// <summary>
		/// The argument is not used. The currently selected row is closed and every row is
		/// unhidden; the index check in the loop always passes because SelectedEntry is already -1.
		/// </summary>
		public void Delect(int INXEXXX)
		{
			cardrows[SelectedEntry].UnSelectThis();
		
			SelectedEntry = -1;
			for (int i = 0; i < cardrows.Count; i++)
			{
				if (i != SelectedEntry)
				{
					cardrows[i].HideThis(false);
				}
			}
		}
		/// <summary>
		/// Runs one frame of the screen: scrolling, per-row updates, select and deselect, deck
		/// checkbox toggles. ReCountCards tells the caller the deck contents changed. It returns
		/// early, without advancing the slide-in lerp, as soon as a row produces a sell or collapse
		/// action.
		/// </summary>
		public void UpdateCardCollectionManager(Player player,float DeltaTime,ref DoSellOrCollapse dosellofcollapse,int CurrentlyActiveCards,out bool ReCountCards ,int ControllerSelectedIndex)
		{
			ReCountCards = false;
			float Deacceleration = 100f;

			// Mouse-wheel movement is fed in as a touch drag at 0.7 scale, with no deceleration
			// that frame. It is ignored when it would push past Min or above 0, so the wheel
			// cannot overscroll.
			if (player.inputmap.momentumwheel.MovementThisFrame != 0)
			{
				Deacceleration = 0;
				if (!(CUrrentDragOffset.Y <= Min && player.inputmap.momentumwheel.MovementThisFrame < 0))
				{
					if (!(CUrrentDragOffset.Y >= 0 && player.inputmap.momentumwheel.MovementThisFrame > 0))
					{
						player.player.touchinput.DragActive = true;
						player.player.touchinput.DragVectorThisFrame.Y = player.inputmap.momentumwheel.MovementThisFrame * 0.7f;
					}
				}
		
			}

			// SpringDrag returns this frame's change to the offset, given the drag and the bounds
			// Min..0.
			CUrrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, Deacceleration, Min, 0f, CUrrentDragOffset.Y);
			
			// The arrow keys scroll 500 pixels per second. They are added after the spring step,
			// so they are not bounded here.
			if (Input.PC_KeyState.Up_Held)
			{
				CUrrentDragOffset.Y -= DeltaTime * 500f;
			}
			if (Input.PC_KeyState.Down_Held)
			{
				CUrrentDragOffset.Y += DeltaTime * 500f;
			}

			
			Vector2 NotchOffset = Vector2.Zero;
			// A notch on the left side pushes all rows right by its width. The same shift is
			// applied in DrawCardCollectionManager.
			if (GameFlags.HasNotch && !GameFlags.IsNotchRight)
			{
				NotchOffset.X += GameFlags.NotchWidth;
			}

			for (int i = 0; i <cardrows.Count;i++)
			{
				bool ClickedCheckBox;
				// A true result means the row was activated, by a tap on its top card, by a
				// controller confirm or by its heading once expanded.
				if (cardrows[i].UpdateCardRowManager(player, SelectedEntry > -1, DeltaTime, CUrrentDragOffset, i == SelectedEntry, ref dosellofcollapse, out ClickedCheckBox, NotchOffset,ControllerSelectedIndex==i && GameFlags.IsUsingController))
				{ 
					DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickSingle, 0f, 1f);
					// A pending sell or collapse takes priority; the rest of the rows are skipped
					// this frame.
					if (dosellofcollapse != null)
					{
						return;
					}
					// Opening a row hides every other row, which then fade out. Activating while a
					// row is open closes it.
					if (SelectedEntry == -1)
					{


						for (int O = 0; O < cardrows.Count; O++)
						{
							if (O != i)
							{
								cardrows[O].HideThis(true);
							}
						}
						cardrows[i].SelectThis();
						SelectedEntry = i;
					}
					else
					{
						Delect(i);
					}

					// A row left with no cards after this action triggers a full rebuild, and the
					// new grid slides in from -1 (one screen width left) to 0.
					if (cardrows[i].cards.Count == 0)
					{
						Create(player);

						FullLerperWhenSOld.SetLerp(true, -1, 0, 3);
					}
				}
				
				if (ClickedCheckBox)
				{
					// Removing a card type from the deck is refused unless more than
					// GameFlags.MinDeckSize cards are active, so the deck cannot shrink below its
					// minimum. Adding is always allowed.
					if (player.cardCollection.heldcards[((int)cardrows[i].cardtype)].CardIsInUse())
					{
						if (CurrentlyActiveCards > GameFlags.MinDeckSize)
						{
							ReCountCards = true;
							player.cardCollection.heldcards[((int)cardrows[i].cardtype)].SetCardIsInDeck(false);
						}

					}
					else
					{
						ReCountCards = true;
						player.cardCollection.heldcards[((int)cardrows[i].cardtype)].SetCardIsInDeck(true);
					}

					if (ReCountCards)
					{
						cardrows[i].SetCheckBox(player.cardCollection.heldcards[((int)cardrows[i].cardtype)].CardIsInUse());

					}
				}
				




			}
			FullLerperWhenSOld.UpdateLerpHandler(DeltaTime);

		}
		/// <summary>
		/// Returns the open row's side lerp, 0 when fully expanded and 1 in the grid. After a
		/// deselect it keeps returning the last row's value until that reaches 1, then forgets it.
		/// With no row to follow it returns 1.
		/// </summary>
		public float GetTitleLerp()
		{
			if (SelectedEntry > -1)
			{
				Last = SelectedEntry;
				return cardrows[SelectedEntry].GetTitleLerp();
			}
			else
			{
				if (Last > -1 && Last < cardrows.Count)
				{
					if (cardrows[Last].GetTitleLerp() == 1)
					{
						Last = -1;
					}
					else
					{
						return cardrows[Last].GetTitleLerp();
					}
				}
			}
			return 1;
		}
		/// <summary>
		/// Drawing uses the same scroll and notch shift as the update, plus the slide-in offset.
		/// The controller-highlighted row is flagged.
		/// </summary>
		public void DrawCardCollectionManager(bool IsShowingSell,int ControllerSelected)
		{

			Vector2 Offset = CUrrentDragOffset;
			Offset += new Vector2(FullLerperWhenSOld.Value * 1024f, 0f);
			if (GameFlags.HasNotch && !GameFlags.IsNotchRight)
			{
				Offset.X += GameFlags.NotchWidth;
			}
			for (int i = 0; i < cardrows.Count; i++)
			{
				
				cardrows[i].DrawCardRowManager(Offset, IsShowingSell, ControllerSelected == i);
			}
			
		}
	
	}
	/// <summary>
	/// One card type's row. In the grid it shows only its top card. When selected it slides to the
	/// left edge and fans out one display per held level, with selectable sub-cards, a heading and
	/// a description panel.
	/// </summary>
	class CardRowManager
	{
		
		bool Hidden;
		float MasterAlpha;
		/// <summary>
		/// 1 means the row sits in its grid slot, 0 means fully expanded at YROWTARGET; positions
		/// and fades blend between the two.
		/// </summary>
		LerpHandler_Float MoveBackToSideLerper;
		Vector2 LeftPosition;
		DeckManagement.RowHading.RowHeadingManager rowhadingmanager;
		DeckManagement.CardSummary.RowheadingDescription description;
		public List<CollectedCardDisplay> cards;
		/// <summary>
		/// Indices into cards picked for fusing or selling. It survives deselecting, so reopening a
		/// row keeps its picks.
		/// </summary>
		List<int> SelectedSubCardWhenInMergeView;
		public Cards.CardType cardtype;
		public Vector2 RowHeight;
		Vector2 DragOffset;
		/// <summary>
		/// Negative limit for horizontal dragging of a fanned row; 0 when the row fits.
		/// </summary>
		float MaxDragOffset;
		float YROWTARGET;
		bool AllSelected;
		bool IsAutoSellOnly;
		bool ForceDeseect;
		/// <summary>
		/// Adds one display per level with copies, highest level first, so cards[0] is the top
		/// level held. SubDistance spaces the fan by 150 plus 10 per copy. For example, counts
		/// [2,0,3] give level 2 at 0 and level 0 at 180.
		/// </summary>
		public CardRowManager(DecksAndDungeons.PlayerDir.Deck.HeldCard heldcard, Cards.CardType _cardtype,Player player)
		{
			
		
			cardtype = _cardtype;
			SelectedSubCardWhenInMergeView = new List<int>();
			MoveBackToSideLerper = new LerpHandler_Float();
			// Starts already at 1 so a new row appears in the grid without animating.
			MoveBackToSideLerper.SetLerp(true, 1, 1, 3, false);
			cards = new List<CollectedCardDisplay>();
			float CurrentX;
			float TrueStart = 150f;
			CurrentX = TrueStart*0.5f;
			float ExtraOffset = 10f;
			Hidden = false;
			float Offset = 0f;
			int total = heldcard.GetTotalOfThisCard();
			for (int i = heldcard.TotalCardsAndLevels.Length - 1; i > -1; i--)
			{
				if (heldcard.TotalCardsAndLevels[i] > 0)
				{
					cards.Add(new CollectedCardDisplay(cardtype,i, heldcard.TotalCardsAndLevels[i], ExtraOffset, total, heldcard.CardIsInUse()));
					cards[cards.Count - 1].Location = new Vector2(CurrentX,0f);
					cards[cards.Count - 1].SubDistance = new Vector2(Offset, 0f);

					
					Offset += TrueStart;
					Offset += ExtraOffset * (heldcard.TotalCardsAndLevels[i]);
				}
			}

			
			MasterAlpha = 1;
			rowhadingmanager = new DeckManagement.RowHading.RowHeadingManager(cardtype,player);
			if (cards.Count > 0)
			{
				// A fan reaching beyond 850 pixels can be dragged left by the excess, for example
				// 1000 gives -150.
				if (cards[cards.Count - 1].GetXPositionWhenFanned() > 850f)
				{
					MaxDragOffset = ((cards[cards.Count - 1].GetXPositionWhenFanned()) - 850f) * -1f;

				}
			}
			else
			{
				// An auto-sell-only row still gets one placeholder display with no copies, so
				// cards[0] always exists for the checkbox and grid drawing.
				IsAutoSellOnly = true;
				MaxDragOffset = 0;

				cards.Add(new CollectedCardDisplay(cardtype, 0, 0, ExtraOffset, total, heldcard.CardIsInUse()));
				cards[cards.Count - 1].Location = new Vector2(CurrentX, 0f);
				cards[cards.Count - 1].SubDistance = new Vector2(Offset, 0f);

			}
			description = new DeckManagement.CardSummary.RowheadingDescription(cardtype, IsAutoSellOnly);
		
			// Y the row moves to when expanded, under the screen header.
			YROWTARGET = 200f + 60f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
		}
		/// <summary>
		/// Animates the row out to its expanded position, or jumps there when Instant. If nothing
		/// is picked yet, the top card is picked and the description updated.
		/// </summary>
		public void SelectThis(bool Instant=false)
		{
			MoveBackToSideLerper.SetLerp(Instant, 0f, 0f, 3f);
			if (SelectedSubCardWhenInMergeView.Count == 0)
			{
				SelectedSubCardWhenInMergeView = new List<int>();
				SelectedSubCardWhenInMergeView.Add(0);
				description.SelectNewCardFromRow(SelectedSubCardWhenInMergeView, cards);
			}
		}
		public void UnSelectThis()
		{
			MoveBackToSideLerper.SetLerp(false, 1f, 1f, 3f);
		}
		public void HideThis(bool IsHide)
		{
			Hidden = IsHide;
		}
		public float GetTitleLerp()
		{
			return MoveBackToSideLerper.Value;
		}
		public void SetCheckBox(bool IsChecked)
		{
			
			cards[0].SetCheckBox(IsChecked);
		}
		public bool TryToDeselect(Vector2 Offset)
		{
			return false;
		}
		/// <summary>
		/// Returns true when the row is activated. While hidden it only fades out at 8 per second.
		/// When shown it fades in at 6 per second and takes no input until fully opaque.
		/// </summary>
		public bool UpdateCardRowManager(Player player,bool HasAnEntrySelected, float DeltaTime,Vector2 Offset,bool ThisIsSelected, ref DoSellOrCollapse dosellofcollapse,out bool TappedCheckBox,Vector2 NotchOffset,bool ControllerSelected)
		{
		
			MoveBackToSideLerper.UpdateLerpHandler(DeltaTime);
			TappedCheckBox = false;
			if (!Hidden)
			{
				if (MasterAlpha < 1f)
				{
					MasterAlpha += DeltaTime * 6f;
					if (MasterAlpha > 1f)
					{
						MasterAlpha = 1f;
					}
				}
				else
				{
					if (MaxDragOffset < 0)
					{
						// Horizontal drag applies only to rows wider than the screen. Scaling by 1
						// minus the side lerp pulls it back to 0 as the row returns to the grid.
						DragOffset.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.X, 100f, MaxDragOffset, 0, DragOffset.X);
						DragOffset.X *= (1f - MoveBackToSideLerper.Value);
					}
			
					Offset += DragOffset;
					Vector2 Target = GetOffset(Offset);
					Target += NotchOffset;
					if (ThisIsSelected)
					{
						
						// The description works on a copy so that a change made by its buttons can
						// be spotted and applied to the pick list below.
						bool AllSelected2 = AllSelected;
						description.UpdateRowheadingDescription(DeltaTime,new Vector2(0, Target.Y),player,ref dosellofcollapse,SelectedSubCardWhenInMergeView,cards, ref AllSelected2, cards.Count, IsAutoSellOnly);
						if (dosellofcollapse != null)
						{
							return false;
						}
						if (AllSelected != AllSelected2)
						{
							// Select-all adds every index not already picked; clearing it empties
							// the list.
							if (AllSelected2)
							{
								AllSelected = true;
								for (int i = cards.Count - 1; i > -1; i--)
								{
									if (!SelectedSubCardWhenInMergeView.Contains(i))
									{
										SelectedSubCardWhenInMergeView.Add(i);
									}
								}
								description.SelectNewCardFromRow(SelectedSubCardWhenInMergeView, cards);
							}
							else
							{
								SelectedSubCardWhenInMergeView = new List<int>();
								AllSelected = false;
								description.DeSelectThisCardFromRow(SelectedSubCardWhenInMergeView, cards);
							}
						}
						

						// Each tapped card toggles in or out of the picks. AllSelected turns on
						// when every card is picked and off when one is removed. The loop ends at
						// index 0, so TappedCheckBox ends up holding the top card's result.
						for (int i = cards.Count - 1; i > -1; i--)
						{
							if (cards[i].CheckForTaps(player, Target, out TappedCheckBox, 1f - MoveBackToSideLerper.Value,ControllerSelected))
							{
								if (SelectedSubCardWhenInMergeView.Contains(i))
								{
									if (AllSelected==true)
									{
										AllSelected = false;
									}
									SelectedSubCardWhenInMergeView.Remove(i);
									description.DeSelectThisCardFromRow(SelectedSubCardWhenInMergeView, cards);
								}
								else
								{
									
									SelectedSubCardWhenInMergeView.Add(i);
									description.SelectNewCardFromRow(SelectedSubCardWhenInMergeView, cards);
									if (SelectedSubCardWhenInMergeView.Count == cards.Count)
									{
										AllSelected = true;
									}
									
								}
							}
						}
						// Heading buttons respond only once the expand animation has fully
						// finished.
						if (MoveBackToSideLerper.Value == 0)
						{
							if (cards.Count == 0)
							{
								return true;
							}
							
							return rowhadingmanager.UpdateRowHeadingManager(new Vector2(0f, Target.Y) + NotchOffset, player, DeltaTime);
						}
					}
					else
					{

						if (cards.Count > 0)
						{
							
							// In the grid a controller-focused row opens on the confirm press;
							// otherwise only a tap on its top card counts.
							if (ControllerSelected && player.inputmap.PressedThisFrame[0])
								return true;
							return cards[0].CheckForTaps(player, Target, out TappedCheckBox, 0);
						}
					}
				}
			}
			else
			{
				if (MasterAlpha > 0f)
				{
					MasterAlpha -= DeltaTime * 8f;
					if (MasterAlpha < 0)
					{
						MasterAlpha = 0;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// X is scaled by the side lerp, so an expanded row moves to the left edge, and Y blends
		/// from the grid Y to YROWTARGET. For example, at 0.5 the Y is half the grid Y plus half
		/// YROWTARGET.
		/// </summary>
		Vector2 GetOffset(Vector2 Offset)
		{
			Offset += new Vector2(RowHeight.X * MoveBackToSideLerper.Value, RowHeight.Y);
			
			if (MoveBackToSideLerper.Value != 1f)
			{
				Offset.Y = (Offset.Y * (MoveBackToSideLerper.Value));

				Offset.Y += (YROWTARGET * (1 - MoveBackToSideLerper.Value));
			}
			return Offset;
		}
		public void DrawCardRowManager(Vector2 Offset,bool IsShowingSell,bool ControllerSelected)
		{
			if (Hidden && MasterAlpha <= 0)
			{
				return;
			}

			Offset = GetOffset(Offset);
			
			Offset += DragOffset;
			if (MoveBackToSideLerper.Value < 1)
			{
				// While expanded or animating, every card is drawn from last to first so the top
				// card lands on top. In the grid only the top card is drawn, with the fade alpha.
				for (int i = cards.Count - 1; i > -1; i--)
				{
					cards[i].DrawCollectedCardDisplay(Offset, 1, MoveBackToSideLerper.Value, 1f - MoveBackToSideLerper.Value, i == 0, SelectedSubCardWhenInMergeView.Contains(i) && MoveBackToSideLerper.Value < 1, SelectedSubCardWhenInMergeView.Count > 0 ,IsAutoSellOnly, false);
				}
			}
			else
			{

				if (MasterAlpha > 0 && cards.Count > 0)
				{
					cards[0].DrawCollectedCardDisplay(Offset, MasterAlpha, MoveBackToSideLerper.Value, 0f, MoveBackToSideLerper.Value == 1,false,false, IsAutoSellOnly,ControllerSelected && GameFlags.IsUsingController);
				}
				
			}
			// The heading and description stay fixed at YROWTARGET, ignore the horizontal drag and
			// fade with the expansion.
			if (MoveBackToSideLerper.Value < 1)
			{
				Offset -= DragOffset;
				Offset.Y = YROWTARGET;
				rowhadingmanager.DrawRowHeadingManager(Offset, 1f - MoveBackToSideLerper.Value);
				description.DrawRowheadingDescription(Offset, MoveBackToSideLerper.Value, cards.Count, IsShowingSell, IsAutoSellOnly);
			}
		
		}
	}
	/// <summary>
	/// Deck-membership toggle drawn on a row's top card, using two 12-by-12 sprites from the card
	/// sheet.
	/// </summary>
	class CheckBox : GameObject
	{
		public bool Checked;
		public CheckBox(bool IsInUse)
		{
			DrawRect = Game1.WhitePixelRect;
			SetDrawOriginToCentre();
			scale = 32f;
			SetChecked(IsInUse);
			if (IsInUse)
			{
				Checked = true;
			}
			float Mult = 2f;
			if (DebugFlags.IsPremiumPCVersion)
			{
				Mult = RenderMath.GetPixelSizeBestMatch(1);
			}
			// Placed up and to the right of the card centre, scaled by the pixel multiplier on
			// premium PC.
			vLocation = new Vector2(25f * Mult, -25f * Mult * Galvovio.ScreenRatioUpwardsMultiplier.Y);

			scale = 2f;
			if (DebugFlags.IsPremiumPCVersion)
			{
				scale = RenderMath.GetPixelSizeBestMatch(1);
			}
		}
		

		public void SetChecked(bool _Checked)
		{

		
			Checked = _Checked;
			if (Checked == true)
			{
			
				DrawRect = new Rectangle(498, 9, 12, 12);
			}
			else
			{
				DrawRect = new Rectangle(485, 9, 12, 12);
			}
			SetDrawOriginToCentre();
		}
		/// <summary>
		/// True when a released tap lands inside the box, tested over an area enlarged by 1.5 times
		/// the scale.
		/// </summary>
		public bool UpdateCheckBox(Player player, Vector2 Offset)
		{
			return MathStuff.CheckPointCollision(true, vLocation + Offset, scale * 1.5f, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);

		}
		public void DrawCheckBox(SpriteBatch spritebarch, Vector2 Offset)
		{

			Draw(spritebarch, AssetContainer.CardSheet, Offset);
		}
	}

}
