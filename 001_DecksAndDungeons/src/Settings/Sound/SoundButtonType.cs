using DecksAndDungeons.StateMechine.State;
using SpringGame;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils.ColourChange;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Utils.Camera;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.StateMechine;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.BattlePass;
using DecksAndDungeons.BattlePass;
using DecksAndDungeons.Utils.Animation_Code;
using DecksAndDungeons.ScreenManagers;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Account;
namespace DecksAndDungeons.Settings.Sound
{
        /// <summary>
        /// Sound menu buttons, including the achievements reset. Count is last and equals 3.
        /// </summary>
        internal enum SoundButtonType{Music,SFX,ResetAchievements,Count}
}
