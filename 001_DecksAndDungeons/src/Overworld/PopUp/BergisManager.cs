/*
 * Runs a short character dialogue inside a popup. Built with SpecialPopUpType.Count, it shows one
 * character with localized text beside an axe shard. The first tap that completes that paragraph
 * swaps in a second character and text and sets AllowClose. Any other type shows one character
 * speaking the override text, and the update never changes it. The owning popup updates it each
 * frame and reads AllowClose to decide whether to offer its close button.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.IAPStore.IAPSideBar;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Utils;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Java.Lang;
using System;
using System.Linq;
using DecksAndDungeons.CardShop;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.PopUp.RateOurGame;

namespace DecksAndDungeons.Overworld.PopUp
{
    class BergisManager
    {
        CharacterAndTextManager characterandtext;
        Q_Shard shard;
        /// <summary>
        /// Guards the one-time text swap. It is 0 before the swap and 1 after, so later taps in the
        /// Count sequence do nothing.
        /// </summary>
        int Index = 0;
        /// <summary>
        /// Set only by the Count sequence's swap. It stays false for every other popup type.
        /// </summary>
        public bool AllowClose;
        SpecialPopUpType popup;

        public BergisManager(SpecialPopUpType popuptype, string OverrideText)
        {
            popup = popuptype;
            if (popuptype == SpecialPopUpType.Count)
            {
                shard = new Q_Shard(IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Axe,3, false, false);
                characterandtext = new CharacterAndTextManager(CharacterType.BarretNoArm,Localization.GetText(662), 0.5f, -1, false);
            }
            else
            {
                characterandtext = new CharacterAndTextManager(CharacterType.Milla,OverrideText, 0.5f, -1, false);
            }
        }
        public void UpdateBergisManager(float DeltaTime, Player player, bool AllowTextUpdate)
        {
            characterandtext.UpdateCharacterAndTextManager(DeltaTime, AllowTextUpdate);
            // A first release tap with a positive X is treated as this frame's tap.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                // Because of short-circuiting, TryToCompleteParagraphe is never called for types
                // other than Count. The swap happens only when it returns true.
                if (popup == SpecialPopUpType.Count && characterandtext.TryToCompleteParagraphe())
                {
                    if (Index == 0)
                    {
                        Index++;
                        // Replacing the whole manager restarts the dialogue with the new
                        // character. Its location is then adjusted after construction.
                        characterandtext = new CharacterAndTextManager(CharacterType.Barret,Localization.GetText(663), 0.5f, -1, false);
                        characterandtext.Location.X = 3;
                        AllowClose = true;
                    }
                }
            }
        }
        public void DrawBergisManager(Vector2 Offset)
        {
            characterandtext.DrawCharacterAndTextManager(Offset + new Vector2(100, 500), AssetContainer.pointspritebatch05, false);
            // The shard only exists for the Count type, so other popups draw just the character.
            if (shard != null)
            {
                shard.DrawQ_Shard(Offset + new Vector2(800, 300), AssetContainer.pointspritebatch05, 1, false);
            }
        }
    }

}
