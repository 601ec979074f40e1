/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    class FancyParticle
    {

        public FancyParticle()
        {

        }



    }
}
