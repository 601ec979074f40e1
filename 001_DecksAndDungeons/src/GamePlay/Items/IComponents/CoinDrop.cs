/*
 * Pays out a coin drop: it adds the amount to PStats.c, zeroes it so a repeat Destroy adds
 * nothing, and spawns a value label plus coin particles at the tile.
 */
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.PlayerDir;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    internal class CoinDrop
    {
        public int cns;
        public CoinDrop(int _cns)
        {
            cns = _cns;
        }

        public void Destroy(GalvoVio.Vector2Int Location)
        {

            Microsoft.Xna.Framework.Vector2 Pos = TileMath.GetTileToWorldSpace(Location);
            GamePlayManager.particlemanager.CreateParticles(ParticleType.CoinV, 1, Pos, "$" + cns.ToString(),0,0);
            int TopCount = cns;
            PStats.c += cns;
            cns = 0;
            if (TopCount > 12)
            {
                // Only the visual coin count is capped: 5 coins shows 5 particles, while 30 coins
                // shows 12 to 19 particles.
                TopCount = Game1.Rnd.Next(12, 20);
            }
            GamePlayManager.particlemanager.CreateParticles(ParticleType.Coins, TopCount, Pos, "",0,0);

            if (CurrentMapStatus.HowManyDestructablesOnMap() <= 1)
            {
                GameFlags.PacingPause = 1.5f;
            }
        }
    }
}
