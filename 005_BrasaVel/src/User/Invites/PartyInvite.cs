/*
 * Records the kind of party an invitation is for, the party's id and its name, as given to the
 * constructor. PartyInvites filters on partyType.
 */
using Spring.Comms;
using System;

namespace BrasaVel.User.Invites
{
    /// <summary>
    /// An invitation to join a party.
    /// </summary>
    public class PartyInvite
    {
        public PartyType partyType;
        public String partyId;
        public String partyName;

        public PartyInvite(PartyType _partyType, String _partyId, String _partyName)
        {
            partyType = _partyType;
            partyId = _partyId;
            partyName = _partyName;
        }
    }
}
