/*
 * Keeps a local list of hero records received from the server, with LastPull holding the highest
 * event ID accepted so far. SetRecords merges new data, and the Reader/Writer pair persists both
 * the list and LastPull.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.GData;
using GalvoVio;


namespace DecksAndDungeons.PlayerDir.PVP
{
    class HeroRecords
    {
        public int LastPull = -1;
        public List<LocalHeroRecord> herorecords;

        public HeroRecords()
        {
            herorecords = new List<LocalHeroRecord>();
        }

        /// <summary>
        /// Accepts only records whose EVentID is above LastPull and raises LastPull as it goes, so
        /// input must be in ascending ID order to be taken whole. With LastPull 5 and IDs 7, 6, 9,
        /// records 7 and 9 are added and 6 is skipped. An ID already in the list is not added
        /// again.
        /// </summary>
        public void SetRecords(List<HeroRecord> _herorecords)
        {

            for (int i = 0; i < _herorecords.Count; i++)
            {

                if (_herorecords[i].EVentID > LastPull)
                {
                    LastPull = _herorecords[i].EVentID;
                    LocalHeroRecord lhr = new LocalHeroRecord(_herorecords[i]);
                    bool AlreadyHasID = false;
                    

                    for (int k = 0; k < herorecords.Count; k++)

                    {
                        if (herorecords[k].EventID == lhr.EventID)
                        {
                            AlreadyHasID = true;
                        }
                    }



                    if (!AlreadyHasID)
                    {


                        herorecords.Add(lhr);
                    }
                }


            }
        }

        public void SaveHeroRecords(Writer writer)
        {
            writer.WriteInt("h", herorecords.Count);
            for (int i = 0; i < herorecords.Count; i++)
            {
                herorecords[i].SaveLocalHeroRecord(writer);
            }
            writer.WriteInt("h", LastPull);
        }

        public HeroRecords(Reader reader, int VersionForLoad)
        {
            int numentires = 0;
            reader.ReadInt("h", ref numentires);
            herorecords = new List<LocalHeroRecord>();
            for (int i = 0; i < numentires; i++)
            {
                herorecords.Add(new LocalHeroRecord(reader, VersionForLoad));
            }
            // Saves up to version 43 lack LastPull, which then stays -1, so the next SetRecords
            // accepts any record with a non-negative ID.
            if (VersionForLoad > 43)
            {
                reader.ReadInt("h", ref LastPull);
            }
        }
    }
}
