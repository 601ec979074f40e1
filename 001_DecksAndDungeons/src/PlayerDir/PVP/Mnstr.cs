/*
 * Describes one monster placement: character type, level, room index, skin and a UID, with copy,
 * load and save paths. The load constructor reads fields in the same order SaveMnstr writes them.
 * UID is stored only for the local player, and the skin only in saves newer than version 21.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.DataBinding;
using DecksAndDungeons.DataBinding.Data;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.PlayerDir.PVP
{
    class Mnstr
    {
        public CharacterType character;
        public int Level;
        public string OrbStuff;
        public int RoomIndex;
        public int UID;
        public int SKIN;


        public Mnstr(CharacterType _character, int _Level,  int _RoomIndex, int _UID, int _SKIN)
        {
            SKIN = _SKIN;
            RoomIndex = _RoomIndex;
            this.character = _character;
            Level = _Level; 
            UID = _UID;
        }
        /// <summary>
        /// Copies every field except OrbStuff, which stays null in the copy.
        /// </summary>
        public Mnstr(Mnstr DeepCopyMe)
        {
            SKIN = DeepCopyMe.SKIN;
            RoomIndex = DeepCopyMe.RoomIndex;
            this.character = DeepCopyMe.character;
            Level = DeepCopyMe.Level;
            UID = DeepCopyMe.UID;
        }
        public Mnstr() { }
        public Mnstr(Reader reader,  bool IsLocalPlayer, int VersionForLoad)
        {
            int TempInt = 0;
            reader.ReadInt("c", ref TempInt);
            character = (CharacterType)TempInt;
            reader.ReadInt("c", ref Level);
            reader.ReadInt("c", ref RoomIndex);
            if (IsLocalPlayer)
            {
                reader.ReadInt("c", ref UID);
            }
            // Older saves have no skin entry, so SKIN stays 0 for them; SaveMnstr always writes
            // it, so data saved again carries it.
            if (VersionForLoad > 21)
            {
                reader.ReadInt("c", ref SKIN);
            }
        }
        public void SaveMnstr(Writer writer, bool IsLocalPlayer)
        {
            writer.WriteInt("c", (int)character);
            writer.WriteInt("c", Level);
            writer.WriteInt("c", RoomIndex);
            if (IsLocalPlayer)
            {
                writer.WriteInt("c", UID);
            }
            writer.WriteInt("c", SKIN);
        }
    }
}
