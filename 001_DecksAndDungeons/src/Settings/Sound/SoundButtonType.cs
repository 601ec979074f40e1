/*
 * Three sound-settings buttons, from Music at 0 to ResetAchievements at 2, with Count at 3.
 */
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Tutorials;
using Microsoft.Xna.Framework;
using DecksAndDungeons.BattlePass;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Settings.Sound
{
        internal enum SoundButtonType{Music,SFX,ResetAchievements,Count}
}
