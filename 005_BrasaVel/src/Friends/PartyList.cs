/*
 * Keeps a party's members as PartyPerson entries, a member limit starting at the party type's
 * default, and a clan descriptor. AddPerson checks HasThisUser and the limit before adding;
 * HasThisUser resolves each member through the user's connected players to compare ids on other
 * networks. The save writes type, limit, clan descriptor, member count and members in that order,
 * and the reading constructor follows it.
 */
using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel.Friends
{
    /// <summary>
    /// One of the user's groups (friends, clan ...): its members, how many it may hold and, for
    /// a clan, what is known of the clan.
    /// </summary>
    public class PartyList
    {
        public PartyType partyType;
        public List<PartyPerson> partypeople;
        /// <summary>
        /// Changing the limit leaves current members alone: dropping it below the member count
        /// blocks only new additions, since AddPerson compares with &gt;=.
        /// </summary>
        public int PartyLimit;
        ClanDescriptor clandescriptor;

        public PartyList(PartyType _partyType)
        {
            partyType = _partyType;
            partypeople = new List<PartyPerson>();
            PartyLimit = PartyTypes.GetDefaultPartyLimit(_partyType);
            clandescriptor = new ClanDescriptor();
        }

        public void SetPeopleLimitForThisParty(int Limit)
        {
            PartyLimit = Limit;
        }

        public int GetPeopleLimitForThisParty()
        {
            return PartyLimit;
        }

        public int GetPlayerCount()
        {
            return partypeople.Count;
        }

        public ClanDescriptor GetClanDescriptor()
        {
            return clandescriptor;
        }

        public void SetClanDescription(String ClanID, String ClanName)
        {
            clandescriptor.ClanID = ClanID;
            clandescriptor.ClanName = ClanName;
        }

        /// <summary>
        /// A member matches by PIX UID, or by the id the known player has on that network.
        /// </summary>
        public bool HasThisUser(String UID, SocialType socialtype, UserData user)
        {
            for (int i = 0; i < partypeople.Count; i++)
            {
                // The PIX check reads the member's stored UID directly and needs no known player.
                if (socialtype == SocialType.PIX && partypeople[i].SelvanexUID == UID)
                {
                    return true;
                }
                // Null when the user knows nobody by the member's ids; such a member can then
                // match only by PIX UID.
                ConnectedPlayer friend = partypeople[i].GetRef_friendEntry(user);
                if (friend != null)
                {
                    bool has;
                    SocialPair pair = friend.socialdata.GetThisSocialPair(socialtype, out has);
                    if (has && pair.UID == UID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the member unless already in or the party is full; returns whether it was added.
        /// </summary>
        public bool AddPerson(SocialPair pair, UserData user)
        {
            // With a limit of 5 and 5 members, the count test refuses a sixth; a limit of 0
            // refuses everyone.
            if (HasThisUser(pair.UID, pair.GetThisSocialtype(), user) || partypeople.Count >= PartyLimit)
            {
                return false;
            }
            partypeople.Add(new PartyPerson(pair));
            return true;
        }

        public PartyList(GalvoVio.Reader reader)
        {
            int type = 0;
            int Count = 0;
            reader.ReadInt("l", ref type);
            partyType = (PartyType)type;
            // The limit comes from the save, not from the type's default.
            reader.ReadInt("l", ref PartyLimit);
            // The clan descriptor sits between the limit and the member count, matching
            // SavePartyList.
            clandescriptor = new ClanDescriptor(reader);
            reader.ReadInt("l", ref Count);
            partypeople = new List<PartyPerson>();
            for (int i = 0; i < Count; i++)
            {
                partypeople.Add(new PartyPerson(reader));
            }
        }

        public void SavePartyList(GalvoVio.Writer writer)
        {
            writer.WriteInt("l", (int)partyType);
            writer.WriteInt("l", PartyLimit);
            clandescriptor.SaveClanDescriptor(writer);
            writer.WriteInt("l", partypeople.Count);
            for (int i = 0; i < partypeople.Count; i++)
            {
                partypeople[i].SavePartyPerson(writer);
            }
        }
    }
}
