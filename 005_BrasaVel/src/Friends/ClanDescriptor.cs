/*
 * Describes one clan as saved with the user: its id, name, member count, this player's stored
 * role, and five lists of PIX UIDs by role. GetPlayerRole and AddMember work only on those lists,
 * while playerrole is kept apart and is only read or written here. The reader constructor and
 * SaveClanDescriptor handle the same fields in the same order, each list as a count followed by
 * its UIDs, so a change to one must be made in the other.
 */
using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel.Friends
{
    /// <summary>
    /// What is known of a clan: its id and name, this player's role in it, and its members by
    /// PIX UID grouped by role (junior members also in the members list, which the tables show).
    /// </summary>
    public class ClanDescriptor
    {
        public String ClanID = "";
        public String ClanName = "";
        public int MemberCount = 0;
        public PartyUserRole playerrole = PartyUserRole.PENDING;
        public List<String> PixUIDS_OfLeaders = new List<String>();
        public List<String> PixUIDS_OfAdmins = new List<String>();
        public List<String> PixUIDS_OfMembers = new List<String>();
        public List<String> PixUIDS_OfPending = new List<String>();
        public List<String> PixUIDS_OfJuniorMembers = new List<String>();

        public ClanDescriptor()
        {
        }

        /// <summary>
        /// Leaders are owners, admins deputy leaders; anyone not listed has not been accepted.
        /// </summary>
        public PartyUserRole GetPlayerRole(String PixUID)
        {
            // The checks run from the highest role down, so a UID found in several lists gets the
            // highest of them.
            if (PixUIDS_OfLeaders.Contains(PixUID))
                return PartyUserRole.OWNER;
            if (PixUIDS_OfAdmins.Contains(PixUID))
                return PartyUserRole.PARTY_DEPUTY_LEADER;
            // Juniors are checked before members because AddMember also puts them in the members
            // list; checking in the other order would report every junior as MEMBER.
            if (PixUIDS_OfJuniorMembers.Contains(PixUID))
                return PartyUserRole.JUNIOR_MEMBER;
            if (PixUIDS_OfMembers.Contains(PixUID))
                return PartyUserRole.MEMBER;
            return PartyUserRole.PENDING;
        }

        /// <summary>
        /// Lists a member under its role (the lists by role, from PENDING at -1 up).
        /// </summary>
        public void AddMember(String PixUID, PartyUserRole role)
        {
            List<String>[] lists = { PixUIDS_OfPending, PixUIDS_OfJuniorMembers, PixUIDS_OfMembers, PixUIDS_OfAdmins, PixUIDS_OfLeaders };
            // The index is the role's value plus one, so PENDING (-1) goes to slot 0 and each next
            // role goes to the next list; a role outside these five throws an
            // IndexOutOfRangeException.
            lists[(int)role + 1].Add(PixUID);
            if (role == PartyUserRole.JUNIOR_MEMBER)
                PixUIDS_OfMembers.Add(PixUID);
        }

        public ClanDescriptor(GalvoVio.Reader reader)
        {
            int role = 0;
            // Fields are read in the order SaveClanDescriptor writes them, and the lists are
            // appended to the empty ones the field initialisers set up.
            reader.ReadString("c", ref ClanID);
            reader.ReadString("c", ref ClanName);
            reader.ReadInt("c", ref MemberCount);
            reader.ReadInt("c", ref role);
            playerrole = (PartyUserRole)role;
            ReadList(reader, PixUIDS_OfLeaders);
            ReadList(reader, PixUIDS_OfAdmins);
            ReadList(reader, PixUIDS_OfMembers);
            ReadList(reader, PixUIDS_OfPending);
            ReadList(reader, PixUIDS_OfJuniorMembers);
        }

        public void SaveClanDescriptor(GalvoVio.Writer writer)
        {
            writer.WriteString("c", ClanID);
            writer.WriteString("c", ClanName);
            writer.WriteInt("c", MemberCount);
            writer.WriteInt("c", (int)playerrole);
            WriteList(writer, PixUIDS_OfLeaders);
            WriteList(writer, PixUIDS_OfAdmins);
            WriteList(writer, PixUIDS_OfMembers);
            WriteList(writer, PixUIDS_OfPending);
            WriteList(writer, PixUIDS_OfJuniorMembers);
        }

        static void ReadList(GalvoVio.Reader reader, List<String> list)
        {
            int Count = 0;
            reader.ReadInt("c", ref Count);
            for (int i = 0; i < Count; i++)
            {
                String uid = "";
                reader.ReadString("c", ref uid);
                list.Add(uid);
            }
        }

        static void WriteList(GalvoVio.Writer writer, List<String> list)
        {
            // The count goes first so that ReadList knows how many strings follow; an empty list
            // is saved as just a zero.
            writer.WriteInt("c", list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                writer.WriteString("c", list[i]);
            }
        }
    }
}
