using DecksAndDungeons.GamePlay.Monsters;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Utils;
using SpringGame;
using DecksAndDungeons.ScreenManagers;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Overworld.RealTimeController.Collision;
using DecksAndDungeons.Utils.ColourChange;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.StateMechine;
using DecksAndDungeons.Utils.Camera;
using DecksAndDungeons.GamePlay.Info;
using DecksAndDungeons.Overworld.DungeonCards;
using DecksAndDungeons.GamePlay.Information;

namespace DecksAndDungeons.Overworld.RealTimeController
{
}
