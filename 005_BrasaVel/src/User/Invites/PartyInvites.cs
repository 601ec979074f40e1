/*
 * Keeps received party invitations in memory only. UserData starts this empty on load and does not
 * save it.
 */
using Spring.Comms;
using System.Collections.Generic;

namespace BrasaVel.User.Invites
{
    /// <summary>
    /// The party invitations this user has received.
    /// </summary>
    public class PartyInvites
    {
        List<PartyInvite> invites = new List<PartyInvite>();

        public List<PartyInvite> GetAllPartyInvitesOfThisType(PartyType partytype)
        {
            // Adding to or removing from the returned list leaves the stored invites unchanged.
            return invites.FindAll(invite => invite.partyType == partytype);
        }

        public void ClearInvites()
        {
            invites.Clear();
        }
    }
}
