/*
 * Shortcut kinds; Count is 5, so Night, declared after it, is 6.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
namespace DecksAndDungeons.Overworld.ShortCuts
{
        internal enum ShortCutType { DungeonSelect,DeckManagement,MonsterFusion,Shop, Settings,Count,Night}
}
