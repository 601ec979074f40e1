/*
 * initializeScreenRes ignores both graphics arguments and only passes true to
 * Flags.SetPlatformOrientationForReferenceScreenRes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;

namespace DecksAndDungeons.Utils
{
    class ScreenRes
    {
        static internal void initializeScreenRes(GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
                Flags.SetPlatformOrientationForReferenceScreenRes(true);
        }
    }
}
