using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio.Localization;
using DecksAndDungeons.Font;

namespace DecksAndDungeons.Settings.LanguageSelect
{
    /// <summary>
    /// Settings language screen: the shared language list over every language the game has a font
    /// set for. The choice is applied to the player when the screen closes.
    /// </summary>
    class LanSelectManager
    {
        Spring.UI.LanguageSelect.LanguageSelectManager languageselect;
        bool BackTapped;

        public LanSelectManager(Player player)
        {
            List<Language> languages = new List<Language>();
            foreach (Language language in Enum.GetValues(typeof(Language)))
            {
                if (LoadFontSet.CheckIfLanguageLocalized(language))
                {
                    languages.Add(language);
                }
            }
            this.languageselect = new Spring.UI.LanguageSelect.LanguageSelectManager(player.stats.GetLanguage(), languages);
        }

        /// <summary>
        /// True when the screen closes; changedlanguage is then true if a new language was picked.
        /// </summary>
        public bool UpdateLanguageSelectManager(Player player, float DeltaTime, out bool changedlanguage)
        {
            changedlanguage = false;
            this.BackTapped |= player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Back];

            bool ReloadedLoc;
            if (this.languageselect.UpdateLanguageSelection(player.player, DeltaTime, AssetContainer.springFont, Vector2.Zero, out ReloadedLoc, ref this.BackTapped,
                player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.MenuDown], player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.MenuUp],
                player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm], GameFlags.IsUsingController))
            {
                if (this.languageselect.LanguageSwitched && this.languageselect.CurrentLanguage != player.stats.GetLanguage())
                {
                    player.stats.SetLanguage(this.languageselect.CurrentLanguage, player);
                    changedlanguage = true;
                }
                return true;
            }
            return false;
        }

        public void DrawLanguageSelectManager()
        {
            this.languageselect.DrawLanguageSelection(Vector2.Zero, AssetContainer.pointspritebatch, AssetContainer.springFont);
        }
    }
}
