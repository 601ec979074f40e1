/*
 * Empty class with only a parameterless constructor and no state.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Effects.LensFlare
{
    class FlareDescriptor
    {
        public FlareDescriptor()
        {

        }
    }
}
