/*
 * Builds the set of cards a player wins and runs their reveal. The constructor picks the source: a
 * single pending card, the head of the premium (or event) pack history, or a freshly drawn common
 * pack. For a pack it hands that entry to GP on the card collection, pops it, appends a new entry
 * and saves. Each frame, UpdateCardsWonManager updates every card and lets a tap or Confirm press
 * flip the next face-down card once more than one second has passed. It returns true once every
 * card reports its flip finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.Cards;
using GalvoVio.Lerp;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.ch;

namespace DecksAndDungeons.CardShop.CardReveal.CardsForReveal
{
    class CardsWonManager
    {
        List<FlippyCard> cards;

        float AUtoFliper;
        bool AutoFliping;
        float DelayForTapFlip;
        public CardsWonManager(Vector2 MasterCardLocation, Player player)
        {
            
            cards = new List<FlippyCard>();

            // For a single card, the card takes index 1 of the 3-card layout, the centre slot at
            // (512, 300). The flag is then cleared so the next opening takes another path.
            if (player.livestats.SC)
            {
                CardType Ctp = player.livestats.C;
                cards.Add(new FlippyCard(1, 3, MasterCardLocation, Ctp));

                player.livestats.SC = false;
            }
            else if (player.livestats.PRm == true) // PLAYER REWARD SETUP
            {
                // Event rewards come from the pe history and others from p, and the head entry [0]
                // is the pack being opened.
                List<Cistentry> ThisChList = player.stats.chistory.p;
                if (player.livestats.evt == true)
                    ThisChList = player.stats.chistory.pe;

                // Premium PC builds build exactly three cards from the entry, and other builds
                // build one per card. FlippyCard accepts totals of only 3, 5 or 6.
                if (DebugFlags.IsPremiumPCVersion == true)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        CardType Ctp = (CardType)ThisChList[0].These[i];
                        cards.Add(new FlippyCard(i, 3, MasterCardLocation, Ctp));
                    }
                }
                else
                {
                    for (int i = 0; i < ThisChList[0].These.Count; i++)
                    {
                        CardType Ctp = (CardType)ThisChList[0].These[i];
                        cards.Add(new FlippyCard(i, ThisChList[0].These.Count, MasterCardLocation, Ctp));
                    }
                    
                }

                // The entry goes to GP before it is removed. A fresh Cistentry is then appended so
                // the history keeps its length, and the player is saved.
                player.cardCollection.GP(ThisChList[0], player);
            
                if (player.livestats.evt == true)
                {
                    player.stats.chistory.pe.RemoveAt(0);
                    player.stats.chistory.pe.Add(new Cistentry(true, false, true, DungeonTiles.DungeonName.Count));
                }
                else
                {
                    player.stats.chistory.p.RemoveAt(0);
                    player.stats.chistory.p.Add(new Cistentry(true, false, false, DungeonTiles.DungeonName.Count));
                }

                player.SaveThisPlayer(false, false);
            }
            else
            {
                // Draws a common pack, then reads its cards from the head of the s history, laying
                // each out with the 3-card positions.
                player.dailydata.DrawCommonCardPack();
                for (int i = 0; i < player.stats.chistory.s[0].These.Count; i++)
                {
                    CardType Ctp = (CardType)player.stats.chistory.s[0].These[i];
                    cards.Add(new FlippyCard(i, 3, MasterCardLocation, Ctp));
                }


 
                player.cardCollection.GP(player.stats.chistory.s[0], player);
                player.stats.chistory.s.RemoveAt(0);
                player.stats.chistory.s.Add(new Cistentry(false, false, false, DungeonTiles.DungeonName.Count));
 
                player.SaveThisPlayer(false, false);
            }
        }

        public bool UpdateCardsWonManager(float DeltaTime, Player player)
        {
            
            bool AllDone = true;

            // Any released tap resets the timer below.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                AUtoFliper = 0;
            }
                // Cards update before the tap check below. A card that consumed the tap by moving
                // its X to -1000 therefore keeps TryToFlipCard from also flipping the next card.
                for (int i = 0; i < cards.Count; i++)
                {
                    if (cards[i].UpdateFlippyCard(DeltaTime, player) == false)
                        AllDone = false;
                }

            // DelayForTapFlip is never reset, so taps and Confirm presses start flipping only
            // after more than one second since construction.
            DelayForTapFlip += DeltaTime;
               if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)ButtonPressed.Confirm])
               {
                   if (DelayForTapFlip > 1)
                         TryToFlipCard();
               }

            AUtoFliper += DeltaTime;
            if (AUtoFliper > 2.6f)
            {
                AutoFliping = true;
                AUtoFliper = 0;
            }
            if (AutoFliping == true)
            {
                if (AUtoFliper > 0.5f)
                {
                    AUtoFliper = 0;
                }
            }

            return AllDone;
        }

        /// <summary>
        /// Starts the first card in list order that has not begun flipping. The Done flag limits
        /// this to one card per call, and the call does nothing once all have started.
        /// </summary>
        void TryToFlipCard()
        {
            bool Done = false;
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].HasStartedFlip == false)
                {
                    if (Done == false)
                    {
                        cards[i].StartFlip();
                        Done = true;
                    }
                }
            }
        }

        public void DrawCardsWonManager()
        {
            // Cards are drawn from last to first, so lower indices end up on top.
            for (int i = cards.Count - 1; i > -1; i--)
            {
                cards[i].DrawFlippyCard();
            }
        }
    }
}
