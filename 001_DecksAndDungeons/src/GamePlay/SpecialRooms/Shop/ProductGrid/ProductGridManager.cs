/*
 * Builds the eight shop slots, runs their updates, tracks which slot is selected for controller or
 * keyboard input, and lays them out in a grid when drawn. Slots 0 to 3 sell a card for 50, slots 4
 * to 6 a draw for 150, and slot 7 is a None slot that starts as purchased.
 * UpdateProductGridManager reports a sale through its out parameters, and HasSoldSomething and
 * HasAnythingLeft let the shopkeeper choose what to say. Selected is shared between the update,
 * which moves it, and the draw, which highlights it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid
{
    class ProductGridManager
    {
        const int numberOfItems = 8;
        int rows = 2;
        int Columns = 1;
        ProductEntry[] entries;
        /// <summary>
        /// Index of the highlighted slot; starts on slot 1.
        /// </summary>
        int Selected = 1;

        public ProductGridManager()
        {

            entries = new ProductEntry[numberOfItems];
           
            // With the default of 3 the second loop covers i = 4 to 7: slots 4, 5 and 6 become
            // SoftDraw and 7 PremiumDraw, before slot 7 is replaced below.
            int AvaliableDraws = 3;
            if (DebugFlags.ShowAllItems)
            {
                AvaliableDraws = 10;
            }
            // Every slot first gets an AnyCard entry; the next loop overwrites the tail.
            for (int i = 0; i < numberOfItems; i++)
            {
                entries[i] = new ProductEntry(0, RewardType.AnyCard, false);
            }
            for (int i = 7 - AvaliableDraws; i < numberOfItems; i++)
            {
                if (i < 7)
                {
                    entries[i] = new ProductEntry(0, RewardType.SoftDraw, false);
                }
                else
                {
                    entries[i] = new ProductEntry(0, RewardType.PremiumDraw, false);
                }
               
            }

            // Slot 7 ends up as None, which is marked purchased from the start and has nothing to
            // sell.
            entries[7] = new ProductEntry(0, RewardType.None, false);
        }

        /// <summary>
        /// True as soon as any non-null slot reports Puchased.
        /// </summary>
        public bool HasSoldSomething()
        {
            for (int i = 0; i < entries.Length; i++)
            {
                
                if (entries[i] != null && entries[i].Puchased == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True while any non-null slot is still unbought.
        /// </summary>
        public bool HasAnythingLeft()
        {
           
            for (int i = 0; i < entries.Length; i++)
            {
               
                if (entries[i] != null && entries[i].Puchased == false)
                {
                    return true;
                }
                
            }

            return false;
        }

        /// <summary>
        /// The return value is always false; a sale sets both out parameters, and canControl gates
        /// selection input and controller purchases.
        /// </summary>
        public bool UpdateProductGridManager(Player player, float DeltaTime, out bool purchased, out bool overarea_close, bool canControl)
        {
            
            purchased = false;
            overarea_close = false;
            for (int i = 0; i < numberOfItems; i++)
            {
                bool COntrollerSelected = i == Selected;

                // Bought slots are not updated, so activating them does nothing here.
                if (entries[i].Puchased == false)
                {
                    if (entries[i].UpdateProductEntry(player, DeltaTime, COntrollerSelected && canControl))
                    {
                        purchased = true;
                        overarea_close = true;
                        entries[i].SetPurchased();
                    }
                }
              

                // The selection code sits inside the per-slot loop, so it runs once for each of
                // the eight slots every frame.
                if (canControl)
                {
                    if (GameFlags.IsUsingController)
                    {
                        // Controller path: selection only changes when the last input came from a
                        // stick.
                        if (GameFlags.LastButtonPressWasStick)
                        {
                            if (player.inputmap.MovementStick.X > 0.5f || player.inputmap.MovementStick.X < -0.5f)
                            {
                                Selected = 1;
                            }
                            if (player.player.genericinput.RStick_Filtered.X > 0.3f)
                            {
                                Selected = 0;
                            }
                            if (player.player.genericinput.RStick_Filtered.Y < -0.3f)
                            {
                                Selected += 3;
                            }
                            if (player.player.genericinput.RStick_Filtered.Y > 0.3f)
                            {
                                Selected += 1;

                            }

                         
                            if (player.inputmap.PressedThisFrame[4])
                            {

                                entries[Selected].UpdateProductEntry(player, DeltaTime, true);
                            }


                        }

                    }
                    else
                    {
                        // Keyboard path: moving right adds 4 unless on slot 7, and moving left
                        // subtracts 4, or 1 from slot 7; from slot 1, right gives 5 and left from
                        // 5 gives 1 again.
                        if (player.inputmap.MovementStick.X > 0f)
                        {
                            if (Selected != 7)
                            {
                                Selected += 4;

                            }


                        }
                        else if (player.inputmap.MovementStick.X < -0f)
                        {
                                if (Selected == 7)
                                {
                                    Selected -= 1;
                                }
                                else
                                {
                                    Selected -= 4;
                                }
                        }
                         // A negative Y moves an odd slot other than 3 down by one, and a positive
                         // Y moves an even slot other than 4 up by one; slot 5 with negative Y
                         // becomes 4.
                         if (player.inputmap.MovementStick.Y < 0
                            )
                        {
                            if (Selected != 3 && Selected % 2 == 1)
                            {
                                Selected--;
                            }
                        }
                        else if (player.inputmap.MovementStick.Y > 0)
                        {
                            if (Selected != 4 && Selected % 2 == 0)
                            {
                                Selected++;
                            }
                        }
                    }
                }
            }
           

            return false;
        }

        public void DrawProductGridManager()
        {
             for (int i = 0; i < numberOfItems; i++)
            {
                // Two slots per column: Column = i / 2 and Row = i % 2, so slots 0 and 1 share the
                // first column.
                int Column = i / rows;
                int Row = (i % 2);

                // With s the screen ratio, slot 5 (column 2, row 1) lands at x = 512 - 128s + 172s
                // = 512 + 44s and y = 339 - 30s + 40s = 339 + 10s.
                entries[i].Location = new Vector2(512, 339-30*Galvovio.ScreenRatioUpwardsMultiplier.Y) + new Vector2(-128 * Galvovio.ScreenRatioUpwardsMultiplier.Y +Column * 86 * Galvovio.ScreenRatioUpwardsMultiplier.Y, (Row-0.5f) * 80 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                entries[i].DrawProductEntry(AssetContainer.pointspritebatch03, Selected == i);



            }
        }

    }
}
