/*
 * Lists nine kinds of map item, from Stairs at 0 to Prisoner at 8, with no Count member.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.GamePlay.Hero;

namespace DecksAndDungeons.GamePlay.MapScreen.MapBits
{
        internal enum RenderableTypeMapThing { Stairs,BossSkull,Challenge,Arrow,Shop,Chest,LinkGate,DeadMan,Prisoner}
}
