/*
 * Display modes: eight fixed resolutions, then Fullscreen at 8 and Count at 9. Value order is not
 * size order, since _1280x720 is 5, after _1600x900 at 4.
 */
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Settings.Sound;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Settings.StructureCopy.Sound
{
    public enum GFX_Resolution { _800x600,_1024x768,_1366x768,_1440x900,_1600x900,_1280x720,_1680x1050, _1920x1080,Fullscreen,Count}
}
