using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using DecksAndDungeons.Overworld.PopUp;

namespace DecksAndDungeons.PlayerDir
{
}
