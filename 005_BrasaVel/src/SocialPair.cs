/*
 * Holds a player's id, display name and token on one network, and saves and reloads them through
 * GalvoVio.
 */
using Spring.Comms;
using System;

namespace BrasaVel
{
    /// <summary>
    /// A player's id on one social network, with the name shown there.
    /// </summary>
    public class SocialPair
    {
        SocialType socialtype;
        public String UID;
        String DisplayName;
        public String Token;

        public SocialPair(SocialType _socialtype, String _DisplayName, String _UID, String _Token)
        {
            socialtype = _socialtype;
            // Null arguments become empty strings, so callers such as the name-length check in
            // SocialPairContainer can read them without testing for null.
            DisplayName = _DisplayName ?? "";
            UID = _UID ?? "";
            Token = _Token ?? "";
        }

        public SocialPair(GalvoVio.Reader reader)
        {
            int type = 0;
            // Fields are read in SaveSocialPair's order: type, name, UID, token. The type comes
            // back from its stored int value.
            reader.ReadInt("s", ref type);
            socialtype = (SocialType)type;
            reader.ReadString("s", ref DisplayName);
            reader.ReadString("s", ref UID);
            reader.ReadString("s", ref Token);
        }

        public void SaveSocialPair(GalvoVio.Writer writer)
        {
            writer.WriteInt("s", (int)socialtype);
            writer.WriteString("s", DisplayName);
            writer.WriteString("s", UID);
            writer.WriteString("s", Token);
        }

        public SocialType GetThisSocialtype()
        {
            return socialtype;
        }

        public String GetDisplayName()
        {
            return DisplayName;
        }

        public void SetDisplayName(String _DisplayName)
        {
            // Null is turned into an empty string, as in the constructor.
            DisplayName = _DisplayName ?? "";
        }
    }
}
