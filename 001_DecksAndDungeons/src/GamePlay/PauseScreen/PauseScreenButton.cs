/*
 * Lists pause-screen buttons. Count is 2, so only Resume (0) and Quit (1) fall below it; Retry (3)
 * and Settings (4), declared after Count, lie outside the range 0 to Count-1.
 */
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers;
using Microsoft.Xna.Framework;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.Overworld;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.PlayerDir.Ofr;
using DecksAndDungeons.PlayerDir.BP;

using DecksAndDungeons.Settings;
using Microsoft.Xna.Framework.Audio;
namespace DecksAndDungeons.GamePlay.PauseScreen
{
        internal enum PauseScreenButton { Resume,Quit,Count,Retry,Settings }
}
