/*
 * Builds and runs a row of purchasable rewards for the selected map room. The constructor takes
 * the room's list of things to sell and creates one entry per slot, showing slots already recorded
 * as bought as empty. On the first floor of the first dungeon the list is forced to a single card;
 * otherwise a missing list is filled with three soft draws. The update method moves a controller
 * selection across unbought entries and waits out a short start delay. On a purchase it records
 * the buy on the room, sets the player's reward flags and fades to the card-opening state. When
 * the fade starts to return, it marks each recorded purchase on its entry and reports
 * JustRefreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Objects;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.PlayerDir.ch;
using DecksAndDungeons.Audio;
using GalvoVio.Buttons;
using RewardType = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid
{
    class ProductGridManager
    {
        List<ProductEntry> productentries;
        /// <summary>
        /// Set when a purchase starts the fade, and cleared once the sold entries have been
        /// refreshed afterwards.
        /// </summary>
        bool WaitingToCheck = false;
        /// <summary>
        /// Seconds that must pass before the entries are updated and can be bought.
        /// </summary>
        float Delay = 0.2f;
        ButtonRepeater repeater;
        /// <summary>
        /// -1 means no selection; with a controller the update method picks the first unbought
        /// entry.
        /// </summary>
        int SelectedIndex = -1;
        public ProductGridManager()
        {
            var rnd = new Random(MapSeedData.GetSelectedRoom().Seed);

            float tscale = RenderMath.GetPixelSizeBestMatch(2f);
            int TotalCount = 3;
          
            productentries = new List<ProductEntry>();

            //specaila tutroial for beginner
            if (MapSeedData.CurrentFloor == 0 && GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower)
            {
                //jsut the firste card
                TotalCount = 1;
                // On the tutorial floor the list is replaced with one AnyCard on every
                // construction, and TotalCount 1 limits the grid to a single slot.
                MapSeedData.GetSelectedRoom().thingstosell = new List<RewardType>();

                MapSeedData.GetSelectedRoom().thingstosell.Add(RewardType.AnyCard);

            }
            else
            {
                // The list is only filled when it is missing, so a revisited room keeps its list.
                // The default is three soft draws.
                if (MapSeedData.GetSelectedRoom().thingstosell == null)
                {
                    MapSeedData.GetSelectedRoom().thingstosell = new List<RewardType>();

                    for (int i = 0; i < TotalCount; ++i)
                    {
                        MapSeedData.GetSelectedRoom().thingstosell.Add(RewardType.SoftDraw);
                    }
                }
            }
         

            productentries = new List<ProductEntry>();
            for (int i = 0; i < TotalCount; ++i)
            {

                // Bought slots are created as RewardType.None with the purchased flag set, so they
                // cannot be bought again.
                if (MapSeedData.GetSelectedRoom().StuffPurchaseInShop.Contains(i))
                {
                    productentries.Add(new ProductEntry(i, RewardType.None, MapSeedData.GetSelectedRoom().StuffPurchaseInShop.Contains(i)));
                }
                else
                {
                    productentries.Add(new ProductEntry(i, MapSeedData.GetSelectedRoom().thingstosell[i], MapSeedData.GetSelectedRoom().StuffPurchaseInShop.Contains(i)));

                }
                productentries[productentries.Count - 1].Location = new Vector2(512, 499.2f);

                // Slots 0 to 2 move up 20 and slots 3 to 5 move down 40. Columns move left 60
                // (slots 0 and 3), stay (1 and 4) or move right 60 (2 and 5). All offsets are
                // multiplied by the screen ratio and tscale. With ratio 1 and tscale 2, slot 0
                // goes from (512, 499.2) to (392, 459.2).
                float LineSpace = -20;
                if (i > 2)
                {
                    LineSpace = 40;
                }

                if (i == 0 || i == 3)
                {
                    productentries[productentries.Count - 1].Location += new Vector2(-60, LineSpace) * Galvovio.ScreenRatioUpwardsMultiplier * tscale;
                }
                else if (i == 1 || i == 4)
                {
                    productentries[productentries.Count - 1].Location += new Vector2(0, LineSpace) * Galvovio.ScreenRatioUpwardsMultiplier * tscale;
                }
                else if (i == 2 || i == 5)
                {
                    productentries[productentries.Count - 1].Location += new Vector2(60, LineSpace) * Galvovio.ScreenRatioUpwardsMultiplier * tscale;
                }

                // A single slot is recentred horizontally at 512 and keeps its row offset.
                if (TotalCount == 1)
                {
                    productentries[productentries.Count - 1].Location.X = 512;
                }
            }

            repeater = new ButtonRepeater();
            SelectedIndex = -1;
        }

        /// <summary>
        /// Returns false for a missing or empty list, and true as soon as any entry is unbought.
        /// </summary>
        public bool HasAnythingLeft()
        {
            if (productentries != null)
            {
                for (int i = 0; i < productentries.Count; ++i)
                {
                    if (productentries[i].Puchased == false)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The counterpart of HasAnythingLeft: true as soon as any entry is bought, false for a
        /// missing or empty list.
        /// </summary>
        public bool HasSoldSomething()
        {
            if (productentries != null)
            {
                for (int i = 0; i < productentries.Count; ++i)
                {
                    if (productentries[i].Puchased == true)
                        return true;
                }
            }
            return false;
        }
        public void UpdateProductGridManager(Player player, float DeltaTime, out bool JustRefreshed, out bool StartedPurchase, bool AllowUpdate)
        {
            JustRefreshed = false;
            StartedPurchase = false;

            //Move between card choices
            DirectionPressed Dir;
            bool MovedSelection = false;

            if (AllowUpdate)
            {
                if (GameFlags.IsUsingController)
                {
                    // Picks the lowest-index unbought entry, since the inner check keeps the first
                    // match. If every entry is bought, the selection stays at -1.
                    if (SelectedIndex == -1)
                    {
                        for (int i = 0; i < productentries.Count; ++i)
                        {
                            if (productentries[i].Puchased == false)
                            {
                                if (SelectedIndex == -1)
                                {
                                    SelectedIndex = i;
                                }
                            }
                        }
                       
                    }
                }

                // Only the left and right held buttons are passed to the repeater and every other
                // direction is false, so any direction other than left is handled as right below.
                if (repeater.UpdateMenuRepeats(DeltaTime, out Dir, false, false, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight], false))
                {
                    if (Dir == DirectionPressed.Left)
                    {
                        if (SelectedIndex > 0)
                        {
                            // Scans toward index 0, and MovedSelection keeps the nearest unbought
                            // entry, skipping bought ones. If there is none, the selection stays
                            // where it is.
                            for (int i = SelectedIndex - 1; i > -1; --i)
                            {
                                if (productentries[i].Puchased == false && MovedSelection == false)
                                {
                                    SelectedIndex = i;
                                    MovedSelection = true;
                                }
                            }
                          
                        }
                    }
                    else
                    {
                        // From -1, a right press starts scanning at index 0. For example, with the
                        // selection at 0 and entry 1 bought, a right press moves the selection to
                        // entry 2.
                        if (SelectedIndex < productentries.Count - 1)
                        {
                            for (int i = SelectedIndex + 1; i < productentries.Count; ++i)
                            {
                                if (productentries[i].Puchased == false && MovedSelection == false)
                                {
                                    SelectedIndex = i;
                                    MovedSelection = true;
                                }
                            }
                       
                        }
                    }
                }
            }


            // The purchase fade targets alpha 1, so a different target means the screen is coming
            // back. Sold entries are then refreshed from the room's record, and JustRefreshed is
            // reported for that frame.
            if (WaitingToCheck == true && Game1.screenfade.fTargetAlpha != 1)
            {
                JustRefreshed = true;
                //Update sold card presentation
                for (int j = 0; j < productentries.Count; ++j)
                {
                    if (MapSeedData.GetSelectedRoom().StuffPurchaseInShop.Contains(j))
                    {
                        productentries[j].SetPurchased();
                    }
                }

                WaitingToCheck = false;
            }

            // While updates are not allowed, the delay is held at 0.1, so after AllowUpdate turns
            // true the entries still wait about 0.1 seconds. Once the delay is used up, a frame
            // that is not allowed simply skips the entries.
            if (Delay > 0)
            {
                Delay -= DeltaTime;

                if (AllowUpdate == false)
                {
                    if (Delay < 0.1f)
                        Delay = 0.1f;
                }
            }
            else if (AllowUpdate)
            {
               
                for (int i = 0; i < productentries.Count; ++i)
                {
                    // The controller highlight is passed only when a controller is in use, while
                    // the draw method highlights the selected index in every case.
                    if (productentries[i].UpdateProductEntry(player, DeltaTime, (SelectedIndex == i && GameFlags.IsUsingController)))
                    {
                        // The buy is recorded on the room before the reward type is read, and the
                        // refresh after the fade depends on this record.
                        MapSeedData.ShopThingBuy(i);

                        WaitingToCheck=true;

                        // Each reward type sets the player's PRm and SC flags differently. A soft
                        // draw also writes a new history entry into slot 0. AnyCard takes the card
                        // type from the first value of a new history entry and passes it to the
                        // collection.
                        if (MapSeedData.GetSelectedRoom().thingstosell[i] == RewardType.PremiumDraw)
                        {
                         

                            player.livestats.PRm = true;
                            player.livestats.SC = false;
                        }
                        else if(MapSeedData.GetSelectedRoom().thingstosell[i] == RewardType.SoftDraw)
                        {
                            player.livestats.PRm = false;
                            player.livestats.SC = false;
                            player.stats.chistory.s[0] = new Cistentry(false, false, false, GameFlags.SelectedDungeon, MapSeedData.CurrentFloor);
                        }
                        else if (MapSeedData.GetSelectedRoom().thingstosell[i] == RewardType.AnyCard)
                        {
                            player.livestats.PRm = false;
                            player.livestats.SC = true;
                            Cistentry Card = new Cistentry(false, false, false, GameFlags.SelectedDungeon, MapSeedData.CurrentFloor);
                            player.livestats.C = (CardType)Card.These[0];
                            player.cardCollection.GC(player.livestats.C, player);
                        }

                       

                        // Whatever the reward type, a purchase sends the player to the
                        // card-opening state through a fade and reports StartedPurchase.
                        player.livestats.GoToRogue = true;
                        Game1.SetNextGameState(GAMESTATE.OpenCardsSetUp);
                        Game1.screenfade.BeginFade(true);
                        StartedPurchase = true;
                    }
                }
            }

            // One click sound is played for each frame in which the selection actually moved.
            if (MovedSelection)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, 0, 1);
            }


          

        }

        public void DrawProductGridManager()
        {
            for (int i = 0; i < productentries.Count; ++i)
            {
                productentries[i].DrawProductEntry(AssetContainer.pointspritebatch03, (SelectedIndex == i));
            }

           
        }
    }
}
