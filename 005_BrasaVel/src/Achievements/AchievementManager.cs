using BrasaVel.GameCenter;
using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel
{
    /// <summary>
    /// Records achievement progress in the user's data and hands what the platform has not taken
    /// yet to it whenever the user is signed in there.
    /// </summary>
    public class AchievementManager
    {
        SocialManagerMain socialmanager;

        public AchievementManager(SocialManagerMain _socialmanager)
        {
            socialmanager = _socialmanager;
        }

        /// <summary>
        /// Achievement is the game's index; Progress runs 0 to 1. Count, the number of steps behind
        /// Progress, is not kept: Progress carries it.
        /// </summary>
        public void AchievementProgressMade(int Achievement, float Progress, SocialType socialtype, int Count = 0)
        {
            UserData user = socialmanager.GetUser();
            if (user.Achievements.SetProgress(socialtype, Achievement, Progress))
            {
                user.SetThisUserWantsToSave(true);
                SubmitAchievements(socialtype);
            }
        }

        /// <summary>
        /// Hands the platform all progress again, as after signing in on a new device.
        /// </summary>
        public void ResynchAllAchievements(SocialType socialtype)
        {
            socialmanager.GetUser().Achievements.SetSubmitted(socialtype, null, false);
            SubmitAchievements(socialtype);
        }

        void SubmitAchievements(SocialType socialtype)
        {
            if (!socialmanager.GetIsSignedIn(socialtype))
            {
                return;
            }
            UserAchievements achievements = socialmanager.GetUser().Achievements;
            List<AchievementSubmissionData> data = achievements.GetUnsubmitted(socialtype);
            if (socialtype == SocialType.Steam)
            {
                if (socialmanager.steammanager.SubmitAchievements(data))
                {
                    achievements.SetSubmitted(socialtype, null, true);
                }
                return;
            }
            SignIn.SignInService service = SocialManagerMain.GetSignInService(socialtype);
            for (int i = 0; i < data.Count; i++)
            {
                if (service.SubmitAchievement(data[i].AchievementID, data[i].Progress))
                {
                    achievements.SetSubmitted(socialtype, data[i].AchievementID, true);
                }
            }
        }
    }
}
