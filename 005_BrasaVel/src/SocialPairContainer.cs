using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel
{
    /// <summary>
    /// A player's ids, at most one per social network, and the name the player goes by.
    /// </summary>
    public class SocialPairContainer
    {
        List<SocialPair> socialpairs;
        public String PrimaryDisplayName = "";

        public SocialPairContainer()
        {
            socialpairs = new List<SocialPair>();
        }

        /// <summary>
        /// Found tells whether there is a pair for this network; null is returned when not.
        /// </summary>
        public SocialPair GetThisSocialPair(SocialType socialtype, out bool Found)
        {
            for (int i = 0; i < socialpairs.Count; i++)
            {
                if (socialpairs[i].GetThisSocialtype() == socialtype)
                {
                    Found = true;
                    return socialpairs[i];
                }
            }
            Found = false;
            return null;
        }

        /// <summary>
        /// A second pair for the same network replaces the first. The first named pair also
        /// gives the primary name, unless SetAsPrimaryName asks for it anyway.
        /// </summary>
        public void AddSocialPair(SocialPair pair, bool SetAsPrimaryName)
        {
            bool found;
            SocialPair old = GetThisSocialPair(pair.GetThisSocialtype(), out found);
            if (found)
            {
                socialpairs.Remove(old);
            }
            socialpairs.Add(pair);
            if (pair.GetDisplayName().Length > 0 && (SetAsPrimaryName || PrimaryDisplayName.Length == 0))
            {
                PrimaryDisplayName = pair.GetDisplayName();
            }
        }

        public List<SocialType> GetAllAvaialbleSocials()
        {
            List<SocialType> socials = new List<SocialType>();
            for (int i = 0; i < socialpairs.Count; i++)
            {
                socials.Add(socialpairs[i].GetThisSocialtype());
            }
            return socials;
        }

        public SocialPairContainer(GalvoVio.Reader reader)
        {
            socialpairs = new List<SocialPair>();
            int Count = 0;
            reader.ReadString("s", ref PrimaryDisplayName);
            reader.ReadInt("s", ref Count);
            for (int i = 0; i < Count; i++)
            {
                socialpairs.Add(new SocialPair(reader));
            }
        }

        public void SaveSocialPairContainer(GalvoVio.Writer writer)
        {
            writer.WriteString("s", PrimaryDisplayName);
            writer.WriteInt("s", socialpairs.Count);
            for (int i = 0; i < socialpairs.Count; i++)
            {
                socialpairs[i].SaveSocialPair(writer);
            }
        }
    }
}
