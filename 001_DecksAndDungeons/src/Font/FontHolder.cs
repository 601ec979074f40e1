/*
 * Loads the game's three SpringFont sets at startup, then loads the selected language.
 */
using Microsoft.Xna.Framework.Content;
using GalvoVio;
using GalvoVio.Localization;
using TRC_Helper;

namespace DecksAndDungeons.Font
{
    internal class FontHolder
    {
        internal static void InitializeFonts(ContentManager contentManager, Language lang)
        {
            // SpringFontUtil receives the content manager first. Each font set is created and
            // filled after that, and the language load runs last, once all three exist.
            SpringFontUtil.Init(ref contentManager);
            AssetContainer.springFont = new SpringFont();
            LoadFontSet.AddFonts(AssetContainer.springFont, LoadFontSet.FontType.PixelFont);
            // TRC_Main is handed only the pixel font.
            TRC_Main.SetAssetsOnLoad(AssetContainer.springFont);
            AssetContainer.CleanFont = new SpringFont();
            LoadFontSet.AddFonts(AssetContainer.CleanFont, LoadFontSet.FontType.CleanFont);
            AssetContainer.ChevyRayRoundabout = new SpringFont();
            LoadFontSet.AddFonts(AssetContainer.ChevyRayRoundabout, LoadFontSet.FontType.ChevyRayRoundabout);
            LoadFontSet.LoadLanguage(lang, false);
        }
    }
}
