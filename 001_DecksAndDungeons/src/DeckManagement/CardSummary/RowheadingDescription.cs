/*
 * Builds and draws the info panel for an expanded card row: a gold text block, fuse and sell
 * buttons, and a preview of the weapon's attack shape. The owning row calls SelectNewCardFromRow
 * or DeSelectThisCardFromRow whenever its picks change. Each call rebuilds the text and preview
 * from the picked indices, and selecting also recreates the buttons. The lerper shows the buttons
 * while anything is picked and hides them once the picks are empty.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.DeckManagement.ActionSummary;
using DecksAndDungeons.DeckManagement.CardRow;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.WeaponAttackShape;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;
using System.Collections.Generic;

namespace DecksAndDungeons.DeckManagement.CardSummary
{
	class RowheadingDescription
	{
		SimpleTextHandler texthandler;
		CardButons cardbuttons;
		LerpHandler_Float lerper;
		CardType cardtype;
		WeaponAttackShapeRenderer weaponattackshape;
		bool IsAutoSellOnly;
		public RowheadingDescription(CardType _cardtype,bool _IsAutoSellOnly)
		{
			IsAutoSellOnly = _IsAutoSellOnly;
			cardtype = _cardtype;
			// With no picks, the text holds only the card description, and the buttons stay null
			// until the first selection.
			SetText(null,null);
			lerper = new LerpHandler_Float();
		}
		/// <summary>
		/// Hides the buttons only when the last pick has been removed, then rebuilds the text.
		/// </summary>
		public void DeSelectThisCardFromRow(List<int> SelectedSubCardWhenInMergeView,List<CollectedCardDisplay> collectedcard)
		{
			if (lerper.TargetValue != 0f && SelectedSubCardWhenInMergeView.Count == 0)
			{
				lerper.SetLerp(false, 0f, 0f, 3f);
			}
			SetText(SelectedSubCardWhenInMergeView, collectedcard);
		}
		/// <summary>
		/// Text order: the count of copies to fuse, or the auto-sell notice in its place, then the
		/// card description, then one damage line per distinct level. The "~" characters join the
		/// sections.
		/// </summary>
		void SetText(List<int> SelectedSubCardWhenInMergeView, List<CollectedCardDisplay> collectedcard)
		{
			int TotalToFuse = 0;
			string Text = "";
			if (SelectedSubCardWhenInMergeView != null)
			{
				for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
				{
					if (SelectedSubCardWhenInMergeView[i] < collectedcard.Count)
					{
						TotalToFuse += collectedcard[SelectedSubCardWhenInMergeView[i]].TotalHeldAtThisLevel;
					}
				}
				// The total counts every copy across the picked levels, for example 2 picked
				// levels with 3 and 1 copies gives 4.
				if (TotalToFuse > 0)
				{
					Text += string.Format(Localization.GetText(604), TotalToFuse);
				}
				if (IsAutoSellOnly)
				{
					Text=Localization.GetText(1124)+"~";
				}
				// Fusing needs at least two copies, so the button is disabled at a total of 1 or
				// less.
				cardbuttons.DisableFuse(TotalToFuse <= 1);
			}
		
			Text += CardData.GetCardDescription(cardtype);
			if (collectedcard != null)
			{
				Text += "~";
				

				for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
				{
					// A damage line is added only when a pick's level differs from the pick just
					// before it, and shows the level plus one.
					if (i == 0 || i > 0 && collectedcard[SelectedSubCardWhenInMergeView[i - 1]].Level != collectedcard[SelectedSubCardWhenInMergeView[i]].Level)
					{
						if (SelectedSubCardWhenInMergeView[i] < collectedcard.Count)
						{
							Text += "~" + "Damage L" + (collectedcard[SelectedSubCardWhenInMergeView[i]].Level + 1).ToString() + ": " + System.Math.Round(CardData.GetCardInfo(cardtype).GetDamage(collectedcard[SelectedSubCardWhenInMergeView[i]].Level), 1).ToString();
						}


					}


				}
			
			}
			float FontSize2 = 3f;
			if (DebugFlags.IsPremiumPCVersion)
			{
				FontSize2 = RenderMath.GetPixelSizeBestMatch(2);
			}
			texthandler = new SimpleTextHandler(Text, false, 0.7f, FontSize2);
			texthandler.paragraph.linemaker.SetAllColours(ColourData.Gold);
			texthandler.AutoCompleteParagraph();
			// The attack-shape preview uses the level of the most recent pick, or level 0 if
			// nothing is picked.
			int Level = 0;
			if (SelectedSubCardWhenInMergeView != null && SelectedSubCardWhenInMergeView.Count > 0 && collectedcard.Count > 0)
			{
				Level = collectedcard[SelectedSubCardWhenInMergeView[SelectedSubCardWhenInMergeView.Count - 1]].Level;
			}
			
			


			Held_Card TempCard = new Held_Card(cardtype, Level);
			weaponattackshape = new WeaponAttackShapeRenderer(TempCard);
		}
		/// <summary>
		/// Recreating CardButons resets any button state each time a card is picked. The buttons
		/// then slide in unless already headed to 1.
		/// </summary>
		public void SelectNewCardFromRow(List<int> SelectedSubCardWhenInMergeView, List<CollectedCardDisplay> collectedcard)
		{
			cardbuttons = new CardButons();
			if (lerper.TargetValue != 1)
			{
				lerper.SetLerp(false, 0f, 1f, 3f);
			}
			SetText(SelectedSubCardWhenInMergeView, collectedcard);
		}

		/// <summary>
		/// Buttons react only while they are at least partly shown and the row is not auto-sell
		/// only; they may set a sell or collapse action or toggle AllSelected.
		/// </summary>
		public void UpdateRowheadingDescription(float DeltaTime,Vector2 Offset,Player player,ref DoSellOrCollapse dosellofcollapse,List<int> SelectedSubCardWhenInMergeView, List<CollectedCardDisplay> collectedcard,ref bool AllSelected,int CardArrayLength ,bool DisableSellButtons)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			if (cardbuttons != null && lerper.Value != 0f && !DisableSellButtons)
			{
				cardbuttons.UpdateCardButons(Offset,player,ref dosellofcollapse,SelectedSubCardWhenInMergeView,collectedcard,cardtype,DeltaTime,ref AllSelected, CardArrayLength);
			}
			weaponattackshape.UpdateWeaponAttackShapeRenderer(DeltaTime);
		}
		public void DrawRowheadingDescription(Vector2 Offset,float LerpInMult,int CardArrayLength, bool IsShowingSell, bool DisableSellButtons)
		{
			// LerpInMult is the row's side lerp, so at 1 the panel sits a full 1024 pixels
			// off-screen to the left.
			Offset.X += LerpInMult * -1024f;
			if (cardbuttons != null && !DisableSellButtons)
			{
				cardbuttons.DrawCardButons(Offset, lerper.Value, CardArrayLength);
			}
			
			// The text block moves down by up to 50 pixels as the buttons appear.
			Offset.Y += lerper.Value * 50f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
			texthandler.DrawSimpleTextHandler(Offset + new Vector2(20, 60f + 40f * Galvovio.ScreenRatioUpwardsMultiplier.Y ), 1f, AssetContainer.pointspritebatch03);
			float FontSize = 3f;
			float OffsetX = 0;
			if (DebugFlags.IsPremiumPCVersion)
			{
				OffsetX = 50;
				FontSize = RenderMath.GetPixelSizeBestMatch(2);
			}
			TextFunctions.DrawTextWithDropShadow(Localization.GetText(605), FontSize, Offset + new Vector2(750f + OffsetX, 70f * Galvovio.ScreenRatioUpwardsMultiplier.Y), texthandler.paragraph.linemaker.GetColour(), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
			weaponattackshape.DrawWeaponAttackShapeRenderer(Offset + new Vector2(800f, 100f * Galvovio.ScreenRatioUpwardsMultiplier.Y), 1f, AssetContainer.pointspritebatch03);


		}
	
	}


}
