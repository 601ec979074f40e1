/*
 * Holds two integer reputation fields; its constructor, update and draw have empty bodies, so
 * calling them changes nothing on screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.Results.Reputation
{
    class ReputationRenderer  
    {
        int Reputation;

        int EndingReputation;
        public ReputationRenderer()
        { }


        public void UpdateReputationRenderer()
        {
        }

        public void DrawReputationRenderer()
        {
        }
    }
}
