/*
 * Builds the detail panel for a map tile item. It holds a TextBase with the item's name and
 * description and a GameObject sprite drawn at scale 3 from the item's texture.
 * DrawEnemyInfoManager draws both with one offset.
 */
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GamePlay.Items.OnMap;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI.WeaponAttackShape;
using DecksAndDungeons.GamePlay.Items;
using System.Collections.Generic;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Items;

namespace DecksAndDungeons.GamePlay.Information.Items
{
    class ItemInfoManager
    {
        TextBase textbase;
        GameObject GOB;
        Texture2D tx;
        public ItemInfoManager(List<TileItem_Or_Effect> tileobjects, Player player)
        {
            // Only the first entry supplies the sprite, name and texture, so an empty list throws
            // here. The whole list is still passed to GetItemDescription.
            TileItem_Or_Effect tileitem = tileobjects[0];

            this.GOB = new GameObject(tileitem.itemrenderer);
            this.textbase = new TextBase(ItemData.GetItemName(tileitem.itemrenderer.itemtype), ItemData.GetItemDescription(tileitem.itemrenderer.itemtype, tileobjects));
            this.tx = tileitem.itemrenderer.iteminfo.DrawTexture;
            this.GOB.scale = 3;
            this.GOB.vLocation = new Vector2(768, 256);
        }

        public void UpdateEnemyInfoManager(float DeltaTime)
        {
        }
        public void DrawEnemyInfoManager(Vector2 Offset)
        {
            this.textbase.DrawTextBase(Offset, AssetContainer.pointspritebatch03);
            // The text is drawn first, then the item sprite, both in the same sprite batch.
            GOB.Draw(AssetContainer.pointspritebatch03, tx, Offset);
        }
    }
}
