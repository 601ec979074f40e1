namespace BrasaVel.Friends
{
    /// <summary>
    /// Another player this user knows, with that player's ids and name.
    /// </summary>
    public class ConnectedPlayer
    {
        public SocialPairContainer socialdata;

        public ConnectedPlayer(SocialPair pair)
        {
            socialdata = new SocialPairContainer();
            socialdata.AddSocialPair(pair, true);
        }

        public ConnectedPlayer(GalvoVio.Reader reader)
        {
            socialdata = new SocialPairContainer(reader);
        }

        public void SaveConnectedPlayer(GalvoVio.Writer writer)
        {
            socialdata.SaveSocialPairContainer(writer);
        }
    }
}
