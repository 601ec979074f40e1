/*
 * Snapshots one finished PVP event: its id, a copy of the win counter, and leaderboard score and
 * rank. Score and Rank are not saved; both start at -1 on creation and on load, and only
 * SetPreviousEventResults fills them. PVPStuff drops entries with cl set when saving.
 */
using GalvoVio;

namespace DecksAndDungeons.PlayerDir.PVP
{
    class PreviousPVPEvent
    {
        public bool cl;
        public int EventID;
        public int Score;
        public int Rank;
        public GalvoVio.Objects.NumberObfiscatorV1 localwins;

        public PreviousPVPEvent(int _EventID, GalvoVio.Objects.NumberObfiscatorV1 _localwins)
        {
            EventID = _EventID;
            // Copies the current value into a new counter, so later changes to the counter passed
            // in do not reach this snapshot.
            localwins = new GalvoVio.Objects.NumberObfiscatorV1(_localwins.SmartGetValue(false, 0));
            cl = false;
            Score = -1;
            Rank = -1;
        }
        public PreviousPVPEvent(Reader reader)
        {
            Score = -1;
            Rank = -1;
            reader.ReadInt("v", ref EventID);
            localwins = new GalvoVio.Objects.NumberObfiscatorV1(reader);
            reader.ReadBool("v", ref cl);
        }
        public void SavePreviousPVPEvent(Writer writer)
        {
            writer.WriteInt("v", EventID);
            localwins.SaveObfiscator(writer);
            writer.WriteBool("v", cl);
        }
    }
}
