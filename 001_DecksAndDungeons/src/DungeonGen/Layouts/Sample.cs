using GalvoVio;

namespace DecksAndDungeons.DungeonGen.Layouts
{
    /// <summary>
    /// Sample screen layout: centrepointX is the middle of the reference screen's width, which the
    /// demo screens place their heading, text and link buttons around.
    /// </summary>
    static class Sample
    {
        public static float centrepointX = Galvovio.ReferenceScreenRes.X * 0.5f;
    }
}
