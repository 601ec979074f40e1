using System.Net.Sockets;
using DecksAndDungeons;
using DecksAndDungeons.FriendMonster;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests.Online
{
    /// <summary>
    /// Back in town after a run with a friend's monster: the result is sent, a win earns a key,
    /// and the records of friends who used the player's monster are fetched.
    /// </summary>
    [Collection("Game")]
    public class FriendsUsedMyMonsterTests : OnlineTest
    {
        [Fact]
        public void WinWithAFriendsMonsterIsSentEarnsAKeyAndShowsTheRecordsAnswer()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                player.livestats.friendmonster = new FriendMnsr { PIXID = "friend", DisplayNameOfFriend = "Friend", WasWin = true };
                int keys = player.stats.GetMonkey();
                object gsm = Field(game, "gamestatemanager");
                // The town sends the game on to this screen while a friend's monster is held.
                RunTo(game, GAMESTATE.OverWorldSetUp, () => player.livestats.friendmonster == null);

                Assert.Equal(GAMESTATE.CheckFriendsUsedMyMonster, Game1.gamestate);
                Assert.Equal(keys + 1, player.stats.GetMonkey());

                var screen = (DecksAndDungeons.ChecUsedMonsters.CheckUsedMonstersManager)Field(gsm, "checkusedmonstersmanager");
                Run(game, null, 3);
                player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(512, 650);
                screen.UpdateCheckUsedMonstersManager(0.016f, player);
                player.player.touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-1, -1);
                object records = Field(screen, "checkmyrecords");
                Assert.NotNull(records);
                Run(game, () => !(bool)Field(records, "Waiting"));

                // No one used the player's monster: the answer is shown with a close button, no retry.
                Assert.Null(Field(records, "textbutton"));
                Assert.NotNull(Field(records, "close"));
            }
            finally
            {
                Stop(server);
            }
        }
    }
}
