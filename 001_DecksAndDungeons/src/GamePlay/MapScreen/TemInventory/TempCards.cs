/*
 * Lays out small renderers for every card collected in the current run, in columns of six, and
 * multiplies each card's draw scale by its own lerp value. The constructor places the cards and
 * centres the columns horizontally. UseLinkGate swaps in a new lerp array whose per-card delays
 * grow with the number of monsters. Update and draw must run every frame for the lerps and
 * renderers to advance.
 */
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Lerp;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.MapScreen.TemInventory
{
    internal class TempCards
    {
        List<CardRendererer> cardrenderers;
        public Vector2 Height;
        float OnHieght;
        LerpHandler_FloatArray lerparray;
        public TempCards(Player player)
        {
            
            cardrenderers = new List<CardRendererer>();
            // Cards are drawn at half the best-match pixel size. One cell is 64 of those pixels,
            // and heights are stretched by the screen ratio multiplier.
            float scl = RenderMath.GetPixelSizeBestMatch(1) * 0.5f;
            OnHieght = scl * 64 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            int YCount = 6;
            int Count = 0;
            int XCount = 0;
            for (int i = 0; i < player.livestats.inventory_CollectedThisRun.Cards.Count; i++)
            {
                CardRendererer c = new CardRendererer(true, 0);
                c.SetNewCard(new Held_Card((Cards.CardType)player.livestats.inventory_CollectedThisRun.Cards[i], 0));
                // Cards fill a column from the top, starting one cell down, and move to a new
                // column after six. For example, the 8th card (i = 7) lands in column 1, row 1, at
                // Y = 2 cells.
                c.vLocation.Y = OnHieght * Count;
                c.vLocation.Y += OnHieght;
                c.vLocation.X = scl * 64 * XCount;
                cardrenderers.Add(c);
                Count++;
                if (Count >= YCount)
                {
                    Count = 0;
                    XCount++;
                }
                float hex = (Height.Y + (c.DrawRect.Height * c.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                if (hex < Height.Y)
                {
                    Height.Y = hex;
                }
            }
            // Shifts every card left by half of XCount columns to centre the block. XCount counts
            // started columns past the first, so exactly six cards already give 1 and shift half a
            // cell left.
            if (XCount > 0)
            {
                for (int i = 0; i < cardrenderers.Count; i++)
                {
                    cardrenderers[i].vLocation.X -= scl * 64 * XCount * 0.5f;
                }
            }

            lerparray = new LerpHandler_FloatArray(cardrenderers.Count, 0, 1, 1, 3);
            
        }

        /// <summary>
        /// Each card's lerp delay is increased by 0.1 per monster passed in.
        /// </summary>
        public void UseLinkGate(int TotalMonsters)
        {
            lerparray = new LerpHandler_FloatArray(cardrenderers.Count, 0.1f, 1, 0, 3);
            for (int i = 0; i < lerparray.arrayoflerpers.Length; i++)
            {
                lerparray.arrayoflerpers[i].Delay += TotalMonsters * 0.1f;
            }
        }

        public void UpdateTempCards(float DeltaTime)
        {
            lerparray.UpdateArrayLerpers(DeltaTime);
            for (int i = 0; i < cardrenderers.Count; i++)
            {
                cardrenderers[i].UpdateCardRendererer(DeltaTime);
            }
        }

        public void DrawTempCards(Vector2 Offset)
        {
            float scl = RenderMath.GetPixelSizeBestMatch(1) * 0.5f;
            for (int i = 0; i < cardrenderers.Count; i++)
            {
                cardrenderers[i].DrawCardRendererer(Offset, AssetContainer.pointspritebatch05, new Vector2(scl, scl * Galvovio.ScreenRatioUpwardsMultiplier.Y) * this.lerparray.arrayoflerpers[i].Value);
            }
        }
    }
}
