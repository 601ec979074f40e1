/*
 * Two explosion patterns: PlusAndX, with value 0 and so the default, and Box, with value 1.
 */
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Characters;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
        internal enum ExplosionShape { PlusAndX,Box}
}
