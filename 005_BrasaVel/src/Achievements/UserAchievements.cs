/*
 * Keeps one list of records per social type, indexed by the game's achievement number. SetProgress
 * grows the list as needed and clears Submitted whenever progress rises, GetUnsubmitted collects
 * what is still to hand over, and SetSubmitted marks records once the platform takes them.
 * SetAchievementIDs fills in platform ids by position. The save writes the platform count, then
 * for each platform its type, record count and each record's id, progress and flag; the reading
 * constructor takes them back in that order.
 */
using BrasaVel.GameCenter;
using Spring.Comms;
using System;
using System.Collections.Generic;

namespace BrasaVel
{
    /// <summary>
    /// Achievement progress (0 to 1) per platform, by the game's achievement index, and whether
    /// the platform has taken it yet.
    /// </summary>
    public class UserAchievements
    {
        /// <summary>
        /// ID is empty until SetAchievementIDs reaches this record's index; Submitted stays false
        /// until the platform has taken the current Progress.
        /// </summary>
        class AchievementRecord
        {
            public String ID = "";
            public float Progress = 0;
            public bool Submitted = false;
        }

        /// <summary>
        /// Lists are made on first use by GetList, so a platform is saved once any method other
        /// than GetTotalAchievements has touched it.
        /// </summary>
        Dictionary<SocialType, List<AchievementRecord>> achievements = new Dictionary<SocialType, List<AchievementRecord>>();

        public UserAchievements()
        {
        }

        /// <summary>
        /// Uses TryGetValue rather than GetList, so asking about an unseen platform gives 0 without
        /// adding an empty list.
        /// </summary>
        public int GetTotalAchievements(SocialType socialtype)
        {
            List<AchievementRecord> list;
            return achievements.TryGetValue(socialtype, out list) ? list.Count : 0;
        }

        /// <summary>
        /// Gives each index its platform id; progress already made is kept.
        /// </summary>
        public void SetAchievementIDs(SocialType socialtype, List<String> IDs)
        {
            List<AchievementRecord> list = GetList(socialtype);
            for (int i = 0; i < IDs.Count; i++)
            {
                // Records are added one at a time as i reaches the end: a list of 2 given 4 IDs
                // gains records 2 and 3, while records 0 and 1 keep their progress.
                if (i == list.Count)
                {
                    list.Add(new AchievementRecord());
                }
                list[i].ID = IDs[i];
            }
        }

        /// <summary>
        /// Progress only ever rises; returns whether it did.
        /// </summary>
        public bool SetProgress(SocialType socialtype, int Achievement, float Progress)
        {
            List<AchievementRecord> list = GetList(socialtype);
            // Pads with empty records up to the index: achievement 5 on an empty list adds six
            // records, 0 to 5.
            while (list.Count <= Achievement)
            {
                list.Add(new AchievementRecord());
            }
            // Equal or lower progress is ignored, so sending 0.5 after 0.5 returns false and
            // leaves Submitted unchanged.
            if (Progress <= list[Achievement].Progress)
            {
                return false;
            }
            list[Achievement].Progress = Progress;
            // Clearing Submitted makes GetUnsubmitted pick the record up for the next submission.
            list[Achievement].Submitted = false;
            return true;
        }

        public List<AchievementSubmissionData> GetUnsubmitted(SocialType socialtype)
        {
            List<AchievementSubmissionData> data = new List<AchievementSubmissionData>();
            foreach (AchievementRecord record in GetList(socialtype))
            {
                // Padding records with progress 0 are left out, so only achievements with some
                // progress are handed over.
                if (!record.Submitted && record.Progress > 0)
                {
                    data.Add(new AchievementSubmissionData(record.ID, record.Progress));
                }
            }
            return data;
        }

        public void SetSubmitted(SocialType socialtype, String ID, bool Submitted)
        {
            foreach (AchievementRecord record in GetList(socialtype))
            {
                // A null ID marks every record of the platform, as AchievementManager does after a
                // Steam batch or for a full resynch.
                if (ID == null || record.ID == ID)
                {
                    record.Submitted = Submitted;
                }
            }
        }

        List<AchievementRecord> GetList(SocialType socialtype)
        {
            List<AchievementRecord> list;
            if (!achievements.TryGetValue(socialtype, out list))
            {
                list = new List<AchievementRecord>();
                achievements[socialtype] = list;
            }
            return list;
        }

        public UserAchievements(GalvoVio.Reader reader)
        {
            int Platforms = 0;
            // Every value here is tagged "a" and read in exactly the order SaveUserAchievements
            // writes it.
            reader.ReadInt("a", ref Platforms);
            for (int i = 0; i < Platforms; i++)
            {
                int type = 0;
                int Count = 0;
                reader.ReadInt("a", ref type);
                reader.ReadInt("a", ref Count);
                List<AchievementRecord> list = GetList((SocialType)type);
                for (int j = 0; j < Count; j++)
                {
                    AchievementRecord record = new AchievementRecord();
                    reader.ReadString("a", ref record.ID);
                    reader.ReadFloat("a", ref record.Progress);
                    reader.ReadBool("a", ref record.Submitted);
                    list.Add(record);
                }
            }
        }

        public void SaveUserAchievements(GalvoVio.Writer writer)
        {
            writer.WriteInt("a", achievements.Count);
            foreach (KeyValuePair<SocialType, List<AchievementRecord>> platform in achievements)
            {
                // The social type is stored as its int value and cast back when read.
                writer.WriteInt("a", (int)platform.Key);
                writer.WriteInt("a", platform.Value.Count);
                foreach (AchievementRecord record in platform.Value)
                {
                    writer.WriteString("a", record.ID);
                    writer.WriteFloat("a", record.Progress);
                    writer.WriteBool("a", record.Submitted);
                }
            }
        }
    }
}
