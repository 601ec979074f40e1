/*
 * Builds and runs the full-screen summary for either fusing or selling the selected level rows of
 * one card type. When the player confirms, it applies the change to the player's card counts and
 * saves. The constructor does all the arithmetic up front: it expands the selected rows into one
 * entry per held copy and greedily pairs entries into fused ones. It also averages power before
 * and after, and for a sale works out whether dust may be given and how much.
 * UpdateDoSellOrCollapse slides the panel in, waits for the ConfirmCancel dialog and the optional
 * single-fusion toggle, commits on confirm, then slides out. It returns true once the panel is
 * gone. DrawDoSellOrCollapse renders everything shifted by the shared Offset.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;
using DecksAndDungeons.Cards;
using DecksAndDungeons.DeckManagement.CardRow;
using DecksAndDungeons.DeckManagement.RowHading;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GenericUI;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DecksAndDungeons.DeckManagement.ActionSummary
{
    class DoSellOrCollapse
    {
        ScreenHeading heading;
        BlackOut blackout;
        ConfirmCancel confirmcancel;
        /// <summary>
        /// One entry per card copy in the selected rows, followed by entries appended for each
        /// fusion; USED marks entries consumed by a fusion and IsA_NewCard marks those produced by
        /// one.
        /// </summary>
        List<BestFitFusionEntry> bestfits_Results = new List<BestFitFusionEntry>();
        /// <summary>
        /// Slide value: 1 is off to the right, 0 is on screen, -1 is off to the left; Offset is
        /// this value times 1024 pixels.
        /// </summary>
        LerpHandler_Float lerper;
        Vector2 Offset;
        SimpleTextHandler text;
        /// <summary>
        /// Extra vertical shift for the main text, set to -70 when nothing can be sold.
        /// </summary>
        float EXtraForTextLoc;

        SimpleTextHandler Boost;
        CardRendererer Leftcardrendrere;
        /// <summary>
        /// Passed to ConfirmCancel to allow confirmation. It is cleared when no fusion is possible,
        /// when a sale is refused, and after a change is committed.
        /// </summary>
        bool CanDo;
        List<FusionResult> Results;
        SellCollapseEventType eventype;
        CardType cardtype;
        /// <summary>
        /// Indices into collectedcard of the rows the player picked.
        /// </summary>
        List<int> SelectedSubCardWhenInMergeView;
        List<CollectedCardDisplay> collectedcard;
        NumberObfiscatorV1 QDUst;
        NumberObfiscatorV1 QDUstForOne;
        bool SellingExtras;

        float AveragPowerOfCardPreFuse;
        float AveragePowerOfCardPostFuse;
        float AveragePowerOfCardPostFuseForOneCard;
        bool WIllDrawOnRIght;

        bool CanSwitchToJustOneCard_Merge;
        bool IsShowingJustOneCard_Merge;
        /// <summary>
        /// Level and collectedcard index of the highest-level row, found only on the sell path; on
        /// ties the first such row wins.
        /// </summary>
        int HighestLevel;
        int HighestIndex;
        TextButton FuseOne;

        /// <summary>
        /// True when the sale includes the top level the player holds of this card while some lower
        /// unselected level remains; it turns the backdrop red.
        /// </summary>
        bool IsSellingStrongestCardOfThisTypeANDHASMORE;

        /// <summary>
        /// Merge message kept so that toggling single fusion off can restore it.
        /// </summary>
        string TheTextForMultiFuse;

        public DoSellOrCollapse(SellCollapseEventType _eventtp, Player player, List<int> _SelectedSubCardWhenInMergeView,
            List<CollectedCardDisplay> _collectedcard, CardType _cardtype)
        {
            SellingExtras = false;
            bestfits_Results = new List<BestFitFusionEntry>();
            SelectedSubCardWhenInMergeView = _SelectedSubCardWhenInMergeView;
            collectedcard = _collectedcard;
            cardtype = _cardtype;
            eventype = _eventtp;
            blackout = new BlackOut(768.0f);
            blackout.SetAlpha(0.9f);
            lerper = new LerpHandler_Float();
            // Starts off screen to the right and slides to 0.
            lerper.SetLerp(true, 1.0f, 0.0f, 3.0f);
            player.cardCollection.heldcards[(int)cardtype].GetTotalOfThisCard();

            CanDo = true;
            Leftcardrendrere = new CardRendererer(true);
            Leftcardrendrere.scale = 2.0f;
            Leftcardrendrere.SetNewCard(new DecksAndDungeons.GamePlay.Deck.Held_Card(cardtype, 0));
            string TEXT = "";

            Leftcardrendrere.vLocation = new Vector2(300, 450);
            int TotalCards = 0;
            Results = new List<FusionResult>();
            int ResultingCards = 0;
            int TotalFused = 1;
            int TotalResultingCards = 0;
            bool DustOption = false;
            bool DoSell = false;
            player.cardCollection.heldcards[(int)cardtype].GetTotalOfThisCard();

            IsSellingStrongestCardOfThisTypeANDHASMORE = false;
            if (TotalFused != 0)
            {
                // Expands each selected row into TotalHeldAtThisLevel entries of its level; for
                // example, a level-2 row held 3 times adds three level-2 entries.
                for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
                {
                    for (int o = 0; o < collectedcard[SelectedSubCardWhenInMergeView[i]].TotalHeldAtThisLevel; o++)
                    {
                        bestfits_Results.Add(new BestFitFusionEntry(collectedcard[SelectedSubCardWhenInMergeView[i]].Level));
                    }
                }

                    // FUSE!!
                    bool DoOOPS = false;
                    bool cvf = true;
                    // TotalCards is the number of original copies, taken before any fused entries
                    // are appended.
                    TotalCards = bestfits_Results.Count;
                    // Greedy pairing: each pass walks unused entries from the end and fuses each
                    // with the first other unused entry whose CardLevel sum is at most 99. The new
                    // entry is appended, so a later pass can fuse it again. Passes repeat until
                    // one makes no pair. At that point at most one unused entry is left, unless
                    // every remaining pair sums above 99.
                    while (cvf)
                    {
                        DoOOPS = false;
                        for (int i = bestfits_Results.Count - 1; i > -1; i--)
                        {
                            if (!bestfits_Results[i].USED)
                            {
                                for (int o = 0; o < bestfits_Results.Count; o++)
                                {
                                    if (!bestfits_Results[o].USED)
                                    {
                                        if (i != o)
                                        {
                                            if (o != i)
                                            {
                                                if (bestfits_Results[o].CardLevel + bestfits_Results[i].CardLevel <= 99)
                                                {
                           
                                                    DoOOPS = true;

                                                    // Example: entries with CardLevel 3 and 2 yield a
                                                    // new entry constructed from 4, and both sources are
                                                    // marked USED.
                                                    BestFitFusionEntry bl = new BestFitFusionEntry(bestfits_Results[o].CardLevel + bestfits_Results[i].CardLevel - 1);
                                                    bl.IsA_NewCard = true;
                                                    bestfits_Results[o].USED = true;
                                                    bestfits_Results[i].USED = true;
                                                    bestfits_Results.Add(bl);
                                                    ResultingCards++;
                                                    // Entry i is consumed, so the search stops and the
                                                    // outer loop moves on to the next i.
                                                    break;
                                                }
                                            }
                                        }
                                       
                                    }
                                }
                            }
                        }
                       cvf = DoOOPS;
                    }
                    // calculate average stats
                    CardInfo info = CardData.GetCardInfo(cardtype);

                    // Pre-fuse power sums damage, plus range and wound for traps, over the
                    // original copies only. Post-fuse power sums the same over entries still
                    // unused, which is the hand left after fusing, counted in TotalResultingCards.
                    for (int i = 0; i < bestfits_Results.Count; i++)
                    {
                        if (!bestfits_Results[i].IsA_NewCard)
                        {
                            AveragPowerOfCardPreFuse += info.GetDamage(bestfits_Results[i].CardArrayLevel);
                            if (info.cardclass == CardClass.Trap)
                            {
                                AveragPowerOfCardPreFuse += info.GetRangeAsFloat(bestfits_Results[i].CardArrayLevel);
                                AveragPowerOfCardPreFuse += info.GetWoundAsFloat(bestfits_Results[i].CardArrayLevel);
                            }
                        }
                        if (!bestfits_Results[i].USED)
                        {
                            TotalResultingCards++;
                            AveragePowerOfCardPostFuse += info.GetDamage(bestfits_Results[i].CardArrayLevel);
                            if (info.cardclass == CardClass.Trap)
                            {
                                AveragePowerOfCardPostFuse += info.GetRangeAsFloat(bestfits_Results[i].CardArrayLevel);
                                AveragePowerOfCardPostFuse += info.GetWoundAsFloat(bestfits_Results[i].CardArrayLevel);
                            }
                        }


                    }
                    // Both sums become averages: pre-fuse over every original copy, post-fuse over
                    // the cards that remain.
                    AveragPowerOfCardPreFuse /= TotalCards;
                    AveragePowerOfCardPostFuse /= TotalResultingCards;

                    if (SelectedSubCardWhenInMergeView.Count == 1)
                    {
                        // With one selected row, the single-fusion preview shows damage at that
                        // row's Level + 2.
                        AveragePowerOfCardPostFuseForOneCard = info.GetDamage(collectedcard[SelectedSubCardWhenInMergeView[0]].Level + 2);
                    }
                    WIllDrawOnRIght = true;
                
            }

            
            if (eventype == SellCollapseEventType.Merge)
            {
                SetUpFuse(ResultingCards, ref TEXT, TotalCards, TotalResultingCards);
            }
            else
            {
                heading = new ScreenHeading(Localization.GetText(597), 256, false);
                DustOption = true;
                CheckSellingBestCardOfThisType(player);



                
                bool canconfirm = true;
                HighestLevel = -1;
                HighestIndex = -1;
                // Scans every collected row, selected or not, for the highest level.
                for (int i = 0; i < collectedcard.Count; i++)
                {
                    if (HighestLevel < collectedcard[i].Level)
                    {
                        HighestLevel = collectedcard[i].Level;
                        HighestIndex = i;
                    }
                }
                // canconfirm starts as whether that top row is part of the selection.
                if (!SelectedSubCardWhenInMergeView.Contains(HighestIndex))
                        {
                            canconfirm = false;
                        }

                // When everything is selected or the top row is included, dust is offered only if
                // the player holds another evolution of this card with a higher rarity; otherwise
                // DustOption becomes false. A selection that leaves the top row out keeps the
                // DustOption set above.
                if ((collectedcard.Count == SelectedSubCardWhenInMergeView.Count) | canconfirm)
                {
                    int TotalNotSold = 0;
                    RarityType cardraiRrity = CardData.GetCardInfo(cardtype).rarity;
                    List<CardType> types = CardData.GetEvolutionsOfThisCard(cardtype);
                    int TotalA_PossibleEx = 0;
                    for (int i = 0; i < types.Count; i++)
                    {
                        if (types[i] != cardtype)
                        {
                            if (player.cardCollection.heldcards[(int)types[i]].GetTotalOfThisCard() > 0)
                            {
                                TotalA_PossibleEx++;
                                if ((int)cardraiRrity < (int)CardData.GetCardInfo(types[i]).rarity)
                                {
                                    TotalNotSold++;
                                    canconfirm = false;
                                }
                            }
                        }
                    }

                    if (TotalNotSold > 0)
                    {
                        DustOption = true;
                    }
                    else
                    {
                        DustOption = false;
                    }
                }
                // A refused sale with more than one copy falls back to selling extras, which means
                // everything except one copy of the top row.
                if (!DustOption)
                {
                    if (TotalCards > 1)
                    {
                        SellingExtras = true;
                        DustOption = true;
                    }

                }

                EXtraForTextLoc = 0.0f;
                if (DustOption)
                {
                    QDUst = new NumberObfiscatorV1();
                    int TotalGetting = 0;

                    // Dust multiplier for this card's rarity.
                    int DUst = CardData.GetrarityDustMult(cardtype);
                    // Extras pricing: each copy is worth (Level + 1) x DUst. Example with DUst 5,
                    // a selected level-0 row held 3 times and a top level-2 row held twice: 1x3x5
                    // = 15 plus (2-1)x3x5 = 15 gives 30 dust for 4 cards, and one top copy is
                    // kept.
                    if (SellingExtras)
                    {
                        TotalCards = 0;
                        for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
                        {
                            if (SelectedSubCardWhenInMergeView[i] != HighestIndex)
                            {
                                int rt = collectedcard[SelectedSubCardWhenInMergeView[i]].Level + 1;
                                rt *= collectedcard[SelectedSubCardWhenInMergeView[i]].TotalHeldAtThisLevel;
                                TotalGetting += rt * DUst;

                                TotalCards += collectedcard[SelectedSubCardWhenInMergeView[i]].TotalHeldAtThisLevel;
                            }
                        }
                        if (collectedcard[HighestIndex].TotalHeldAtThisLevel > 1)
                        {
                            int DNSL = collectedcard[HighestIndex].TotalHeldAtThisLevel - 1;
                            DNSL *= collectedcard[HighestIndex].Level + 1;
                            TotalCards += collectedcard[HighestIndex].TotalHeldAtThisLevel - 1;
                            TotalGetting += DUst * DNSL;
                        }


                        // A single selected row with more than two copies also gets a sell-one
                        // price of (Level + 1) x DUst.
                        if (SelectedSubCardWhenInMergeView.Count == 1 && collectedcard[SelectedSubCardWhenInMergeView[0]].TotalHeldAtThisLevel > 2)
                        {
                            int DNL = collectedcard[SelectedSubCardWhenInMergeView[0]].Level + 1;
                            DNL *= DUst;
                            QDUstForOne = new NumberObfiscatorV1();
                            QDUstForOne.ForceSetNewValue(DNL);
                        }
                    }
                    else
                    {
                        // A single selected row with more than one copy gets a sell-one price of
                        // (Level + 1) x DUst.
                        if (SelectedSubCardWhenInMergeView.Count == 1 && collectedcard[SelectedSubCardWhenInMergeView[0]].TotalHeldAtThisLevel > 1)
                        {
                            int DNL = collectedcard[SelectedSubCardWhenInMergeView[0]].Level + 1;
                            DNL *= DUst;
                            QDUstForOne = new NumberObfiscatorV1();
                            QDUstForOne.ForceSetNewValue(DNL);
                        }



                        // Full-sale pricing sums DUst x CardLevel over the original copies,
                        // skipping fused entries.
                        for (int i = 0; i < bestfits_Results.Count; i++)
                        {
                            if (!bestfits_Results[i].IsA_NewCard)
                            {
                                TotalGetting += DUst * bestfits_Results[i].CardLevel;
                            }
                        }
                    }


                    DoSell = true;

                    // The total goes into QDUst for ConfirmCancel and is formatted into the
                    // message together with the card count.
                    QDUst.ForceSetNewValue(TotalGetting);
                    TEXT = string.Format(Localization.GetText(418), TotalCards, TotalGetting);


                }
                else
                {
                    // Nothing can be sold: confirmation is disabled, the card is centred and the
                    // text is raised by 70 pixels.
                    CanDo = false;
                    EXtraForTextLoc = -70.0f;
                    TEXT = string.Format(Localization.GetText(419), DecksAndDungeons.Cards.CardData.GetCardClassToSTring(DecksAndDungeons.Cards.CardData.GetCardInfo(cardtype).cardclass));
                    Leftcardrendrere.vLocation.X = 512;
                }

            }

            SetParagraphs(TEXT);
            // A sale passes the dust total to the dialog, plus the sell-one price when one was
            // set.
            if (DoSell)
            {
                confirmcancel = new ConfirmCancel(player, cardtype, bestfits_Results, QDUst, QDUstForOne != null, TotalCards, false, -1);
                if (QDUstForOne != null)
                {
                    confirmcancel.AddSellOne(QDUstForOne.GetUnvallidatedValue(), player);
                }
                   
            }
            else
            {
                // Merges and refused sales get a dialog without dust.
                confirmcancel = new ConfirmCancel(player, cardtype, bestfits_Results, null, false, -1, false, -1);
                // More than two copies from a single selected row enable the Fuse One toggle
                // button.
                if (TotalCards > 2)
                {
                    if (SelectedSubCardWhenInMergeView.Count == 1)
                    {
                        CanSwitchToJustOneCard_Merge = true;
                        FuseOne = new TextButton(Localization.GetText(598), 150);
                        FuseOne.vLocation = new Vector2(900, 700);

                    }
                }
               
            }
        }
        /// <summary>
        /// Rebuilds the gold main text with spacing 3, or a pixel-size match when
        /// DebugFlags.IsPremiumPCVersion is set. It also refreshes Offset from the current lerp
        /// value so new text lines up mid-slide.
        /// </summary>
        void SetParagraphs(string TEXT)
        {
            float SpMult = 3.0f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                SpMult = RenderMath.GetPixelSizeBestMatch(2);
            }
            text = new SimpleTextHandler(TEXT, true, 0.8f, SpMult);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            text.AutoCompleteParagraph();
            Offset = new Vector2(lerper.Value * 1024, 0);
        }

        /// <summary>
        /// Advances the slide and handles input only when fully on screen. It returns true once the
        /// panel has slid out to -1. ResetThisRow is true only on the call that committed a change.
        /// </summary>
        public bool UpdateDoSellOrCollapse(float DeltaTime, Player player, out bool ResetThisRow)
        {
            ResetThisRow = false;

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value * 1024, 0);
            if (lerper.Value == 0)
            {
                

                // Each press of Fuse One swaps the text and rebuilds ConfirmCancel. The count
                // passed for single fusion is the row level doubled, or 1 for level 0; level 3
                // gives 6.
                if (FuseOne != null)
                {
                    if (FuseOne.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        if (!IsShowingJustOneCard_Merge)
                        {
                            FuseOne.SetText(Localization.GetText(599));
                            IsShowingJustOneCard_Merge = true;
                            SetParagraphs(Localization.GetText(600));
                            int TotalCards = collectedcard[SelectedSubCardWhenInMergeView[0]].Level;
                            if (TotalCards == 0)
                            {
                                TotalCards = 1;
                            }
                            else
                            {
                                TotalCards *= 2;
                            }
                            confirmcancel = new ConfirmCancel(player, cardtype, bestfits_Results, null, false, -1, true, TotalCards);
                        }
                        else
                        {
                            FuseOne.SetText(Localization.GetText(598));
                            IsShowingJustOneCard_Merge = false;
                            SetParagraphs(TheTextForMultiFuse);
                            confirmcancel = new ConfirmCancel(player, cardtype, bestfits_Results, null, false, -1, false, -1);
                        }
                    }
                }
               

                // Returns true when the dialog finishes. Type false is the branch that commits;
                // any other result just slides out.
                if (confirmcancel.UpdateConfirmCancel(Offset, DeltaTime, player, out bool Type, CanDo, out bool JustOne))
                {

                    if (!Type)
                    {
                        if (eventype == SellCollapseEventType.Merge)
                        {
                            if (IsShowingJustOneCard_Merge)
                            {
                                // Single fusion takes two copies at the row level and adds one at
                                // Level x 2 + 1: level 0 gives 1 and level 3 gives 7.
                                int CardLevelNew = collectedcard[SelectedSubCardWhenInMergeView[0]].Level;
                                if (CardLevelNew != 0)
                                {
                                    CardLevelNew *= 2;
                                }
                                CardLevelNew += 1;
                                player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[collectedcard[SelectedSubCardWhenInMergeView[0]].Level] -= 2;
                                player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[CardLevelNew]++;
                                player.stats.TotalCardFusions++;

                            }
                            else
                            {
                                // Applies the greedy plan. Each consumed original copy is removed
                                // from its level and counted as a fusion, and each fused entry
                                // still unused is added. Fused entries that were fused again are
                                // neither added nor removed.
                                for (int i = 0; i < bestfits_Results.Count; i++)
                                {
                                    if (bestfits_Results[i].USED && !bestfits_Results[i].IsA_NewCard)
                                    {
                                        player.stats.TotalCardFusions++;
                                        player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[bestfits_Results[i].CardArrayLevel]--;
                                    }
                                    else if (!bestfits_Results[i].USED && bestfits_Results[i].IsA_NewCard)
                                    {
                                        player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[bestfits_Results[i].CardArrayLevel]++;
                                    }
                                }
                            }
                            
                            player.SaveThisPlayer();
                        }
                        else if (eventype == SellCollapseEventType.Sell)
                        {
                            // Extras sale: sell-one removes a single copy. Otherwise every
                            // selected row except the top one is emptied and the top row is set to
                            // exactly one copy.
                            if (SellingExtras)
                            {
                                if (JustOne)
                                {
                                    player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[collectedcard[SelectedSubCardWhenInMergeView[0]].Level]--;
                                }
                                else
                                {
                                    for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
                                    {
                                        if (SelectedSubCardWhenInMergeView[i] != HighestIndex)
                                        {
                                            player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[collectedcard[SelectedSubCardWhenInMergeView[i]].Level] = 0;
                                        }
                                    }
                                    player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[collectedcard[HighestIndex].Level] = 1;
                                }
                              



                            }
                            else
                            {
                                // Full sale: sell-one removes a single copy, otherwise every
                                // selected row is set to zero.
                                if (JustOne)
                                {
                                    player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[collectedcard[SelectedSubCardWhenInMergeView[0]].Level]--;
                                }
                                else
                                {
                                    for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
                                    {
                                        player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[collectedcard[SelectedSubCardWhenInMergeView[i]].Level] = 0;
                                    }
                                }
                               
                            }
                            player.SaveThisPlayer();
                        }
                        // Count matches neither branch, so any later confirm changes nothing; the
                        // caller is told to reset the row.
                        eventype = SellCollapseEventType.Count;
                        CanDo = false;
                        ResetThisRow = true;

                    }
                    // Whether the player confirmed or cancelled, the panel slides out to the left.
                    lerper.SetLerp(false, 0, -1, 3, true);
                }
            }
           

            return lerper.Value == -1;
        }

        /// <summary>
        /// Sets the merge heading and text; Fused is the number of pairings made. With any fusion
        /// it builds the gold boost line, which for traps depends on whether level-2 wound is above
        /// zero. With no fusion, confirmation is disabled and the card is centred. FuseOne is
        /// cleared here, and the constructor may create it again afterwards.
        /// </summary>
        public void SetUpFuse(int Fused, ref string TEXT, int TotalCards, int ResultingCards)
        {
            heading = new ScreenHeading(Localization.GetText(412), 256, false);
            FuseOne = null;
            if (Fused > 0)
            {
                TEXT = string.Format(Localization.GetText(413), TotalCards, ResultingCards);
                CardInfo info = CardData.GetCardInfo(cardtype);

                string textthing = Localization.GetText(414);
                if (info.cardclass == CardClass.Trap)
                {
                    if (info.GetWound(2) > 0)
                    {
                        textthing = Localization.GetText(415);
                    }
                    else
                    {
                        textthing = Localization.GetText(416);
                    }
                }

                float SpMult = 3.0f;
                if (DebugFlags.IsPremiumPCVersion)
                {
                    SpMult = RenderMath.GetPixelSizeBestMatch(2);
                }
                Boost = new SimpleTextHandler(textthing, true, 0.7f, SpMult);
                Boost.paragraph.linemaker.SetAllColours(ColourData.Gold);
                Boost.AutoCompleteParagraph();
            }
            else
            {
                CanDo = false;
                Leftcardrendrere.vLocation.X = 512;
                TEXT = Localization.GetText(417);
            }
            TheTextForMultiFuse = TEXT;
        }
        /// <summary>
        /// Sets the flag when the selection holds the highest level the player owns of this card
        /// and at least one lower owned level is left unselected. Example: with owned levels 0, 2
        /// and 4, selecting 2 and 4 gives true. Selecting only 2 gives false because level 4 is
        /// held above it.
        /// </summary>
        void CheckSellingBestCardOfThisType(Player player)
        {
            IsSellingStrongestCardOfThisTypeANDHASMORE = true;


            int HighestSelected = -1;
            List<int> SelectedSubCardWhenInMergeView2 = new List<int>();
            for (int i = 0; i < SelectedSubCardWhenInMergeView.Count; i++)
            {
                SelectedSubCardWhenInMergeView2.Add(collectedcard[SelectedSubCardWhenInMergeView[i]].Level);
                if (collectedcard[SelectedSubCardWhenInMergeView[i]].Level > HighestSelected)
                {
                    HighestSelected = collectedcard[SelectedSubCardWhenInMergeView[i]].Level;
                }
            }
            bool canactually = false;
            for (int i = 0; i < player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels.Length; i++)
            {
                if (player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[i] > 0 && i < HighestSelected) // total count is not removed yet
                {
                    if (!SelectedSubCardWhenInMergeView2.Contains(i))
                    {
                        canactually = true;
                    }
                }
                else if (player.cardCollection.heldcards[(int)cardtype].TotalCardsAndLevels[i] > 0 && i > HighestSelected)
                {
                    IsSellingStrongestCardOfThisTypeANDHASMORE = false;
                }
            }

            if (!canactually)
            {
                IsSellingStrongestCardOfThisTypeANDHASMORE = false;
            }
        }
        public void DrawDoSellOrCollapse()
        {
            // A strong red backdrop warns that the best copy is being sold; otherwise the tint is
            // faint.
            if (IsSellingStrongestCardOfThisTypeANDHASMORE)
            {
                blackout.SetAllColours(0.7f, 0f, 0f);
            }
            else
            {
                blackout.SetAllColours(0.1f, 0f, 0f);
            }
            blackout.DrawBlackOut(Offset, AssetContainer.pointspritebatch03);
            

            heading.DrawScreenHeading(new Vector2(192, 80) + Offset);

            float PositonForText = 200;
            if (DebugFlags.IsPremiumPCVersion)
            {
                PositonForText = 270;
            }
            // Text height scales with the ultrawide multiplier and starts lower, at 270, when
            // DebugFlags.IsPremiumPCVersion is set.
            text.Location = new Vector2(512,PositonForText * Galvovio.UltraWideSreenDownardsMultiplier);
            text.Location.Y += EXtraForTextLoc;
            text.DrawSimpleTextHandler(Offset, 1.0f, AssetContainer.pointspritebatch03);



            confirmcancel.DrawConfirmCancel(Offset, AssetContainer.pointspritebatch03, CanDo);

  
            // Extra downward shift from the ultrawide multiplier; it is zero when the multiplier
            // is 1.
            float UHH2 = 120.0f * Galvovio.UltraWideSreenUpwardsMultiplier;
            UHH2 -= 120.0f;

            float MergeTextOffset = 512;

            // With a fusion preview the card moves left to x 300 to make room; otherwise it is
            // centred.
            if (WIllDrawOnRIght)
            {
                if (Boost != null)
                {
                    MergeTextOffset = 300;
                }
            }
            
            
            Leftcardrendrere.vLocation = new Vector2(MergeTextOffset, 400 + UHH2);
            Leftcardrendrere.DrawCardRendererer(Offset, false, false, AssetContainer.pointspritebatch03);

            

            if (FuseOne != null)
            {
                FuseOne.DrawTextButton(Offset);
            }
        

            // Fusion preview: average power before at x 400 and after at x 640, both rounded to
            // one decimal, with a second copy of the card drawn at x 724.
            if (WIllDrawOnRIght)// merge window onwards
            {
                if (Boost != null)
                {
                    Boost.Location = new Vector2(512,400);
                    Boost.DrawSimpleTextHandler(Offset, 1.0f, AssetContainer.pointspritebatch03);
                    TextFunctions.DrawTextWithDropShadow((Math.Round(AveragPowerOfCardPreFuse, 1)).ToString(), 4.0f, new Vector2(400, 470) + Offset, Color.OrangeRed, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03);



                    if (IsShowingJustOneCard_Merge)
                    {
                        TextFunctions.DrawTextWithDropShadow((Math.Round(AveragePowerOfCardPostFuseForOneCard, 1)).ToString(), 4.0f, new Vector2(640, 470) + Offset, Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, true);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow((Math.Round(AveragePowerOfCardPostFuse, 1)).ToString(), 4.0f, new Vector2(640, 470) + Offset, Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, true);
                    }

                    Leftcardrendrere.vLocation = new Vector2(724, 400 + UHH2);
                    Leftcardrendrere.DrawCardRendererer(Offset, false, false, AssetContainer.pointspritebatch03);
                }
            }



        }
    }
}
