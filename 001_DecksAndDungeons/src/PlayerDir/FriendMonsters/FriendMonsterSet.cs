/*
 * Holds one friend monster's level, character type, skin and PIXID, and writes or reads them as a
 * fixed sequence of fields.
 */
using DecksAndDungeons.Characters;
using GalvoVio;

namespace DecksAndDungeons.PlayerDir.FriendMonsters
{
    class FriendMonsterSet
    {


        public int Level = 0;
        public CharacterType thismonster;
        public int SKin;
        public string PIXID;

        public FriendMonsterSet()
        {


        }

        public FriendMonsterSet(Reader reader)
        {

            reader.ReadInt("m", ref Level);
            int m = 0;
            reader.ReadInt("m", ref m);
            // The type is stored as its int value and cast straight back, so whatever int was
            // saved becomes the CharacterType.
            thismonster = (CharacterType)m;
            reader.ReadInt("m", ref SKin);
            reader.ReadString("m", ref PIXID);





        }


        /// <summary>
        /// Keep the order Level, type, SKin, PIXID so it matches the Reader constructor.
        /// </summary>
        public void SaveFriendMonsterSet(Writer writer) {

            writer.WriteInt("m", Level);
            writer.WriteInt("m", (int)thismonster);
            writer.WriteInt("m", SKin);
            writer.WriteString("m", PIXID);
        
        }




    }
}
