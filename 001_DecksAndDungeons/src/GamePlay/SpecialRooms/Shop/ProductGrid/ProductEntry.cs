/*
 * One shop slot, made of a table sprite, the item on sale with its shadow, a clickable frame and a
 * CostThing underneath. ProductGridManager sets Location and calls UpdateProductEntry each frame.
 * A true result means coins were spent, after which the grid calls SetPurchased so the item is
 * hidden and the cost line shows "Purchased". A failed attempt flashes the table, item and frame
 * red and plays a hit sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.IAPStore.IAPSUmmary.Pieces;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid
{
    class ProductEntry
    {
        public Vector2 Location;
        ShopThingFrame shopthingframe;
        BlockyButtonThing blockything;
        /// <summary>
        /// True once bought, and from the start for a None slot, which has no item.
        /// </summary>
        public bool Puchased;
        GameObject shadow;
        /// <summary>
        /// Icon of the item on sale; stays null for a None slot.
        /// </summary>
        Q_Shard MainThingForSale;
        GameObject Table;
        /// <summary>
        /// Public so the grid can reach the slot's price; SetPurchased also clears its coin icon.
        /// </summary>
        public CostThing costy;
        public ProductEntry(int IndexLocation, RewardType thing, bool Locked)
        {
            Table = new GameObject();
            Table.DrawRect = new Rectangle(669, 974, 45, 50);
            Table.SetDrawOriginToCentre();

            shadow = new GameObject();
            shadow.DrawRect = new Rectangle(715, 1011, 20, 13);
            shadow.SetDrawOriginToCentre();
            shadow.scale = RenderMath.GetPixelSizeBestMatch(2);


            shopthingframe = new ShopThingFrame(true);
            shopthingframe = new ShopThingFrame(false, true);
            costy = new CostThing(thing);
            if (thing != RewardType.None)
            {
                MainThingForSale = new Q_Shard(thing, RenderMath.GetPixelSizeBestMatch(2), false, true);
                MainThingForSale.scale = RenderMath.GetPixelSizeBestMatch(1);
            }
            else
            {
                Puchased = true;
            }
        }

        public void SetPurchased()
        {
            Puchased = true;
            costy.SetPurchased();
            // A frame built with different arguments replaces the purchasable one once the item is
            // sold.
            shopthingframe = new ShopThingFrame(false, false);
        }

        public bool UpdateProductEntry(Player player, float DeltaTime, bool COntrollerSelected)
        {
            Table.UpdateColours(DeltaTime);
            if (MainThingForSale != null)
            {
                MainThingForSale.UpdateColours(DeltaTime);
            }

            // & binds tighter than ||, so this reads as the frame's update returning true, or
            // (unbought, confirm pressed, using a controller) & COntrollerSelected; a frame
            // activation counts even when the slot is not selected.
            if (shopthingframe.UpdateShopThingFrame(DeltaTime, Location, player) || (Puchased == false && player.inputmap.PressedThisFrame[0] && GameFlags.IsUsingController) &COntrollerSelected)
            {
                // A purchase is only attempted on an unbought slot; too few coins, or a slot
                // already bought, falls through to the red flash.
                if (Puchased == false && costy.TryToBuy(player))
                {
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne);
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Coin);


                    return true;
                }
                else
                {
                    if (MainThingForSale != null)
                    {
                        MainThingForSale.SetPrimaryColours(0.5f, new Vector3(1, 0, 0));
                    }
                    Table.SetPrimaryColours(0.5f, new Vector3(1, 0, 0));
                    shopthingframe.FlashRed();
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.NetHit);

                }


            }
            return false;
        }
        public void DrawProductEntry(SpriteBatch spritebatch, bool ControllerSelected)
        {
            Table.scale = RenderMath.GetPixelSizeBestMatch(2);

            Table.Draw(spritebatch, AssetContainer.Interiors, Location);
            // A bought slot skips the shadow and item; the item's colours are still set to grey
            // and half alpha here.
            if (Puchased == true)
            {
                if (MainThingForSale != null)
                {
                    MainThingForSale.SetAlpha(0.5f);
                    MainThingForSale.SetAllColours(0.4f, 0.4f, 0.4f);
                }
            }
            else
            {
                shadow.Draw(spritebatch, AssetContainer.Interiors, Location);
                MainThingForSale.DrawQ_Shard(Location + new Vector2(0, -35 * Galvovio.ScreenRatioUpwardsMultiplier.Y), spritebatch, 1, shopthingframe.MouseOver || (ControllerSelected && GameFlags.IsUsingController));
                // MouseOver is cleared after each draw, so the highlight only shows while the
                // frame's update keeps setting it.
                shopthingframe.MouseOver = false;
            }

            // The cost line sits 26 units below the table, scaled by the table's scale and the
            // screen ratio.
            costy.DrawCostThing(Location + new Vector2(0, 26 * Table.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y), spritebatch, ControllerSelected && GameFlags.IsUsingController) ;
        }
    }
}
