/*
 * Holds the shared static sprite batches, textures and fonts that the game draws with, and fills
 * them in two stages. LoadAssets runs before the game starts and loads only the splash sound and
 * SpriteSheet. LoadAssetsDuringSplash loads the remaining sheets, sound effects and music, then
 * sets up localization, fonts, the TRC helper and the UI for the player's language. When the game
 * has just been restored from a cloud save, the second stage skips its asset loading but still
 * runs the language and font setup. The texture and font fields start out null until these loaders
 * assign them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Audio;
using DecksAndDungeons.Font;
using GalvoVio;
using GalvoVio.Localization;
using SpringIAP;
using DecksAndDungeons.Dungeditor.DrawShape.SaveLoad;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Dungeditor.DrawShape.TileSelection;
using DecksAndDungeons.Dungeditor.SpecialTileInfo;

namespace DecksAndDungeons
{
    class AssetContainer
    {
        internal static SpriteBatch spriteBatch;
        internal static SpriteBatch pointspritebatch;
        internal static SpriteBatch pointspritebatchGameplayLayer02;
        internal static SpriteBatch pointBlendBatch02;
        internal static SpriteBatch pointspritebatch03;
        internal static SpriteBatch pointBlendBatch04;
        internal static SpriteBatch pointspritebatch05;

        #region Sprites
        internal static Texture2D TRC_Sprites;
        internal static Texture2D SocialUI;
        internal static Texture2D ControllerSheet;
        internal static Texture2D SpriteSheet;
        internal static Texture2D Fog;
        internal static Texture2D MapSheet;
        internal static Texture2D CardSheet;
        internal static Texture2D DungeonSheet;
        internal static Texture2D Interiors;
        internal static Texture2D DungeonBG2;
        internal static Texture2D Overworld; 
        internal static Texture2D Tower;
        internal static Texture2D IPhoneFrame;
        internal static Texture2D LensEffects;

        #endregion

        #region Fonts
        internal static SpringFont springFont;
        internal static SpringFont CleanFont;
        internal static SpringFont ChevyRayRoundabout;

        internal static bool[] LoadedFonts;
        internal static bool IsLoadingLanguageFont;
        #endregion

        /// <summary>
        /// To be loaded before the game is started, critical for flow of the game such as Splash screens
        /// </summary>
        internal static void LoadAssets(ContentManager contentmanager)
        {
            // Everything other than the splash sound and SpriteSheet waits for
            // LoadAssetsDuringSplash.
            SoundEffectsManager.LoadSplashSound();
            SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet");
        }

        /// <summary>
        /// Reads the player's stats for the language, so the player must already be built before
        /// this is called.
        /// </summary>
        internal static void LoadAssetsDuringSplash(ContentManager contentmanager, Player player, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
            // After a cloud reload, this whole block is skipped and the textures already in the
            // static fields are kept; only the language block below runs again.
            if (!CloudSaveUtil.JustLoadedFromCloud)
            {
                GameVariables.InitAndFetchAds(player);

                // The content file list is gathered only on premium PC builds, and only once: a
                // non-null Loader.FileNames means it already exists.
                if (DebugFlags.IsPremiumPCVersion && Loader.FileNames == null)
                {
                    Loader.GetAllFiles(contentmanager);
                }

                SoundEffectsManager.LoadSFX();

                GameVariables.SetUpIAPManager(SpringIAPManager.Instance);
                CardSheet = contentmanager.Load<Texture2D>("CardSheet");
                DungeonSheet = contentmanager.Load<Texture2D>("DungeonSheet");
                DungeonBG2 = contentmanager.Load<Texture2D>("DungeonBG2");
                MusicManager.LoadMusic();

                Fog = contentmanager.Load<Texture2D>("Fog");
                Interiors = contentmanager.Load<Texture2D>("Interiors");
                TRC_Sprites = contentmanager.Load<Texture2D>("TRC_Sprites");

                // Tower, Overworld, the LensFlares sheet (stored in LensEffects) and a controller
                // sheet load only on premium PC builds; on other builds these fields are not set
                // here.
                if (DebugFlags.IsPremiumPCVersion)
                {
                    Tower = contentmanager.Load<Texture2D>("Tower");
                    Overworld = contentmanager.Load<Texture2D>("Overworld");
                    LensEffects = contentmanager.Load<Texture2D>("LensFlares");

                    // The controller sheet is chosen by platform. Switch is checked first, then
                    // PS4, and every other platform gets the Xbox One sheet.
                    if (Flags.PlatformIsSwitch)
                    {
                        ControllerSheet = contentmanager.Load<Texture2D>("ControllerSheet_Switch");
                    }
                    else if (Flags.PlatformIsPS4)
                    {
                        ControllerSheet = contentmanager.Load<Texture2D>("ControllerSheet_Playstation");

                    }
                    else
                    {
                        ControllerSheet = contentmanager.Load<Texture2D>("ControllerSheetXBOne");
                    }
                }
            }

            Localization.SetupLocalization(1450, 12, SystemLanguage.LanguageToString, "Localization");
            // The player's saved language is kept only when LoadFontSet reports it localized.
            // Otherwise fonts load for English and the player is switched to English, so every
            // later GetLanguage call sees the fallback.
            if (LoadFontSet.CheckIfLanguageLocalized(player.stats.GetLanguage()))
            {
                FontHolder.InitializeFonts(contentmanager, player.stats.GetLanguage());
                player.stats.SetLanguage(player.stats.GetLanguage(), player);
            }
            else
            {
                FontHolder.InitializeFonts(contentmanager, Language.English);
                player.stats.SetLanguage(Language.English, player);
            }

            // The TRC helper and Spring UI are set up after the language is settled, so both
            // receive the final language, which is English when the fallback was taken.
            TRC_Helper.TRC_Main.InitializeTRC_Helper(Game1.WhitePixelRect, player.stats.GetLanguage(), false);

            GameVariables.SetUpSpringUI(contentmanager, player.stats.GetLanguage());

        }
    }
}
