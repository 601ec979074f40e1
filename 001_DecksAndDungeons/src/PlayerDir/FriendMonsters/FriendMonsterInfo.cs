/*
 * Keeps the player's friend monster state: a daily check-in record, the last uploaded monster
 * payload string and a list of friend monster entries. SetFriendMonsters replaces the list by
 * decoding each received container's payload with FriendMonsterSerializer. SaveFriendMonsterInfo
 * and the Reader constructor handle the same fields in the same order, so a saved block reads back
 * field for field. Each entry writes and reads its own fields through FriendMonsterSet.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.FriendMonster;
using GalvoVio;
using GalvoVio.Time;
using System;
using System.Collections.Generic;
using System.Linq;

using TRC_Helper;

namespace DecksAndDungeons.PlayerDir.FriendMonsters
{
    class FriendMonsterInfo
    {
       public DailyCheckIn dailychekin;
       public List<FriendMonsterSet> friendmonsters = new List<FriendMonsterSet>();
       public string LastMonsterUploadPayLoad = "";

        public FriendMonsterInfo()
        {
            dailychekin = new DailyCheckIn(true);


        }

        public void SetFriendMonsters(List<FriendMonsterCont> _friendmonsters, Player player) {

            // A fresh list is built, so entries from an earlier call are dropped even if no
            // payload below decodes.
            friendmonsters = new List<FriendMonsterSet>();

            for (int i = 0; i < _friendmonsters.Count;i++) {

                FriendMonsterSet fmonster = new FriendMonsterSet();

                bool corrupt = false;
                int level, skin;
                CharacterType monster;

                FriendMonsterSerializer.DeserializeMonster(_friendmonsters[i].PayLoad,out monster, out level, out skin, out corrupt);

                // A corrupt payload raises an alert and that entry is skipped, so the list can end
                // up shorter than the input. An empty input leaves it empty.
                if (corrupt)
                {
                    TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.TextBlock_BodyHeading, "", "");
                }
                else {

                    fmonster.SKin = skin;
                    fmonster.thismonster = monster;
                    fmonster.Level = level;
                    fmonster.PIXID = _friendmonsters[i].PIXID;
                    friendmonsters.Add(fmonster);
                
                }

            }


        }



        public void SaveFriendMonsterInfo(GalvoVio.Writer writer)
        {
            dailychekin.SaveDailyCheckIn(writer);
            // The order here must match the Reader constructor: check-in, payload string, entry
            // count, then each entry.
            writer.WriteString("m", LastMonsterUploadPayLoad);

            writer.WriteInt("m", friendmonsters.Count);

            for (int i = 0; i < friendmonsters.Count; i++)
            {

                friendmonsters[i].SaveFriendMonsterSet(writer);

            }

        }



        public FriendMonsterInfo(Reader reader)
        {
            dailychekin = new DailyCheckIn(reader, true);

            reader.ReadString("m",ref LastMonsterUploadPayLoad);

            int friendmonsterscount = 0;
            // The count read here decides how many entries follow. A count of zero or less leaves
            // the list empty.
            reader.ReadInt("m", ref friendmonsterscount);


            friendmonsters = new List<FriendMonsterSet>();

            for (int i = 0; i < friendmonsterscount; i++)
            {
                friendmonsters.Add(new FriendMonsterSet(reader));
            }

        }


    }
}
