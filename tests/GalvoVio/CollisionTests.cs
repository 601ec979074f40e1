/*
 * Tests circle-against-box blocking in LevelEntities and the centred point hit test in MathStuff.
 */
using Assets.Code.GalvoVio.Collision;
using GalvoVio;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests
{
    public class CollisionTests
    {
        [Fact]
        public void AgentWalkingDiagonallyIntoAWallSlidesAlongIt()
        {
            // A wall 32 wide centred on x = 100; the agent is a circle of radius 10.
            var level = new LevelEntities();
            level.AddItem(new S_SimpleCollider(new Vector2(100, 100), 32, 400));
            var agent = new S_SimpleCollider(new Vector2(70, 100), 10);
            agent.Location = new Vector2(80, 110);
            level.CheckAgentAgainstCollision(agent, new Vector2(70, 100));
            // The wall spans x 84 to 116, so the agent's right edge at 80 + 10 = 90 overlaps it; x
            // falls back to the previous 70 while the y move to 110 is kept.
            Assert.Equal(new Vector2(70, 110), agent.Location);
        }

        [Fact]
        public void ColliderRemovedByItsTileNoLongerBlocks()
        {
            var level = new LevelEntities();
            var wall = new S_SimpleCollider(new Vector2(100, 100), 32, 32);
            wall.TileLocation = new Vector2Int(3, 4);
            level.AddItem(wall);
            level.RemoveThisCollision(new Vector2Int(3, 4));
            var agent = new S_SimpleCollider(new Vector2(100, 100), 10);
            level.CheckAgentAgainstCollision(agent, new Vector2(50, 50));
            // The agent starts where the wall was, yet it keeps its location instead of going back
            // to the previous (50,50), because removing tile (3,4) took the wall out of the level.
            Assert.Equal(new Vector2(100, 100), agent.Location);
        }

        [Fact]
        public void CentredPointHitCountsTheEdgeAndNotBeyond()
        {
            // A 20 x 10 sprite at scale 2 centred on (100, 100) spans 80..120 by 90..110.
            Assert.True(MathStuff.CheckPointCollision(true, new Vector2(100, 100), 2f, 20, 10, new Vector2(120, 110)));
            // The corner (120,110) counts as a hit, while x 121, one past the right edge, misses.
            Assert.False(MathStuff.CheckPointCollision(true, new Vector2(100, 100), 2f, 20, 10, new Vector2(121, 100)));
        }
    }
}
