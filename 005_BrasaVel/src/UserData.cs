using BrasaVel.Friends;
using BrasaVel.ServerQuery;
using BrasaVel.User.Invites;
using BrasaVel.User.PromoCodes;
using Spring.Comms;
using Spring.DataBinding.Data;
using System;
using System.Collections.Generic;

namespace BrasaVel
{
    /// <summary>
    /// Everything kept about the signed-in user: ids on each network, known players, parties,
    /// party invites, promo codes and achievement progress.
    /// </summary>
    public class UserData
    {
        public SocialPairContainer socialpaircontainer;
        public ConnectedPlayers connectedPlayers;
        public PartyListContainer Partylists;
        public PartyInvites partyInvites;
        public PromoCodeContainer promocodecontainer;
        public UserAchievements Achievements;
        public bool ThisUserWantsToSave = false;
        internal SocialType ThisGame; // the game's own social type, sent with its queries

        public UserData()
        {
            socialpaircontainer = new SocialPairContainer();
            connectedPlayers = new ConnectedPlayers();
            Partylists = new PartyListContainer();
            partyInvites = new PartyInvites();
            promocodecontainer = new PromoCodeContainer();
            Achievements = new UserAchievements();
        }

        public bool GetThisUserWantsToSave()
        {
            return ThisUserWantsToSave;
        }

        public void SetThisUserWantsToSave(bool WantsToSave)
        {
            ThisUserWantsToSave = WantsToSave;
        }

        /// <summary>
        /// The user's PIX account id; HasPixID is false and "" is returned until there is one.
        /// </summary>
        public String GetPixUID(out bool HasPixID)
        {
            SocialPair pair = socialpaircontainer.GetThisSocialPair(SocialType.PIX, out HasPixID);
            if (HasPixID)
            {
                return pair.UID;
            }
            return "";
        }

        public SocialPair GetThisSocialPair(SocialType socialtype, out bool Found)
        {
            return socialpaircontainer.GetThisSocialPair(socialtype, out Found);
        }

        public void AddSocialType(SocialType socialtype, String DisplayName, String UID, String Token, bool SetAsPrimaryName)
        {
            socialpaircontainer.AddSocialPair(new SocialPair(socialtype, DisplayName, UID, Token), SetAsPrimaryName);
            SetThisUserWantsToSave(true);
        }

        public String GetMyDisplayNameAsString()
        {
            return socialpaircontainer.PrimaryDisplayName;
        }

        /// <summary>
        /// The name is the user's own data and changes at once; servers get it with the next
        /// upload that carries the name.
        /// </summary>
        public void SetNewDisplayName(String DisplayName, bool SaveNow)
        {
            socialpaircontainer.PrimaryDisplayName = DisplayName;
            if (SaveNow)
            {
                SetThisUserWantsToSave(true);
            }
            ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.ChangeDisplayName, ServerCommunicationErrorType.NONE));
        }

        public ConnectedPlayer GetFriendByUID(String PixUID, out bool Found)
        {
            return connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, PixUID, out Found);
        }

        /// <summary>
        /// Each pair becomes a known player and joins the party (made when missing) while it has
        /// room.
        /// </summary>
        public void AddFriend(List<SocialPair> friends, PartyType partytype, bool SaveNow)
        {
            PartyList party = Partylists.GetOrCreateParty(partytype);
            for (int i = 0; i < friends.Count; i++)
            {
                connectedPlayers.AddConnectedPlayer(friends[i]);
                party.AddPerson(friends[i], this);
            }
            if (SaveNow)
            {
                SetThisUserWantsToSave(true);
            }
        }

        /// <summary>
        /// Drops every party and party invite; known players stay.
        /// </summary>
        public void ScrubAllParties()
        {
            Partylists.RemoveAllParties();
            partyInvites.ClearInvites();
        }

        // Queries that only the game's server can answer (ServerQueryManager.PartyQuery).
        public void AddUserFromFriendCode(String FriendCode)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.AddUserToFriends, PartyType.Friends, "", "", FriendCode);
        }

        public void SendPartyInviteToFriends(PartyType partytype, SocialPair friend)
        {
            Console.WriteLine("Party invite to " + friend.UID + " not sent: no party query reaches the server");
        }

        public void CreateParty(PartyType partytype, String PartyName)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.SERVER_REQUEST_CREATE_PARTY, partytype, "", PartyName);
        }

        public void JoinParty(PartyType partytype, String PartyID)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.SERVER_REQUEST_APPLY_TO_PARTY, partytype, PartyID);
        }

        public void ExitParty(PartyType partytype, String PartyID)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.SERVER_REQUEST_EXIT_PARTY, partytype, PartyID);
        }

        public void ChangePartyName(PartyType partytype, String NewName, String PartyID)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.SERVER_REQUEST_CHANGE_PARTY_NAME, partytype, PartyID, NewName);
        }

        public void KickUserFromParty(PartyType partytype, String PartyID, String PixUID)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.ClanKickMember, partytype, PartyID, "", PixUID);
        }

        public void UpdateUserRole(PartyType partytype, String PartyID, String PixUID, PartyUserRole Role, int PartyLimit)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.UpdateUserRole, partytype, PartyID, "", PixUID, Role, PartyLimit);
        }

        public void FindPartyByID(PartyType partytype, String PartyID)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.SERVER_REQUEST_GET_PARTY_BY_ID, partytype, PartyID);
        }

        public void GetParty(PartyType partytype)
        {
            ServerQueryManager.PartyQuery(this, CurrentServerRequestType.SERVER_REQUEST_GET_PARTY, partytype);
        }

        /// <summary>
        /// Brings this copy in line with a party query's answer before its result is posted, which
        /// gets the party's id, name and member count (the pending are not members). A found party
        /// is only reported; an answer with an error changes nothing, but a get party's 404: the
        /// user has no party of that type. A friend code's account becomes a known player in the
        /// Friends party; any other answer becomes the user's party of that type, its people known
        /// players, or ends it when the user is not among them (left or removed).
        /// </summary>
        internal void TakePartyAnswer(ServerResultsEntry result, PartyQueryResponse response)
        {
            result.ClanID = response.PartyID;
            result.ClanName = response.PartyName;
            result.MemberCount = response.MemberRoles.FindAll(role => role != (int)PartyUserRole.PENDING).Count;
            if (result.serverrequesttype == CurrentServerRequestType.SERVER_REQUEST_GET_PARTY_BY_ID || (result.error != ServerCommunicationErrorType.NONE && result.serverrequesttype != CurrentServerRequestType.SERVER_REQUEST_GET_PARTY))
            {
                return;
            }
            List<SocialPair> people = new List<SocialPair>();
            for (int i = 0; i < response.MemberPIXIDs.Count; i++)
            {
                people.Add(new SocialPair(SocialType.PIX, response.MemberNames[i], response.MemberPIXIDs[i], ""));
            }
            if (result.serverrequesttype == CurrentServerRequestType.AddUserToFriends)
            {
                AddFriend(people, PartyType.Friends, true);
                return;
            }
            bool HasPixID;
            int me = response.MemberPIXIDs.IndexOf(GetPixUID(out HasPixID));
            Partylists.RemoveParty(result.partyType);
            if (me > -1)
            {
                AddFriend(people, result.partyType, false);
                PartyList party = Partylists.GetOrCreateParty(result.partyType);
                party.SetClanDescription(response.PartyID, response.PartyName);
                ClanDescriptor clan = party.GetClanDescriptor();
                clan.MemberCount = result.MemberCount;
                clan.playerrole = (PartyUserRole)response.MemberRoles[me];
                for (int i = 0; i < response.MemberPIXIDs.Count; i++)
                {
                    clan.AddMember(response.MemberPIXIDs[i], (PartyUserRole)response.MemberRoles[i]);
                }
            }
            SetThisUserWantsToSave(true);
        }

        /// <summary>
        /// Field order here must match SaveUserData.
        /// </summary>
        public UserData(GalvoVio.Reader reader)
        {
            socialpaircontainer = new SocialPairContainer(reader);
            connectedPlayers = new ConnectedPlayers(reader);
            Partylists = new PartyListContainer(reader);
            partyInvites = new PartyInvites();
            promocodecontainer = new PromoCodeContainer(reader);
            Achievements = new UserAchievements(reader);
        }

        public void SaveUserData(GalvoVio.Writer writer)
        {
            socialpaircontainer.SaveSocialPairContainer(writer);
            connectedPlayers.SaveConnectedPlayers(writer);
            Partylists.SavePartyListContainer(writer);
            promocodecontainer.SavePromoCodeContainer(writer);
            Achievements.SaveUserAchievements(writer);
        }
    }
}
