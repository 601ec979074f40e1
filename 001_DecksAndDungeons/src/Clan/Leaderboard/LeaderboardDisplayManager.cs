/*
 * Shows a fetched leaderboard as a table that slides in sideways over a dimmed background. The
 * constructor builds the LeaderboardRenderer from LeaderboardData and starts both the slide and
 * the fade-in. LerpOff reverses both for the exit.
 */
using DecksAndDungeons.Clan.Events.PlayerDir;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.UI.Colour;

namespace DecksAndDungeons.Clan.Leaderboard
{
    class LeaderboardDisplayManager
    {
        LeaderboardRenderer leaderboardRenderer;


        LerpHandler_Float lerper;

        BlackOut blackOut;

        public LeaderboardDisplayManager(LeaderboardData leaderboard)
        {

            TableColourData colourData = new TableColourData(new Vector3(0.15f, 0, 0), new Vector3(0.28235295f, 0.28235295f, 0.28235295f), ColourData.Gold, ColourData.Gold, 1f, 0.2f, false, true);
            
            leaderboardRenderer = new LeaderboardRenderer(leaderboard.topRanks,leaderboard.userEntry,new Vector2(75,145),colourData, new Vector3(0,0.3f, 0));

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);

            blackOut = new BlackOut(130);
            blackOut.SetAlpha(false, 0.1f, 0, 1);

          

        }
        public void UpdateLeaderboardDisplayManager(Player player, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            leaderboardRenderer.UpdateLeaderboardRenderer(player, DeltaTime);

            

            blackOut.UpdateColours(DeltaTime);


        }
        public void LerpOff()
        {
            lerper.SetLerp(false, 0, 1, 3);

            blackOut.SetAlpha(false, 0.1f, 1, 0);
        }
        public void DrawLeaderboardDisplayManager()
        {
            // The lerp value is scaled by 1024 into an x offset. A value of 1 puts the table a
            // full screen width right of its place, and 0 puts it in place. The constructor's lerp
            // is given 1 then 0, and LerpOff gives 0 then 1.
            leaderboardRenderer.DrawLeaderboardRenderer(new Vector2(lerper.Value * 1024, 0), AssetContainer.pointspritebatch);

            blackOut.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch03);
        }

    }
}
