using Spring.Comms;
using System;

namespace BrasaVel.Friends
{
    /// <summary>
    /// One member of a party: the member's PIX UID when known, else the network id the member
    /// was added by.
    /// </summary>
    public class PartyPerson
    {
        public String SelvanexUID = "";
        SocialType addedby;
        String addedbyUID = "";

        public PartyPerson(SocialPair pair)
        {
            addedby = pair.GetThisSocialtype();
            addedbyUID = pair.UID;
            if (addedby == SocialType.PIX)
            {
                SelvanexUID = pair.UID;
            }
        }

        /// <summary>
        /// The known player behind this member, or null when the user knows nobody by its ids.
        /// </summary>
        public ConnectedPlayer GetRef_friendEntry(UserData user)
        {
            bool found;
            ConnectedPlayer player = user.connectedPlayers.GetConnectedPlayerByID(addedby, addedbyUID, out found);
            if (!found && SelvanexUID.Length > 0)
            {
                player = user.connectedPlayers.GetConnectedPlayerByID(SocialType.PIX, SelvanexUID, out found);
            }
            return player;
        }

        public PartyPerson(GalvoVio.Reader reader)
        {
            int type = 0;
            reader.ReadString("p", ref SelvanexUID);
            reader.ReadInt("p", ref type);
            addedby = (SocialType)type;
            reader.ReadString("p", ref addedbyUID);
        }

        public void SavePartyPerson(GalvoVio.Writer writer)
        {
            writer.WriteString("p", SelvanexUID);
            writer.WriteInt("p", (int)addedby);
            writer.WriteString("p", addedbyUID);
        }
    }
}
