/*
 * Editor side panel of sixteen text buttons: fifteen map a click to a tile type for painting, plus
 * a Save button. The constructor stacks the buttons in one column. Each update polls them top to
 * bottom and returns the tile type of the first button that reports true, or TileType.Count when
 * none does. Save is signalled through the SaveNow out parameter rather than the return value.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace DecksAndDungeons.Dungeditor.DrawShape.TileSelection.SimpleTileSelectionManager
{
    class SimpleTileSelector
    {
        /// <summary>
        /// List position is each button's identity: the update casts the index to BuildButtonType,
        /// so inserting or reordering entries here must keep to that enum's order.
        /// </summary>
        List<TextButton> buttons;

        public SimpleTileSelector()
        {
            buttons = new List<TextButton>();
            buttons.Add(new TextButton("Save", 190));
            buttons.Add(new TextButton("Floor", 190));
            buttons.Add(new TextButton("Alt Floor", 190));
            buttons.Add(new TextButton("Inner Corner", 190));
            buttons.Add(new TextButton("Corner", 190));
            buttons.Add(new TextButton("Wall", 190));
            buttons.Add(new TextButton("Spikes", 190));
            buttons.Add(new TextButton("Energy", 190));
            buttons.Add(new TextButton("Health", 190));
            buttons.Add(new TextButton("EnergyWell", 190));
            buttons.Add(new TextButton("CoinChest", 190));
            buttons.Add(new TextButton("Floor Mine", 190));
            buttons.Add(new TextButton("Teleporter", 190));
            buttons.Add(new TextButton("Fire Gas", 190));
            buttons.Add(new TextButton("Permanent Fire", 190));
            buttons.Add(new TextButton("Cinder Pit", 190));


            for (int i = 0; i < buttons.Count; i++)
            {
                // Rows are 45 apart starting at y 40, so the sixteenth button (i = 15) sits at y
                // 715.
                buttons[i].vLocation = new Vector2(960, 40 + (i * 45));
            }
        }
        public DungeonTiles.TileType UpdateSimpleTileSelector(Player player, float DeltaTime, ref bool MouseIsOverSomething, out bool SaveNow)
        {
            SaveNow = false;
            // TileType.Count acts as the no-selection value, returned both when nothing is clicked
            // and on Save.
            DungeonTiles.TileType returnme = DungeonTiles.TileType.Count;

            for (int i = 0; i < buttons.Count; i++)
            {
                // Returns on the first clicked button, so buttons below it are not updated that
                // frame.
                if (buttons[i].UpdateTextButton(player,Vector2.Zero, DeltaTime))
                {
                    // MouseIsOverSomething is only OR-ed in for a button that reports true; a
                    // button that is merely hovered does not set it here.
                    MouseIsOverSomething = MouseIsOverSomething || buttons[i].MouseOver;
                   
                    switch ((BuildButtonType)i)
                    {
                        case BuildButtonType.Save:
                            // Callers must check SaveNow, since the returned Count alone looks the
                            // same as no click.
                            SaveNow = true;
                            return returnme;
                        case BuildButtonType.FloorMain:
                            return DungeonTiles.TileType.Floor;
                        case BuildButtonType.FloorSub:
                            // The secondary floor button paints Grass.
                            return DungeonTiles.TileType.Grass;
                        case BuildButtonType.DungeonOne_CornerWall:
                            return DungeonTiles.TileType.DungeonOne_CornerWall;
                        case BuildButtonType.DungeonOne_InnerCornerWall:
                            return DungeonTiles.TileType.DungeonOne_InnerCornerWall;
                        case BuildButtonType.DungeonOne_Wall:
                            return DungeonTiles.TileType.DungeonOne_Wall;
                        case BuildButtonType.Spikes:
                            // Spikes and the Map_ entries below return fixed tile types, with no
                            // style lookup.
                            return DungeonTiles.TileType.DungeonFiveBGSpikes;
                        case BuildButtonType.Energy:
                            return DungeonTiles.TileType.Map_Stamina;
                        case BuildButtonType.Health:
                            return DungeonTiles.TileType.Map_HP;
                        case BuildButtonType.EnergyWell:
                            return DungeonTiles.TileType.Map_EnergyWell;
                        case BuildButtonType.CoinChest:
                            return DungeonTiles.TileType.Map_CoinCrate;

                        case BuildButtonType.FloorMine:
                            return DungeonTiles.TileType.Map_FloorMine;
                        case BuildButtonType.Teleporter:
                            return DungeonTiles.TileType.Map_Teleporter;
                        case BuildButtonType.FireGas:
                            return DungeonTiles.TileType.Map_FireGas;
                        case BuildButtonType.PermaFire:
                            return DungeonTiles.TileType.Map_PermaFire;
                        case BuildButtonType.CinderPit:
                            return DungeonTiles.TileType.Map_CinderPit;
                    }
                }
            }

            // Reached when no button reports true this frame; SaveNow stays false.
            return returnme;
        }

        public void DrawSimpleTileSelector()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawTextButton(Vector2.Zero);
            }
        }
    }
}
