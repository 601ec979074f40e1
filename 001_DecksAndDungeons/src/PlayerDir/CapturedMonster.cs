/*
 * Holds a captured monster's type and skin, with flags for use, fusion and failed-dungeon origin;
 * PlayerMonstersIndex defaults to −1, and only type and skin come from the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Characters;
using GalvoVio.Localization;



using GalvoVio;
using Spring.Data;

namespace DecksAndDungeons.PlayerDir
{
    class CapturedMonster
    {
        public CharacterType charactertype;
        public bool WasFailedDungeon;

        public int Skin;
		public bool HasBeenUsed;
		public bool HasBeenFused = false;

		public int PlayerMonstersIndex = -1;

        public CapturedMonster(CharacterType _charactertype, int _Skin)
        {
            Skin = _Skin;
            charactertype = _charactertype;
        }
    }

}
