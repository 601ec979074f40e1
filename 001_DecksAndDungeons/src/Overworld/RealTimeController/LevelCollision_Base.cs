using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Overworld.RealTimeController.Collision;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.GamePlay.Information;

namespace DecksAndDungeons.Overworld.RealTimeController
{
}
