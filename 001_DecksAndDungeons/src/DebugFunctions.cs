/*
 * Holds static debug switches and a running total of play time, plus per-frame update and draw
 * hooks whose bodies are empty, so calling them changes nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Utils;

namespace DecksAndDungeons
{
    class DebugFunctions
    {

        static Microsoft.Xna.Framework.Vector3 CLSCLRSET;
        /// <summary>
        /// Internal static toggles that any code in the assembly can read or set; nothing in this
        /// class changes them.
        /// </summary>
        internal static bool SpeedUpActive = false;
        internal static bool pauseActive = false;
        internal static bool SlowDownActive = false;
        internal static bool DebugAutoFastScrollForLookingAtArt = false;

        private static TestRenderTestUtil textrenderer;
        internal static float TOTALGAMETIME = 0; // total play time
        internal static void UpdateDebugFunctions(PlayerDir.InputMap inputmap, Player player, GraphicsDeviceManager graphics, float DeltaTime)
        {

        }

        internal static void DrawDebugFunctions()
        {

        }
    }
}
