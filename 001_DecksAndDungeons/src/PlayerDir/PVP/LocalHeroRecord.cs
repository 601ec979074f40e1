/*
 * Wraps one hero record as an event id plus a CStatus snapshot of that opponent. The first
 * constructor builds it from a HeroRecord, deserializing the party and copying score, rank and
 * PIXID. The load constructor and SaveLocalHeroRecord read and write the event id, then the
 * CStatus, in the same order.
 */
using DecksAndDungeons.DataBinding.GameData;
using GalvoVio;

namespace DecksAndDungeons.PlayerDir.PVP
{
    class LocalHeroRecord
    {
        public CStatus cstate;
        public int EventID;

        public LocalHeroRecord(HeroRecord herorecord)
        {
            EventID = herorecord.EVentID;
            cstate = new CStatus();
            cstate.DeSerializeToCstate(herorecord.MonsterpParty, true);
            cstate.ScoreForThisOpponent = herorecord.Score;
            cstate.RankForThisOpponent = herorecord.Rank;
            cstate.EnemyPIXID = herorecord.Pixid;
        }

        public LocalHeroRecord(Reader reader, int VersionForLoad)
        {
            reader.ReadInt("b", ref EventID);
            cstate = new CStatus(reader,false, VersionForLoad);
        }
        public void SaveLocalHeroRecord(Writer writer)
        {
            writer.WriteInt("b", EventID);
            cstate.SaveCStatus(writer, false);
        }
    }
}
