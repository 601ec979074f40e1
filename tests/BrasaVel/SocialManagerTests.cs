/*
 * Checks that a social manager's user survives a save and load. The writer's output is taken as a
 * string and read into a fresh manager, then the PIX id, display name and friend entry are
 * compared.
 */
using System.Collections.Generic;
using BrasaVel;
using BrasaVel.Friends;
using Spring.Comms;
using Xunit;

namespace Tests.BrasaVel
{
    public class SocialManagerTests
    {
        [Fact]
        public void UserComesBackFromTheSaveWithIdsAndFriends()
        {
            SocialManagerMain saved = new SocialManagerMain(true, SocialType.TRCTest, true, "TEST_CLOUD", true);
            UserData user = saved.GetUser();
            user.AddSocialType(SocialType.PIX, "Sam", "PIX1", "", true);
            user.AddFriend(new List<SocialPair> { new SocialPair(SocialType.PIX, "Alex", "PIX2", "") }, PartyType.Friends, false);
            GalvoVio.Writer writer = new GalvoVio.Writer("unused", false);
            saved.SaveSocialManager(writer);

            GalvoVio.Reader reader = new GalvoVio.Reader();
            // The loaded manager reads only what PrepareAndGetDataToWrite returned.
            reader.FromString(writer.PrepareAndGetDataToWrite());
            SocialManagerMain loaded = new SocialManagerMain(true, SocialType.TRCTest, true, "TEST_CLOUD", true);
            loaded.LoadSocialManager(reader, false);

            bool found;
            Assert.Equal("PIX1", loaded.GetUser().GetPixUID(out found));
            Assert.Equal("Sam", loaded.GetUser().GetMyDisplayNameAsString());
            PartyList friends = loaded.GetUser().Partylists.GetThisParty(PartyType.Friends, out found);
            // The friend added before saving must be in the Friends party list and also be
            // findable by its UID with its display name intact.
            Assert.True(friends.HasThisUser("PIX2", SocialType.PIX, loaded.GetUser()));
            Assert.Equal("Alex", loaded.GetUser().GetFriendByUID("PIX2", out found).socialdata.PrimaryDisplayName);
        }
    }
}
