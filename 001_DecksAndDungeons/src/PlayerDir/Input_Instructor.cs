using DecksAndDungeons.DecksPuzzles.Dungeons;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using DecksAndDungeons.ScreenManagers;
using Microsoft.Xna.Framework.Input.Touch;
using SpringGame;
using DecksAndDungeons.Overworld.PopUp;

namespace DecksAndDungeons.PlayerDir
{
}
