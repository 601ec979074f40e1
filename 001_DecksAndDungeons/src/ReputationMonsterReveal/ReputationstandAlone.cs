/*
 * Shows which monsters a reputation level unlocks in the selected dungeon, and then leaves to the
 * next screen. RepMonsterManager reads the player's reputation level and scans every character
 * type for enemies tied to that level and dungeon. It wraps each match in a MonsterAndName, which
 * animates the sprite and draws it with its name. After a one-second pause, a tap or press picks
 * the next game state and starts a screen fade.
 */
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GData;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Results.XPDisplay;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Lerp;
using Localization = GalvoVio.Localization;
using System.Collections.Generic;
using static DecksAndDungeons.Characters.CharacterData;
namespace DecksAndDungeons.ReputationMonsterReveal
{
    class MonsterAndName
    {
        /// <summary>
        /// Animates the enemy's sprite; it is given the same scale each draw and is drawn with the
        /// texture chosen in the constructor.
        /// </summary>
        SimpleCharacterRenderer mosnetrenderer;
        /// <summary>
        /// Screen position of the sprite, which the owner sets before each draw; the name text is
        /// drawn relative to it.
        /// </summary>
        public Vector2 Location;
        GameObject TXT;
        string NameOfMonster;
        Texture2D texture;
        public MonsterAndName(Enmy enemy)
        {
            TXT = new GameObject();
            TXT.SetAllColours(ColourData.Gold);
            mosnetrenderer = new SimpleCharacterRenderer(enemy.character);
           NameOfMonster= EnemyData.GetEnemyDisplayName(enemy.character);
            TXT.vLocation.Y = -100 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            texture = GetThisTexture(enemy.character);
        }

        public void UpdateMonsterAndName(float DeltaTime)
        {
            mosnetrenderer.UpdateSimpleCharacterRenderer(DeltaTime);
        }
        public void DrawMonsterAndName()
        {
            mosnetrenderer.scale = 3f;
            // The text offset is recomputed on every draw, replacing the value set in the
            // constructor, so it follows the current screen multiplier.
            TXT.vLocation.Y = -100 * Galvovio.UltraWideSreenUpwardsMultiplier;
            TXT.scale = 3f;
            mosnetrenderer.DrawSimpleCharacterRenderer(AssetContainer.pointspritebatch03,Location, texture);
            TextFunctions.DrawJustifiedText(NameOfMonster, TXT.scale, TXT.vLocation + Location, TXT.GetColour(), TXT.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, false);
            // A second, smaller line of localized text is drawn 25 units (screen-adjusted) below
            // the name.
            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(758), 2f, TXT.vLocation + Location+new Vector2(0,25f*Galvovio.UltraWideSreenUpwardsMultiplier), TXT.GetColour(), TXT.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, false);
        }
    }
    class RepMonsterManager
    {
        FancyBanner fancybanner;
        BGImage bgimage;
        /// <summary>
        /// Seconds since the screen opened; input is ignored until this reaches 1, so a held tap
        /// from the previous screen cannot skip it.
        /// </summary>
        float Delay;
        List<MonsterAndName> Monsters;
        SimpleTextHandler text;
        public RepMonsterManager(Player player)
        {
           bgimage= new BGImage();
           // The banner shows level + 1, so a stored level of 0 is displayed as 1.
           int reputationlvl= player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);
            fancybanner = new FancyBanner(string.Format(Localization.Localization.GetText(759), reputationlvl+1), true); ;
           List<Enmy> enemies= new List<Enmy>();
            for (int c = 0; c < (int)Characters.CharacterType.Count; c++)
            {
                Enmy TestEnemy = EnmyDta.GetEnemy((Characters.CharacterType)c);

                // An enemy is kept only when its RepLock equals the current level exactly and its
                // Tower matches the selected dungeon; types with no enemy entry return null and
                // are skipped.
                if((TestEnemy!=null) && (TestEnemy.RepLock)==reputationlvl && (TestEnemy.Tower==(int)GameFlags.SelectedDungeon))
                {
                    enemies.Add(TestEnemy);
                }
            }

            Monsters= new List<MonsterAndName>();
            for (int a=0; a <enemies.Count; a++)
            {
                Monsters.Add(new MonsterAndName(enemies[a]));
            }
            text = new SimpleTextHandler(Localization.Localization.GetText(760), true, 0.8f, 3f);
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            text.AutoCompleteParagraph();
        }
        public void UpdateRepMonsterManager(float DeltaTime, Player player)

        {
            fancybanner.UpdateFancyBanner(DeltaTime);
            if (Delay < 1)
            {
                Delay += DeltaTime;
                
            }
            else
            if (player.player.touchinput.ReleaseTapArray[0].X > 0f || player.inputmap.PressedThisFrame[1])
            {
               
                // The overworld is set first as the default; the branches below may replace it.
                Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                // A battle-pass level-up sends the player to the store's battle-pass page, except
                // on the premium PC build. The flag is cleared so this happens once, and
                // IAPPrevious records where the store returns to.
                if (player.livestats.LevelledUpBattlePass&&!DebugFlags.IsPremiumPCVersion)
                {
                    player.livestats.LevelledUpBattlePass = false;
                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                    player.livestats.StoreGoToThis = IAPStore.IAPPageType.BattlePass;
                    player.livestats.IAPPrevious = GAMESTATE.OverWorldSetUp;
                    if (player.livestats.GoToResultsTowerOnExit)
                    {
                        player.livestats.IAPPrevious = GAMESTATE.MonsterProgressSetUp;
                    }
                }
                else
                if (player.livestats.GoToResultsTowerOnExit)
                {
                    Game1.SetNextGameState(GAMESTATE.MonsterProgressSetUp);
                }
                Game1.screenfade.BeginFade(true);

            }
            for (int a=0; a< Monsters.Count; a++)
            {
                Monsters[a].UpdateMonsterAndName(DeltaTime);
            }
            

        }
        public void DrawRepMonsterManager()
        {
            bgimage.DrawBGImage();
            fancybanner.DrawFancyBanner(Vector2.Zero);

            for (int a = 0; a < Monsters.Count; a++)
            {
                // Every monster is placed at the same point, (512, 450), before it is drawn.
                Monsters[a].Location = new Vector2(512, 450f);
                Monsters[a].DrawMonsterAndName();
            }
            text.DrawSimpleTextHandler(new Vector2(512, 600f),1f, AssetContainer.pointspritebatch03);
        }
    }
}
