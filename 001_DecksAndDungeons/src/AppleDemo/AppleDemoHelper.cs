/*
 * Static helpers for a demonstration build. They grant the no-adverts purchase, turn off online,
 * social and save/load features through DebugFlags, and restart the game from a fresh player at
 * the splash screen. They also supply the demo notice text. The splash text is localized per
 * language with the app name inserted; the feature-blocked text is not.
 */
using System;
using GalvoVio.Localization;

namespace DecksAndDungeons.AppleDemo
{
    public class AppleDemoHelper
    {
        internal static void AppleDemoFreeStuff(Player player)
        {
            // Passes the NoAds purchase type to the player's livestats so the demo runs without
            // adverts.
            player.livestats.Gavo(DecksAndDungeons.Utils.IAPTYPE.NoAds ,player);
        }

        internal static void SetAppleDemoFlags ()
        {
            // Disables server access, clans, friends, friend-monster features and both saving and
            // loading for the demo session.
            DebugFlags.UsePixBox = false;
            DebugFlags.SkipServer = true;
            DebugFlags.HasClans = false;
            DebugFlags.HasFriendsList = false;
            DebugFlags.BlockFriendMonsterFeatures = true;
            DebugFlags.BlockFriendMonsterFeatures = true;
            DebugFlags.SaveGame = false;
            DebugFlags.LoadGame = false;

           
        }

        /// <summary>
        /// Only slot 0 of the array is replaced; other entries are left as they are. Every tutorial
        /// and feature restriction below is cleared so nothing from the previous run carries into
        /// the fresh start.
        /// </summary>
        internal static void ResetFromFresh(Player[] players)
        {
            players[0] = new Player(0);
            players[0].livestats.ResetGamePlayFlags();

            Tutorials.Special.CatchAMonster.isBattleRoom = false;
            FeatureFlags.CanOnlyAttackThis = null;
            FeatureFlags.BlockEnemyMovementAndAttacks = false;
            FeatureFlags.BlockOverWorldFloorTaps = false;
            FeatureFlags.BlockTopBar = false;
            FeatureFlags.BlockShortcut_Weapons = false;
            FeatureFlags.BlockShortcut_Settings = false;
            FeatureFlags.BlockShortcut_Store = false;
            FeatureFlags.BlockShortcut_Breeding = false;
            FeatureFlags.BlockExitFromMap = false;
            FeatureFlags.BlockShortcut_LevelSelect = false;
            FeatureFlags.ForceThisCard = -1;
            FeatureFlags.DrawPointerAtCard = false;
            FeatureFlags.BlockOverWorldScroll = false;
            FeatureFlags.BlockIAPCardDecks = false;
            TutorialManager.petmonsterintro = null;
            TutorialManager.firstlevel = null;
            TutorialManager.LearnWeapons_NEW = null;
            TutorialManager.CatchAMonsterNew = null;
            TutorialManager.GotoSecondBattle = null;
            TutorialManager.keepAndUseMonster = null;
            TutorialManager.dofirstcarddraw = null;
            TutorialManager.teachpills = null;


            
            // The next state is set first and then forced. The cloud-load flag is raised in
            // between, so the restart follows the path used after a cloud load.
            Game1.SetNextGameState(GAMESTATE.SplashScreenSetUp);
            Utils.CloudSaveUtil.JustLoadedFromCloud = true;
            Game1.ForceSwitchToNextGameState = true;


        }

        /// <summary>
        /// Inserts AppName at {0}. English and every language without its own case fall through to
        /// the default English sentence.
        /// </summary>
        internal static  string GetAppleDemoSplashText(Language language, string AppName)
        {
            switch (language)
            {
                case Language.Chinese_Simplified:
                    return String.Format("此版本的 {0} 专为演示用途而制作。", AppName);

                case Language.Chinese_Traditional:
                    return String.Format("此版本的「{0}」是專為展示用途所設計。", AppName);

            

                case Language.French:
                    return String.Format("Cette version de {0} a été spécialement développée à des fins de démonstration.", AppName);

                case Language.German:
                    return String.Format("Diese Version von {0} wurde speziell für Demozwecke entwickelt.", AppName);

                case Language.Italian:
                    return String.Format("Questa versione di {0} è stata specificamente creata a scopo dimostrativo.", AppName);



                case Language.Japanese:
                    return String.Format("このバージョンの {0} は、デモ用として特別に開発されたものです。", AppName);

                case Language.Korean:
                    return String.Format("이 {0} 버전은 특별히 데모용으로 제작되었습니다.", AppName);

                case Language.Portuguese:
                    return String.Format("Esta versão de {0} foi criada especificamente para demonstração.", AppName);


                case Language.Spanish:
                    return String.Format("Esta versión de {0} se ha creado específicamente con fines de demostración.", AppName);

                case Language.English:
                default:
                    return String.Format("This version of {0} has been created specifically for demonstration purposes.", AppName);
            }


           
        }

        /// <summary>
        /// The language argument is ignored and the English text is always returned.
        /// </summary>
        internal static string GetFeatureBlockedLocalizedText(Language language)
        {
            return "Feature not enabled for this demo.";
        }
    }
}
