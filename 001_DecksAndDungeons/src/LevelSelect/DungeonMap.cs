/*
 * Holds the level-select background map, a fixed sprite region drawn scaled up around the screen
 * centre. The map's location is also the origin that the manager adds to every dungeon tag's
 * offset.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SpringIAP;
using Spring.Comms;
using BrasaVel;
using GalvoVio;
using DecksAndDungeons.Characters;
using GalvoVio.Buttons;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Cards;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Items;
using DecksAndDungeons.FriendMonster;

namespace DecksAndDungeons.LevelSelect
{
    class DungeonMap : GameObject
    {
        public DungeonMap()
            : base()
        {
            // The map is drawn from the Interiors sheet (see DrawDungeonMap), and its centre is
            // placed at (512, 384).
            DrawRect = new Rectangle(0, 523, 668, 501);
            scale = Math.Max(1.5329342f, 2.2132566f);
            scale = 1.5329342f;
            SetDrawOriginToCentre();
            vLocation = new Vector2(512f, 384f);
        }


        public void UpdateDungeonMap(Player player, float DeltaTime)
        {

        }


        public void DrawDungeonMap()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
        }
    }
}
