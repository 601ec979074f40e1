/*
 * Keeps a running count of challenges started, plus win and loss counters per challenge type in
 * eight-slot arrays indexed by the type's value. These are saved and loaded in one fixed order:
 * total, array length, then a loss and victory pair per index.
 */
namespace DecksAndDungeons.PlayerDir.Challenges
{
    class ChallengeStats
    {
        public long TotalChallengesStarted;
        /// <summary>
        /// index is challenge type
        /// </summary>
        private int[] Victories;
        private int[] Losses;
        public ChallengeStats()
        {
            create();
        }
        private void create()
        {
            Victories = new int[8];
            Losses = new int[8];
        }
        public void SaveChallengeStats(GalvoVio.Writer writer)
        {
            writer.WriteLong("c", TotalChallengesStarted);

            // The length is written first so the reader knows how many loss and victory pairs
            // follow. Each pair is written loss first, then victory.
            writer.WriteInt("c", Losses.Length);
            for (int i = 0; i < Losses.Length; i++)
            {
                writer.WriteInt("c", Losses[i]);
                writer.WriteInt("c", Victories[i]);
            }
          

        }

        /// <summary>
        /// Reads in exactly the order SaveChallengeStats writes. create runs first, so the arrays
        /// exist before ref reads fill them.
        /// </summary>
        public ChallengeStats(GalvoVio.Reader reader)
        {
            create();
            reader.ReadLong("c", ref TotalChallengesStarted);

            int goats = 0; reader.ReadInt("c", ref goats);
            for (int i = 0; i < goats; i++)
            {
                reader.ReadInt("c", ref Losses[i]);
                reader.ReadInt("c", ref Victories[i]);
            }
            
        }

    }
}
