/*
 * Runs the threat-level screen. It slides in from the right, lets the player cycle the dungeon's
 * skill setting and slides back out on close. The maximum is read once from the player's stats in
 * the constructor. Each button press steps the current value, stores it as an override and
 * rebuilds the button, and rebuilds the character's speech when the at-maximum state flips. Update
 * returns true once the exit slide has fully finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SpringIAP;
using Spring.Comms;
using BrasaVel;
using GalvoVio;
using DecksAndDungeons.Characters;
using GalvoVio.Buttons;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Cards;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Items;
using DecksAndDungeons.FriendMonster;
using GalvoVio.Localization;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Audio;


namespace DecksAndDungeons.LevelSelect.ThreatSelect
{
    class ThreatSelectScreenManager
    {
        LerpHandler_Float lerper;
        BGImage bgimage;
        CharacterAndTextManager character;
        SimpleTextBox simpletextbox;
        int CurrentSkill;
        int MaxSkill;
        TextButton Increase, Decrease;
        CloseButton close;
        bool IsUsingAuto;
        bool IsAuto;
        /// <summary>
        /// IsSet records whether the character speech exists, and IsAuto whether it shows the
        /// at-maximum message, so the speech is rebuilt only when that state changes.
        /// </summary>
        bool IsSet;
        public ThreatSelectScreenManager(Player player)
        {
            MaxSkill = player.stats.GetTrueSkill(true, GameFlags.SelectedDungeon, out IsUsingAuto, true);
            bgimage = new BGImage();
            close = new CloseButton();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f, false);
            SetText(player);
        }
        void SetText(Player player)
        {
            bool IsAut;
            // Reads the current value with the last argument false, unlike the maximum, which the
            // constructor reads with true.
            CurrentSkill = player.stats.GetTrueSkill(true, GameFlags.SelectedDungeon, out IsAut,false);
            // A value equal to the maximum gets one label and the default colour. Anything below
            // gets another label and the blue style.
            if(CurrentSkill==MaxSkill)
            {
                if(!IsSet || !IsAuto)
                {
                    IsSet = true;
                    IsAuto = true;
                character = new CharacterAndTextManager(CharacterType.Gonky, Localization.GetText(1308), 0.7f, GameFlags.GetTextBubbleSize(true), false);
                }
                Increase = new TextButton(string.Format(Localization.GetText(1310),CurrentSkill),350f);
               
            }
            else
            {
                if (!IsSet || IsAuto)
                {
                    IsSet = true;
                    IsAuto = false;
                    character = new CharacterAndTextManager(CharacterType.Gonky, Localization.GetText(1309), 0.7f, GameFlags.GetTextBubbleSize(true), false);
                }
                Increase = new TextButton(string.Format(Localization.GetText(1311), CurrentSkill), 350f);
                Increase.SetBlue();
            }
            // The button is rebuilt on every call, so its position must be set again here.
            Increase.vLocation = new Vector2(800f, 600f);
        }
        public bool UpdateThreatSelectScreenManager(Player player, float DeltaTime)
        {
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime, true);
            lerper.UpdateLerpHandler(DeltaTime);
            Vector2 Offset = new Vector2(lerper.Value * 1024f, 0f);
            
            // The character receives true only once the slide-in has fully finished, at a lerp of
            // 0.
            character.UpdateCharacterAndTextManager(DeltaTime, lerper.Value == 0f);
            if (Increase.UpdateTextButton(player, Offset, DeltaTime, 0f))
            {
                // Wraps past the maximum back to 1, e.g. with a maximum of 3, presses from 2 give
                // 3, 1, 2.
                CurrentSkill++;
                if (CurrentSkill > MaxSkill)
                {
                    CurrentSkill = 1;
                }
                player.stats.SetTrueSkillOverrode(CurrentSkill, GameFlags.SelectedDungeon);
                SetText(player);
            }
            if (close.UpdateCloseButton(Offset,player))
            {
                lerper.SetLerp(false, 0f, 1f, 3f, true);
            }
            // Both checks are needed because at start the value is 1 while the target is 0, so the
            // screen must not close during its slide-in.
            if (lerper.TargetValue == 1f && lerper.Value == 1f)
            {
                return true;
            }
            return false;
        }
        public void DrawThreatSelectScreenManager()
        {
            Vector2 Offset = new Vector2(lerper.Value * 1024f, 0f);
            bgimage.DrawBGImage(Offset, AssetContainer.pointspritebatch05);
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Offset, AssetContainer.pointspritebatch05, 1f, 1f);
            character.DrawCharacterAndTextManager(Offset+new Vector2(100f,600f), AssetContainer.pointspritebatch05,false);
            close.DrawCloseButton(Offset, 1f, AssetContainer.pointspritebatch05);
            Increase.DrawTextButton(Offset, AssetContainer.pointspritebatch05, 1f);
        }
    }
}
