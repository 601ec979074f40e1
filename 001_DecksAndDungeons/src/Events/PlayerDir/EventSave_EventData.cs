/*
 * Event holds one live-service event instance: master id, event id, claim flag, end time and
 * rank-based reward payloads, with save and load written in matching field order. IsActive
 * compares the end time with the time manager's current time. GetRewardPayloadForThisRank picks
 * the best reward tier for a rank. EventData has no members.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using DecksAndDungeons.Clan.Events.PlayerDir;
using DecksAndDungeons.Data.Core.GameData.LiveServiceEvent;

namespace DecksAndDungeons.Events.PlayerDir
{
    class Event
    {
        public string masterID;
        public int eventID;
        public bool hasClaimedReward;

        public DateTime EndTime;

        /// <summary>
        /// Not written by SaveEvent or read by the reader constructor.
        /// </summary>
        public LeaderboardData leaderboard;


        /// <summary>
        /// Reward tiers; MinRank -1 marks the participation reward, any other value is the lowest
        /// rank that still qualifies.
        /// </summary>
        public List<Reward_Payload> eventRewardPayloads;

        public Event(string _masterID,  DateTime _endTime, int _eventID, List<Reward_Payload> _rewards)
        {
            masterID = _masterID;
            EndTime = _endTime;
            hasClaimedReward = false;
            eventID = _eventID;
            eventRewardPayloads = _rewards;
        }

        /// <summary>
        /// Active only strictly before EndTime; at EndTime itself the event counts as ended.
        /// </summary>
        public bool IsActive()
        {
            bool timeNowIsCopy;
            DateTime timeNow = Game1.timemanager.GetDateTimeNow(out timeNowIsCopy);

            if(EndTime > timeNow)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns "" for a missing list, a rank of -1, or no qualifying tier. A tier qualifies
        /// when MinRank &gt;= rank, and the one with the smallest MinRank wins; the participation
        /// tier is used only when nothing else qualifies. Example with tiers 10, 50 and -1: rank 7
        /// gets 10, rank 30 gets 50, and rank 80 gets the participation payload.
        /// </summary>
        public string GetRewardPayloadForThisRank(int yourRank)
        {
            if(eventRewardPayloads == null)
            {
                return "";
            }

            if(yourRank == -1)
            {
                return "";
            }

            Reward_Payload highestMatch = null;

            for(int i=0; i < eventRewardPayloads.Count; i++)
            {
                if(eventRewardPayloads[i].MinRank == -1)
                {
                    //participant 
                    if(highestMatch == null)
                    {
                        highestMatch = eventRewardPayloads[i];
                    }
                    
                }
                else
                {
                    if(eventRewardPayloads[i].MinRank >= yourRank)
                    {
                        //this is a match
                        if(highestMatch == null || (highestMatch.MinRank >= eventRewardPayloads[i].MinRank || highestMatch.MinRank == -1))
                        {
                            highestMatch = eventRewardPayloads[i];
                        }
                    }
                    
                }
            }

            if(highestMatch == null)
            {
                return "";
            }

            return highestMatch.Payload;
        }

        /// <summary>
        /// Writes the count before the payload/MinRank pairs so the reader knows how many to read;
        /// the payload list must not be null here.
        /// </summary>
        public void SaveEvent(Writer writer)
        {
            writer.WriteString("e", masterID);
            writer.WriteInt("e", eventID);
            writer.WriteBool("e", hasClaimedReward);
            writer.WriteLong("e", EndTime.Ticks);

            writer.WriteInt("e", eventRewardPayloads.Count);
            for(int i = 0; i < eventRewardPayloads.Count; i++)
            {
                writer.WriteString("e", eventRewardPayloads[i].Payload);
                writer.WriteInt("e", eventRewardPayloads[i].MinRank);
            }
        }

        public Event (Reader reader)
        {
            reader.ReadString("e", ref masterID);
            reader.ReadInt("e", ref eventID);
            reader.ReadBool("e", ref hasClaimedReward);
            long tickstemp = 0;
            reader.ReadLong("e", ref tickstemp);
            // The DateTime is rebuilt from raw ticks, so its Kind is Unspecified.
            EndTime = new DateTime(tickstemp);

            int count = -1;
            reader.ReadInt("e", ref count);
            eventRewardPayloads = new List<Reward_Payload>();

            for(int i = 0; i < count; i++)
            {
                // Reading by ref into the fields of a list item compiles only because
                // Reward_Payload is a class.
                eventRewardPayloads.Add(new Reward_Payload());
                reader.ReadString("e", ref eventRewardPayloads[i].Payload);
                reader.ReadInt("e", ref eventRewardPayloads[i].MinRank);
            }

        }

     
    }

    class EventData
    {
        public EventData()
        {
            
        }
    }
}
