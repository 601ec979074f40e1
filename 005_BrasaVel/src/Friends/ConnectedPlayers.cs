/*
 * Holds the known players in one list, found by a social type and UID through a linear scan;
 * AddConnectedPlayer uses that lookup so one player is not added twice. The save writes the count
 * and then each player, which the reading constructor reads back in that order.
 */
using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel.Friends
{
    /// <summary>
    /// Every other player this user knows, whatever party they are in.
    /// </summary>
    public class ConnectedPlayers
    {
        List<ConnectedPlayer> connectedplayers;

        public ConnectedPlayers()
        {
            connectedplayers = new List<ConnectedPlayer>();
        }

        /// <summary>
        /// Returns the first player whose pair for this social type has the UID; players without a
        /// pair of that type are skipped. When none match, Found is false and null is returned.
        /// </summary>
        public ConnectedPlayer GetConnectedPlayerByID(SocialType socialtype, String UID, out bool Found)
        {
            for (int i = 0; i < connectedplayers.Count; i++)
            {
                bool has;
                SocialPair pair = connectedplayers[i].socialdata.GetThisSocialPair(socialtype, out has);
                if (has && pair.UID == UID)
                {
                    Found = true;
                    return connectedplayers[i];
                }
            }
            Found = false;
            return null;
        }

        /// <summary>
        /// A player already known by this pair is returned, not added twice, with the pair's name.
        /// </summary>
        public ConnectedPlayer AddConnectedPlayer(SocialPair pair)
        {
            bool found;
            ConnectedPlayer player = GetConnectedPlayerByID(pair.GetThisSocialtype(), pair.UID, out found);
            if (!found)
            {
                player = new ConnectedPlayer(pair);
                connectedplayers.Add(player);
            }
            // Also runs for a new player, whose constructor has already added the pair; for a
            // player already known it passes the pair in again.
            player.socialdata.AddSocialPair(pair, true);
            return player;
        }

        public ConnectedPlayers(GalvoVio.Reader reader)
        {
            connectedplayers = new List<ConnectedPlayer>();
            int Count = 0;
            // The count, tagged "f", must come before the players, matching SaveConnectedPlayers.
            reader.ReadInt("f", ref Count);
            for (int i = 0; i < Count; i++)
            {
                connectedplayers.Add(new ConnectedPlayer(reader));
            }
        }

        public void SaveConnectedPlayers(GalvoVio.Writer writer)
        {
            writer.WriteInt("f", connectedplayers.Count);
            for (int i = 0; i < connectedplayers.Count; i++)
            {
                connectedplayers[i].SaveConnectedPlayer(writer);
            }
        }
    }
}
