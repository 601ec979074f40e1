/*
 * Keeps six lists of Cistentry records, creates their defaults, reloads them from a Reader
 * according to the save version, and writes them back through a Writer. Loading reads each list as
 * a count followed by that many entries, in the same order SaveChistory writes them: p, s, pvi,
 * svi, pe, pvie. Data older than version 20 holds only p and s. Data older than version 59 has
 * ScrubP applied to four of the lists after loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio;
using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.PlayerDir.ch
{
    class Chistory
    {
        /// <summary>
        /// p, pvi, pe and pvie are built with a first Cistentry argument of true and are the only
        /// lists SCRUB touches; s and svi are built with false and are never scrubbed.
        /// </summary>
        public List<Cistentry> p;
        public List<Cistentry> s;
        public List<Cistentry> pvi;
        public List<Cistentry> svi;

       public List<Cistentry> pe;
        public List<Cistentry> pvie;

        public Chistory()
        {
            Create();
        }

        void Create()
        {
             p = new List<Cistentry>();
             s = new List<Cistentry>();
             pvi = new List<Cistentry>();
             svi = new List<Cistentry>();
             pe = new List<Cistentry>();
             pvie = new List<Cistentry>();

             // The four lists each get ten entries that differ only in the second and third flags:
             // p (false,false), pvi (true,false), pe (false,true), pvie (true,true). All entries
             // pass DungeonName.Count and -1 as their last two arguments.
             for (int i = 0; i < 10; i++)
             {
                 p.Add(new Cistentry(true, false, false, DungeonName.Count, -1));
                 pvi.Add(new Cistentry(true, true, false, DungeonName.Count, -1));
                 pe.Add(new Cistentry(true, false, true, DungeonName.Count, -1));
                 pvie.Add(new Cistentry(true, true, true, DungeonName.Count, -1));
             }

             for (int i = 0; i < 10; i++)
             {
                 s.Add(new Cistentry(false, false, false, DungeonName.Count, -1));
                 svi.Add(new Cistentry(false, true, false, DungeonName.Count, -1));
             }

             SCRUB();
        }

        public Chistory(Reader reader, int VersionNumberForLoad)
        {
            // Create runs first so that data at version 19 or lower leaves pvi, svi, pe and pvie
            // holding their ten default entries rather than null, while p and s are replaced by
            // the loaded lists.
            Create();
            int Count = 0;

            // ReadInt overwrites Count through ref before each list, and a count of zero gives an
            // empty list.
            reader.ReadInt("c", ref Count);
            p = new List<Cistentry>();
            for(int i = 0; i < Count; i ++)
            {
                p.Add(new Cistentry(reader));
            }

             reader.ReadInt("c", ref Count);
            s = new List<Cistentry>();
            for (int i = 0; i < Count; i++)
            {
                s.Add(new Cistentry(reader));
            }

           
            // From version 20 on, four more lists follow in the order pvi, svi, pe, pvie, matching
            // the save order.
            if (VersionNumberForLoad > 19)
            {
                reader.ReadInt("c", ref Count);
                pvi = new List<Cistentry>();
                for (int i = 0; i < Count; i++)
                {
                    pvi.Add(new Cistentry(reader));
                }

                reader.ReadInt("c", ref Count);
                svi = new List<Cistentry>();
                for (int i = 0; i < Count; i++)
                {
                    svi.Add(new Cistentry(reader));
                }

                reader.ReadInt("c", ref Count);
                pe = new List<Cistentry>();
                for (int i = 0; i < Count; i++)
                {
                    pe.Add(new Cistentry(reader));
                }

                reader.ReadInt("c", ref Count);
                pvie = new List<Cistentry>();
                for (int i = 0; i < Count; i++)
                {
                    pvie.Add(new Cistentry(reader));
                }
            }

            // At version 30, for example, all six lists are read and then four are scrubbed, while
            // at version 59 entries stay exactly as read. At version 19 the default lists, already
            // scrubbed in Create, are scrubbed again together with the loaded p.
            if (VersionNumberForLoad < 59)
            {
                SCRUB();
            }
           
        }

        void SCRUB()
        {
            for(int i = 0; i < pe.Count; i ++)
            {
                pe[i].ScrubP();
            }

             for (int i = 0; i < p.Count; i++)
            {
                p[i].ScrubP();
            }

              for (int i = 0; i < pvi.Count; i++)
            {
                pvi[i].ScrubP();
            }

               for (int i = 0; i < pvie.Count; i++)
            {
                pvie[i].ScrubP();
            }
        }

        /// <summary>
        /// Always writes all six lists, so the saved data follows the layout that the loader reads
        /// for versions above 19. Any change to this order must also be made in the loading
        /// constructor.
        /// </summary>
        public void SaveChistory(Writer writer)
        {
             writer.WriteInt("c", p.Count);
             for (int i = 0; i < p.Count; i++)
             {
                 p[i].SaveCistentry(writer);
             }

             writer.WriteInt("c", s.Count);
             for (int i = 0; i < s.Count; i++)
             {
                 s[i].SaveCistentry(writer);
             }

             writer.WriteInt("c", pvi.Count);
             for (int i = 0; i < pvi.Count; i++)
             {
                 pvi[i].SaveCistentry(writer);
             }

             writer.WriteInt("c", svi.Count);
             for (int i = 0; i < svi.Count; i++)
             {
                 svi[i].SaveCistentry(writer);
             }


                 writer.WriteInt("c", pe.Count);
             for (int i = 0; i < pe.Count; i++)
             {
                 pe[i].SaveCistentry(writer);
             }

                   writer.WriteInt("c", pvie.Count);
             for (int i = 0; i < pvie.Count; i++)
             {
                 pvie[i].SaveCistentry(writer);
             }
        }
    }
}
