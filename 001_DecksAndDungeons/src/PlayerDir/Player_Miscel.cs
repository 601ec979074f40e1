using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using DecksAndDungeons.Utils;
using DecksAndDungeons.MonstersKills;
namespace DecksAndDungeons.PlayerDir
{
}
