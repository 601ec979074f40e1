/*
 * Holds one shop offer: reward type, card type, cost and a purchased flag.
 */
using DecksAndDungeons.Cards;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.PlayerDir.AS
{
    internal class AEntry
    {
        public IAPStore.IAPSUmmary.BattlePassDisplay.RewardType rtype;
        public CardType cardtype;
        public NumberObfiscatorV1 cost;
        public bool HasBeenPurchased;
        public AEntry() { }

        /// <summary>
        /// Writes rtype, cardtype, HasBeenPurchased, then cost, the same order the reader
        /// constructor reads, so both must change together; cost must be set first, since the
        /// parameterless constructor leaves it null.
        /// </summary>
        public void SaveAEntry(Writer writer)
        {
            writer.WriteInt("q", (int)rtype);
            writer.WriteInt("q", (int)cardtype);
            writer.WriteBool("q",HasBeenPurchased);
            cost.SaveObfiscator(writer);
        }

        public AEntry(Reader reader)
        {
            int t = 0;
            reader.ReadInt("q", ref t); rtype = (IAPStore.IAPSUmmary.BattlePassDisplay.RewardType)t;
            reader.ReadInt("q", ref t); cardtype = (CardType)t;
            reader.ReadBool("q", ref HasBeenPurchased);
            cost = new NumberObfiscatorV1(reader);
        }



    }
}
