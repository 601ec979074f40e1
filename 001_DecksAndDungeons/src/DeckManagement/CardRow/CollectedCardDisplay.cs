/*
 * Draws and hit-tests a stack of identical collected cards at one level, reusing a single card
 * renderer for every copy. FanOutMultiplier blends between a collapsed stack at 0, where only one
 * card is drawn, and a fanned row, where each copy is drawn and stepped left by SubCardBuffer.
 * CheckForTaps and DrawCollectedCardDisplay apply the same fan shift, so taps line up with what is
 * drawn. The in-use checkbox is only polled and drawn while the stack is fully collapsed.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir.Deck;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.DeckManagement.CardRow
{
    class CollectedCardDisplay
    {
        CardRendererer cardrendrere;

        public int TotalHeldAtThisLevel;

        public Vector2 Location;
        public Vector2 SubDistance;

        float SubCardBuffer;

        public int Level;


        MainCardSummary mainsummary;

        /// <summary>
        /// CardScale is 2 unless the premium PC flag swaps in a best-match pixel size. A checkbox
        /// is created only when deck management is enabled and TotalCardCount is above zero, so
        /// empty levels never get one.
        /// </summary>
        public CollectedCardDisplay(CardType cardtype, int LVL, int _TotalHeldAtThisLevel, float _SubCardBuffer, int TotalCardCount, bool IsInUse)
        {
            float CardScale = 2f;

            if (DebugFlags.IsPremiumPCVersion)
            {
                CardScale = GalvoVio.RenderMath.GetPixelSizeBestMatch(1f);
            }

            Level = LVL;
            SubCardBuffer = _SubCardBuffer;

            TotalHeldAtThisLevel = _TotalHeldAtThisLevel;
            cardrendrere = new CardRendererer(true,-1);
            cardrendrere.SetNewCard(new GamePlay.Deck.Held_Card(cardtype,LVL));

            cardrendrere.SetScale(CardScale);

            mainsummary = new MainCardSummary(TotalCardCount);

            if (DebugFlags.HasDeckManagement && TotalCardCount > 0)
            {
                checkbox = new CheckBox(IsInUse);
            }

        }

        
        CheckBox checkbox;

        /// <summary>
        /// Returns true only when the card is tapped and the checkbox was not. TappedCheckBox
        /// reports either a checkbox tap or a Toggle press while the controller has this display
        /// selected. The checkbox is checked first, so a checkbox hit suppresses the card tap in
        /// that frame.
        /// </summary>
        public bool CheckForTaps(Player player, Vector2 Offset, out bool TappedCheckBox, float FanOutMultiplier = 0f, bool ControllerSelected = false)
        {

            // This is the same right shift the draw applies. For example, 3 held with a buffer of
            // 40 at multiplier 0.5 gives +60.
            Offset.X += TotalHeldAtThisLevel * SubCardBuffer * FanOutMultiplier;
            Offset += SubDistance * FanOutMultiplier;

            TappedCheckBox = false;
        

            if (DebugFlags.HasDeckManagement && checkbox != null && FanOutMultiplier == 0f)
            {
                if (checkbox.UpdateCheckBox(player, Offset + Location) || (ControllerSelected && player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Toggle]))
                {
                    TappedCheckBox = true;
                }
            }


            if (!TappedCheckBox && cardrendrere.CheckForTaps(player, Offset + Location))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void UpdateCollectedCardDisplay(Vector2 Offset, bool DrawMainSummary, Player player)
        {
        }

        /// <summary>
        /// Gives the stack's right-hand X offset from Location when fully fanned, matching the
        /// shift used at FanOutMultiplier 1.
        /// </summary>
        public float GetXPositionWhenFanned()
        {
            return TotalHeldAtThisLevel * SubCardBuffer + SubDistance.X;
        }

        /// <summary>
        /// Does nothing when no checkbox was created.
        /// </summary>
        public void SetCheckBox(bool IsChecked)
        {
            if (checkbox != null)
            {
                checkbox.SetChecked(IsChecked);
            }
        }

        /// <summary>
        /// Starts at the right end of the stack and steps left one copy at a time. For example, 3
        /// held, buffer 40 and fan 1 draw at +120, +80 and +40 past Location plus SubDistance.
        /// </summary>
        public void DrawCollectedCardDisplay(Vector2 Offset,float AlphaMult = 1f,float DistanceMultiplier = 0f,
            float FanOutMultiplier = 0f,
            bool DrawMainSummary = false, bool SelectedSubCardWhenInMergeView = false, bool IsNotSelectedDarken = false,
            bool IsAutoSellOnly = false,
            bool DrawSelectionHighlight = false
            )
        {

            Offset += Location;

            Offset.X += TotalHeldAtThisLevel * SubCardBuffer * FanOutMultiplier;
            Offset += SubDistance * FanOutMultiplier;

            int IsAutoSellInt = 0;

            // An auto-sell-only entry draws one extra copy at 40% alpha, so a level with none held
            // still shows a faded card.
            if (IsAutoSellOnly)
            {
                IsAutoSellInt = 1;
                AlphaMult *= 0.4f;
            }

            for (int i = 0; i < TotalHeldAtThisLevel + IsAutoSellInt; i++) { 

                // When collapsed, only the first pass draws. Any nonzero fan draws every copy.
                if (i == 0 || FanOutMultiplier != 0)
                {

                    // The tint is set on the one shared renderer, so it is reset to white after
                    // each copy; otherwise later draws would stay darkened.
                    if (IsNotSelectedDarken && !SelectedSubCardWhenInMergeView)
                    {
                        cardrendrere.SetAllColours(0.3f, 0.3f, 0.3f);
                        cardrendrere.CardIcon.SetAllColours(0.3f, 0.3f, 0.3f);
                    }


                    cardrendrere.DrawCardRendererer(Offset, SelectedSubCardWhenInMergeView | DrawSelectionHighlight, false, AlphaMult,
                        FanOutMultiplier == 1f,
                        FanOutMultiplier == 1f);


                    // When collapsed this step is zero. When fully fanned it leaves Offset back at
                    // Location plus SubDistance, which is where the summary is drawn.
                    Offset.X -= 1 * SubCardBuffer * FanOutMultiplier;

                    if (IsNotSelectedDarken && !SelectedSubCardWhenInMergeView)
                    {
                        cardrendrere.SetAllColours(1f, 1f, 1f);
                        cardrendrere.CardIcon.SetAllColours(1f, 1f, 1f);
                    }
                }
            }

            if (DrawMainSummary)
            {
                var SummarySpriteBatch = AssetContainer.spriteBatch;
                // Summaries whose Y is above 200 times the vertical screen ratio use
                // pointspritebatch03 instead of the default batch.
                if (Offset.Y < 200f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y)
                {
                    SummarySpriteBatch = AssetContainer.pointspritebatch03;
                }
                // The summary fades as the stack fans out: alpha is (1 − fan) × AlphaMult, so it
                // is invisible when fully fanned.
                mainsummary.DrawMainCardSummary(Offset, (1f - FanOutMultiplier) * AlphaMult, SummarySpriteBatch);

                if (DebugFlags.HasDeckManagement && checkbox != null && FanOutMultiplier == 0f)
                {
                    checkbox.DrawCheckBox(AssetContainer.pointspritebatch03, Offset);
                }
            }
        }

    }
}
