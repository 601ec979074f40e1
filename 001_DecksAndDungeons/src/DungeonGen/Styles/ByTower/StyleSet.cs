using System.Collections.Generic;
using GalvoVio.Localization;

namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    /// <summary>
    /// One look a floor can take: its floor and wall pieces, the door and window collections a
    /// room may pick from, and the name shown for it.
    /// </summary>
    class StyleSet
    {
        public FloorStyleSet floorstyle;
        public WallStyleSet wallstyle;
        public List<DoorCollectionType> doorcollections;
        public List<WindowCollectionType> windowcollections;

        /// <summary>
        /// Filled by GetSetName.
        /// </summary>
        public StringID SetName;
        StringID Name;

        public StyleSet(FloorStyleSet _floorstyle, WallStyleSet _wallstyle, StringID _Name)
        {
            floorstyle = _floorstyle;
            wallstyle = _wallstyle;
            Name = _Name;
            doorcollections = new List<DoorCollectionType>();
            windowcollections = new List<WindowCollectionType>();
        }

        /// <summary>
        /// Sets SetName and returns the name's text; a style named Count has no text.
        /// </summary>
        public string GetSetName()
        {
            SetName = Name;
            return Localization.GetText((int)Name);
        }
    }
}
