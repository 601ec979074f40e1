/*
 * Records one recently faced opponent by PIXID and how many battles have passed since then.
 * PVPStuff ages and drops these entries, and save and load use the same field order.
 */
using GalvoVio;

namespace DecksAndDungeons.PlayerDir.PVP
{
    class OpponentHistory
    {
        public string PIXID;
        public int GamesSinceSeeing;

        public OpponentHistory(string _PIXID)
        {
            PIXID = _PIXID;
            GamesSinceSeeing = 0;
        }
        public void SaveOpponentHistory(Writer writer)
        {
            writer.WriteString("p", PIXID);
            writer.WriteInt("p", GamesSinceSeeing);
        }
        public OpponentHistory(Reader reader)
        {
            reader.ReadString("p", ref PIXID);
            reader.ReadInt("p", ref GamesSinceSeeing);
        }
    }
}
