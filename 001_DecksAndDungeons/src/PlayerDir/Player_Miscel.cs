using DecksAndDungeons.DecksManager;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SpringGame;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Account;
using DecksAndDungeons.MonstersKills;
namespace DecksAndDungeons.PlayerDir
{
}
