/*
 * Builds a gold text panel describing a selected monster or card, and slides it sideways with a
 * float lerp. Both constructors join a description with "~" separators, create the text handler
 * and start the lerp, and LerpOff sets a reverse lerp. UpdateSelectedPanel must run each frame for
 * the slide to move, and the draw places the text at x = Value * 500 + 860. For example, Value 1
 * draws at 1360 and Value 0 at 860.
 */
using System;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using LocalizationPack = GalvoVio.Localization.Localization;

namespace DecksAndDungeons.Collection.Selected
{
    class SelectedPanel
    {
        private LerpHandler_Float lerper;
        private SimpleTextHandler simpletext;
        public SelectedPanel(CharacterType selectedmonster, bool Locked, bool Seen, Player player)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);

            string Description = "";

            // Seen is checked first, so a seen entry shows its name and one fixed text even if
            // also locked; a locked, unseen entry shows "???".
            if(Seen)
            {
                Description = EnemyData.GetEnemyDisplayName(selectedmonster) + "~" + LocalizationPack.GetText(166);
            }
            else if (Locked)
            {
                Description = "???~" + LocalizationPack.GetText(167);
            }
            else
            {
                // The unlocked text shows two stat blocks: base health and damage from the enemy
                // profile, and level-0 HP and damage from lvlsim rounded to one decimal, each
                // using format texts 169 and 170.
                MNSTLVL MonsterStats = lvlsim.GetMonsterStats(selectedmonster, 0);
                EnemyProfile profile = EnemyData.GetEnemyProfile(selectedmonster);
                // Pet status is indexed by the monster's enum value.
                Description = EnemyData.GetEnemyDisplayName(selectedmonster) + "~" + String.Format(LocalizationPack.GetText(168),
                player.petmonsters.PetStatus[(int)selectedmonster])
                + "~~" + LocalizationPack.GetText(594);

                Description = Description + "~" + String.Format(LocalizationPack.GetText(169), profile.Health) + "~" + String.Format(LocalizationPack.GetText(170), profile.GetAttackValues().GetDamage());
                Description = Description + "~" + LocalizationPack.GetText(595);

                Description = Description + "~" + String.Format(LocalizationPack.GetText(169), Math.Round(MonsterStats.HP,1)) + "~" + String.Format(LocalizationPack.GetText(170), Math.Round(MonsterStats.Damage, 1));
            }

            float TextBoxScale = 3;
            if(DebugFlags.IsPremiumPCVersion)
            {
                TextBoxScale = RenderMath.GetPixelSizeBestMatch(2);
            }

            simpletext = new SimpleTextHandler(Description, true, 0.3f, TextBoxScale);
            simpletext.paragraph.linemaker.SetAllColours(ColourData.Gold);
            simpletext.AutoCompleteParagraph();
        }

        /// <summary>
        /// Card version: a locked card shows one fixed text, otherwise its name and description on
        /// separate "~" parts.
        /// </summary>
        public SelectedPanel(CardType cardtype, bool Locked)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3, false);

            string Description = "";

            if (Locked)
            {
                Description = LocalizationPack.GetText(171);   
                
            }
            else
            {
                Description = CardData.GetCardName(cardtype) + "~" + CardData.GetCardDescription(cardtype);
            }

            float TextBoxScale = 3;
            if(DebugFlags.IsPremiumPCVersion)
            {
                TextBoxScale = RenderMath.GetPixelSizeBestMatch(2);
            }

            simpletext = new SimpleTextHandler(Description, true, 0.3f, TextBoxScale);
            simpletext.paragraph.linemaker.SetAllColours(ColourData.Gold);
            simpletext.AutoCompleteParagraph();
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 0, 1, 3, true);
        }

        public void UpdateSelectedPanel(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawSelectedPanel()
        {
            Vector2 Offset = new Vector2(860, 0);

            // A right-side notch moves the panel left by the notch width.
            if(GameFlags.HasNotch && GameFlags.IsNotchRight)
            {
                Offset.X -= GameFlags.NotchWidth;
            }

            simpletext.DrawSimpleTextHandler(new Vector2(lerper.Value * 500, 300) + Offset);

        }
    }
}
