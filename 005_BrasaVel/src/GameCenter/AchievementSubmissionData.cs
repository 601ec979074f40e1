using System;

namespace BrasaVel.GameCenter
{
    /// <summary>
    /// One achievement's progress (0 to 1) as handed to a platform.
    /// </summary>
    public class AchievementSubmissionData
    {
        public String AchievementID;
        public float Progress;

        public AchievementSubmissionData(String _AchievementID, float _Progress)
        {
            AchievementID = _AchievementID;
            Progress = _Progress;
        }
    }
}
