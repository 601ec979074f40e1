using Spring.Comms;
using System.Collections.Generic;

namespace BrasaVel
{
    /// <summary>
    /// Friends fetched from the social networks the player asked for, waiting to be picked up.
    /// </summary>
    public class SocialPlatformManager
    {
        List<SocialType> requestedplatforms = new List<SocialType>();
        List<SocialPair> returnedfriends = new List<SocialPair>();

        public void RequestFriends(List<SocialType> platforms)
        {
            requestedplatforms.AddRange(platforms);
        }

        /// <summary>
        /// Asks each requested network it is signed in to for its friends; Wait stays true while
        /// a request is outstanding. Clear hands the friends over and forgets them.
        /// </summary>
        public List<SocialPair> GetAllFreindsFromRequestedPltforms(out bool Wait, bool Clear)
        {
            for (int i = 0; i < requestedplatforms.Count; i++)
            {
                SignIn.SignInService service = SocialManagerMain.GetSignInService(requestedplatforms[i]);
                if (service != null && service.IsSignedIn())
                {
                    List<string[]> friends = service.GetFriends();
                    for (int j = 0; j < friends.Count; j++)
                    {
                        returnedfriends.Add(new SocialPair(requestedplatforms[i], friends[j][1], friends[j][0], ""));
                    }
                }
            }
            requestedplatforms.Clear();
            Wait = false;
            List<SocialPair> friendlist = new List<SocialPair>(returnedfriends);
            if (Clear)
            {
                returnedfriends.Clear();
            }
            return friendlist;
        }
    }
}
