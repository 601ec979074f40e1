/*
 * Wraps the base game object's colour update in a public per-frame call that passes the elapsed
 * time straight through.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DecksAndDungeons;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Utils
{
    class CLSColour : GalvoVio.GameObject
    {
        public void UpdateCLSColour(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
        }
    }
}
