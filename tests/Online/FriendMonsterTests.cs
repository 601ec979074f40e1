using System.Collections;
using System.Net.Sockets;
using DecksAndDungeons;
using DecksAndDungeons.Characters;
using DecksAndDungeons.FriendMonster;
using DecksAndDungeons.PlayerDir.FriendMonsters;
using Microsoft.Xna.Framework;
using Spring.Comms;
using Xunit;
using static Tests.Online.ClanEventTests;

namespace Tests.Online
{
    [Collection("Game")]
    public class FriendMonsterTests : OnlineTest
    {
        [Fact]
        public void FriendBattleOpensWithTheSignedInAccountAndNoFriendsAndOffersToAddThem()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            GameStart.SignInThroughSettings(game);
            // Runs from the set-up state until the screen itself is active, so the manager has
            // finished building before its fields are read.
            RunTo(game, GAMESTATE.FriendMonsterSetUp, () => Game1.gamestate == GAMESTATE.FriendMonster);

            FriendMonsterManager screen = (FriendMonsterManager)Field(Field(game, "gamestatemanager"), "friendmonstermanager");
            Assert.Equal(FriendMonsterScreenState.HasPixID_NoFriends, Field(screen, "friendsscreenstate"));
            // With no friends the screen builds no friend viewer at all.
            Assert.Null(Field(screen, "friendviewer"));
        }

        [Fact]
        public void FriendsMonstersAreFetchedAndAFriendsMonsterIsChosenForTheRun()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                GameStart.SignInThroughSettings(game);
                // The friend is added by its friend code.
                OtherPlayer(game, "friend0000");
                Answered(game, () => player.socialmanager.GetUser().AddUserFromFriendCode("friend0000"));
                player.friendmonsterinfo.LastMonsterUploadPayLoad = FriendMonsterSerializer.GetFriendMonsterSerializer(CharacterType.Cacodemon, 3, 0);
                object gsm = Field(game, "gamestatemanager");
                // Waits on the viewer rather than the game state, because the rows checked below
                // live inside the viewer and exist only once it is built.
                RunTo(game, GAMESTATE.FriendMonsterSetUp, () => Field(Field(gsm, "friendmonstermanager"), "friendviewer") != null);

                // The stand-in's answer (no monsters from friends) leaves only the player's own row.
                FriendMonsterManager screen = (FriendMonsterManager)Field(gsm, "friendmonstermanager");
                Assert.Equal(FriendMonsterScreenState.DisplayingFriends, Field(screen, "friendsscreenstate"));
                Assert.Single((IList)Field(Field(screen, "friendviewer"), "friendrows"));

                // A friend's monster as a server answer leaves it, shown and then chosen.
                player.friendmonsterinfo.friendmonsters.Add(new FriendMonsterSet { PIXID = "friend0000", thismonster = CharacterType.Voxel, Level = 2 });
                // Rebuilding the display picks up the friend added above, so rows[0] is the
                // player's own row and rows[1] is the friend's.
                screen.CreateFriendsDisplay(player);
                Run(game, null, 1);
                IList rows = (IList)Field(Field(screen, "friendviewer"), "friendrows");
                // The tap lands 300 px right of the friend row's Location. It is reset to (-1, -1)
                // right after the single update so no later update sees it again.
                player.player.touchinput.ReleaseTapArray[0] = (Vector2)Field(rows[1], "Location") + new Vector2(300, 0);
                screen.UpdateFriendMonsterManager(player, 0.016f);
                player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1, -1);

                Assert.Equal("friend0000", player.livestats.friendmonster.PIXID);
                Assert.Equal(CharacterType.Voxel, player.livestats.friendmonster.monster);
            }
            finally
            {
                // Clears any game state switch the tap queued, so the next test in the collection
                // starts without it.
                Game1.SetNextGameState(GAMESTATE.None);
                Stop(server);
            }
        }

        [Fact]
        public void YourMonsterUploadedForFriendsIsKeptOnceTheServerTakesIt()
        {
            Game1 game;
            TcpListener server;
            Player player = StartWithStandIn(out game, out server);
            try
            {
                GameStart.SignInThroughSettings(game);
                player.livestats.UploadPayload = FriendMonsterSerializer.GetFriendMonsterSerializer(CharacterType.Cacodemon, 3, 0);
                var upload = new DecksAndDungeons.FriendMonster.UpdateYourMonster.UploadYouMonsterWait(player, player.livestats.UploadPayload);
                Run(game, () => { upload.UpdateUploadYouMonsterWait(player, 0.016f); return Field(upload, "close") != null; });

                Assert.True((bool)Field(upload, "WasSuccess"));
                // The stored payload is the serialized Cacodemon level-3 set from above, written
                // to the friend-monster info after the successful answer.
                Assert.Equal("a5,3!0+", player.friendmonsterinfo.LastMonsterUploadPayLoad);
            }
            finally
            {
                Stop(server);
            }
        }

        [Fact]
        public void YourMonsterUploadWithNoServerFailsAtOnceAndKeepsTheOldUpload()
        {
            Game1 game = GameStart.StartTo(GAMESTATE.TitleScreen);
            Player player = GameStart.PlayerOf(game);
            // Dropping the session first makes the constructor give up at once, with no frames
            // run.
            SpringCommManager.Singleton.ForceDisconnect();
            player.livestats.UploadPayload = FriendMonsterSerializer.GetFriendMonsterSerializer(CharacterType.Cacodemon, 3, 0);

            var upload = new DecksAndDungeons.FriendMonster.UpdateYourMonster.UploadYouMonsterWait(player, player.livestats.UploadPayload);

            Assert.NotNull(Field(upload, "close"));
            Assert.False((bool)Field(upload, "Waiting"));
            // The failed upload leaves the stored payload as it was.
            Assert.Equal("", player.friendmonsterinfo.LastMonsterUploadPayLoad);
        }
    }
}
