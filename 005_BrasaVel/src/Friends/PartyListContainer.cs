using Spring.Comms;
using System.Collections.Generic;

namespace BrasaVel.Friends
{
    /// <summary>
    /// The user's parties, at most one of each type.
    /// </summary>
    public class PartyListContainer
    {
        List<PartyList> partylists;

        public PartyListContainer()
        {
            partylists = new List<PartyList>();
        }

        /// <summary>
        /// Found tells whether the user has a party of this type; null is returned when not.
        /// </summary>
        public PartyList GetThisParty(PartyType partytype, out bool Found)
        {
            for (int i = 0; i < partylists.Count; i++)
            {
                if (partylists[i].partyType == partytype)
                {
                    Found = true;
                    return partylists[i];
                }
            }
            Found = false;
            return null;
        }

        /// <summary>
        /// The party of this type, made empty first when the user has none.
        /// </summary>
        public PartyList GetOrCreateParty(PartyType partytype)
        {
            bool found;
            PartyList party = GetThisParty(partytype, out found);
            if (!found)
            {
                party = new PartyList(partytype);
                partylists.Add(party);
            }
            return party;
        }

        public void RemoveParty(PartyType partytype)
        {
            bool found;
            PartyList party = GetThisParty(partytype, out found);
            if (found)
            {
                partylists.Remove(party);
            }
        }

        public void RemoveAllParties()
        {
            partylists.Clear();
        }

        public PartyListContainer(GalvoVio.Reader reader)
        {
            partylists = new List<PartyList>();
            int Count = 0;
            reader.ReadInt("l", ref Count);
            for (int i = 0; i < Count; i++)
            {
                partylists.Add(new PartyList(reader));
            }
        }

        public void SavePartyListContainer(GalvoVio.Writer writer)
        {
            writer.WriteInt("l", partylists.Count);
            for (int i = 0; i < partylists.Count; i++)
            {
                partylists[i].SavePartyList(writer);
            }
        }
    }
}
