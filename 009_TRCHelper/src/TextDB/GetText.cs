/*
 * Builds each language's string table on first use and returns a localized string by StringID.
 * getText reads TRC_Main.language and fills that language's static array through its Set method if
 * it is still null. It then indexes the array with the numeric StringID value. Every table is an
 * 11-slot array in the same slot order, so one StringID picks the same message in each language.
 * The French and Spanish tables choose between two wordings from GameFlags.UseUSRegionTranslation
 * at the moment they are built.
 */
using System;
using GalvoVio.Localization;

namespace TRC_Helper.TextDB
{
    class GetText
    {
        /// <summary>
        /// One cached table per language. Each stays null until the first request in that language,
        /// and once filled it is never rebuilt.
        /// </summary>
        static string[] English, French, Japanese, Spanish, Russian,German,Italian,Chinese_Simplified,Chinese_Traditional, Portuguese, Korean, Vietnamese;

        /// <summary>
        /// Throws IndexOutOfRangeException when the StringID's integer value is outside 0 to 10,
        /// because every table holds exactly 11 entries. Languages with no table get a placeholder
        /// string instead of an exception.
        /// </summary>
        internal static string getText(StringID stringID)
        {
            // At most one table is built per call: the first clause whose language matches and
            // whose table is still null wins. The final English clause runs whenever no earlier
            // clause matched. That includes the case where the current language's table already
            // exists, so the English table may be built while another language is selected.
            if (TRC_Main.language == Language.Japanese&&Japanese == null)
            {
                SetJapanese();
            }
            else
        if (TRC_Main.language == Language.Spanish && Spanish == null)
            {
                SetSpanish();
            }
            else
            if (TRC_Main.language == Language.French && French == null)
            {
                SetFrench();
            }
            else
            if (TRC_Main.language == Language.Russian && Russian == null)
            {
                SetRussian();
            }else
            if (TRC_Main.language == Language.German && German == null)
            {
                SetGerman();
            }else
            if (TRC_Main.language == Language.Italian && Italian == null)
            {
                SetItalian();
            }else
            if (TRC_Main.language == Language.Chinese_Simplified && Chinese_Simplified == null)
            {
                SetChinese_Simplified();
            }else
            if (TRC_Main.language == Language.Chinese_Traditional && Chinese_Traditional == null)
            {
                SetChinese_Traditional();
            }else
            if (TRC_Main.language == Language.Portuguese && Portuguese == null)
            {
                SetPortuguese();
            }else
            if (TRC_Main.language == Language.Vietnamese && Vietnamese == null)
            {
                SetVietnamese();
            }else
            if (TRC_Main.language == Language.Korean && Korean == null)
            {
                SetKorean();
            }
            else
        if (English == null)
            {
                SetEnglish();
            }

            // The StringID is cast to int and used as the array index. For example, a StringID
            // whose value is 2 returns the third slot, "Quit Game" in English.
            switch (TRC_Main.language)
            {
                case Language.English:
                    return English[(int)stringID];
                case Language.Japanese:
                    return Japanese[(int)stringID];
                case Language.Russian:
                    return Russian[(int)stringID];
                case Language.French:
                    return French[(int)stringID];
                case Language.Spanish:
                    return Spanish[(int)stringID];
                    case Language.German:
                    return German[(int)stringID];
                case Language.Italian:
                    return Italian[(int)stringID];
                    case Language.Chinese_Simplified:
                    return Chinese_Simplified[(int)stringID];
                    case Language.Chinese_Traditional:
                    return Chinese_Traditional[(int)stringID];
                    case Language.Portuguese:
                    return Portuguese[(int)stringID];
                    case Language.Korean:
                    return Korean[(int)stringID];
                    case Language.Vietnamese:
                    return Vietnamese[(int)stringID];
                // Reached by any language without a case above. For example, ID value 4 gives
                // "String 4 NOT FOUND".
                default:
                    return "String " + ((int)stringID).ToString() + " NOT FOUND";
            }
        }

        /// <summary>
        /// Fills the English table, whose slot layout every other table repeats. Slots 0 and 1 are
        /// the disconnected-controller heading and body, 2 to 4 are "Quit Game" and yes/no, 5 is
        /// the account problem text, 6 to 8 are button captions, and 9 and 10 are the save-version
        /// body and heading.
        /// </summary>
        static void SetEnglish()
        {
            // The size 11 must equal the highest StringID value plus one in every table. A new
            // StringID needs a slot added in each Set method, or that language throws when the ID
            // is looked up.
            English = new string[11];

            English[0] = "Controller Disconnected";
            // {0} is a placeholder for the caller to fill with the controller's identifier; the
            // text is not formatted here.
            English[1] = "Controller {0} has been disconnected, reconnect controller to continue, or select quit game on any connected controller";
            English[2] = "Quit Game";
            English[3] = "Yes";
            English[4] = "No";
            English[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            English[6] = "OK";
            English[7] = "Update Now";
            English[8] = "Cancel";
            English[9] = "This save is from a later version of the game, please check for updates, or wait for a new update for the game.";
            English[10] = "Save Version Issue";
        }

        /// <summary>
        /// Same 11-slot layout as English, built only when Japanese is the current language and the
        /// table is still null.
        /// </summary>
        static void SetJapanese()
        {
            Japanese = new string[11];

            Japanese[0] = "コントローラーが接続されていません";
            Japanese[1] = "コントローラー {0} が接続されていません。~接続しなおすか、一度ゲームを終了してください。";
            Japanese[2] = "ゲームを終了";
            Japanese[3] = "はい";
            Japanese[4] = "いいえ";
            Japanese[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            Japanese[6] = "OK";
            Japanese[7] = "Update Now";
            Japanese[8] = "Cancel";
            Japanese[9] = "この保存はゲームの新しいバージョンからのものです。更新を確認するか、ゲームの新しい更新を待ってください。";
            Japanese[10] = "バージョンの問題を保存";

        }
        /// <summary>
        /// Same slot layout as English; slot 1 keeps the {0} placeholder.
        /// </summary>
        static void SetRussian()
        {
            Russian = new string[11];

            Russian[0] = "Контроллер отключен";
            Russian[1] = "Контроллер {0} был отключен. Присоедените контроллер для продолжения, или выберите игру на любом другом подключенном контроллере";
            Russian[2] = "Выйти из Игры";
            Russian[3] = "Да";
            Russian[4] = "Нет";
            Russian[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            Russian[6] = "OK";
            Russian[7] = "Update Now";
            Russian[8] = "Cancel";
            Russian[9] = "Это сохранение из более поздней версии игры, пожалуйста, проверьте обновления, или дождитесь обновление.";
            Russian[10] = "Проблема с Версией Сохранений";
        }

        /// <summary>
        /// With UseUSRegionTranslation set, the regional wording is stored and the method returns
        /// early. Without the flag the default wording below is used. The flag is read only on this
        /// first build, so changing it later does not affect an existing French table.
        /// </summary>
        static void SetFrench()
        {
            French = new string[11];
            // The return at the end of this block keeps the default assignments below from
            // overwriting the regional wording.
            if (GameFlags.UseUSRegionTranslation)
            {
                French[0] = "Manette de jeu Déconnectée";
                French[1] = "La manette de jeu {0} a été déconnectée, reconnectez la manette de jeu pour continuer, ou sélectionnez quitter le jeu sur n'importe quelle manette de jeu connectée.";
                French[2] = "Quitter le Jeu";
                French[3] = "Oui";
                French[4] = "Non";
                French[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                French[6] = "OK";
                French[7] = "Update Now";
                French[8] = "Cancel";
                French[9] = "Cette sauvegarde est d'une version plus récente du jeu, veuillez vérifier les mises à jour, ou attendez une nouvelle mise à jour du jeu.";
                French[10] = "Problème de Version de la Sauvegarde";
                return;
            }
            French[0] = "Manette Déconnectée";
            French[1] = "La manette {0} a été déconnectée, reconnectez la manette pour continuer, ou sélectionnez quitter le jeu sur n'importe quelle manette connectée.";
            French[2] = "Quitter le Jeu";
            French[3] = "Oui";
            French[4] = "Non";
            French[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            French[6] = "OK";
            French[7] = "Update Now";
            French[8] = "Cancel";
            French[9] = "Cette sauvegarde est d'une version plus récente du jeu, veuillez vérifier les mises à jour, ou attendez une nouvelle mise à jour du jeu.";
            French[10] = "Problème de Version de la Sauvegarde";
        }

        /// <summary>
        /// Same early-return pattern as French: the flag picks the regional wording once, when the
        /// table is first built. Both Spanish variants differ only in the word used for the
        /// controller, across slots 0 and 1.
        /// </summary>
        static void SetSpanish()
        {
            Spanish = new string[11];
            // Checked only at first build; a Spanish table built before the flag is set keeps the
            // default wording.
            if (GameFlags.UseUSRegionTranslation)
            {
                Spanish[0] = "Control de Juego Desconectado";
                Spanish[1] = "El control de juego {0} ha sido desconectado, vuelve a conectarlo para continuar, o selecciona salir del juego en cualquier control de juego que esté conectado. ";
                Spanish[2] = "Salir del Juego";
                Spanish[3] = "Sí";
                Spanish[4] = "No";
                Spanish[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
                Spanish[6] = "OK";
                Spanish[7] = "Update Now";
                Spanish[8] = "Cancel";
                Spanish[9] = "Este guardado es de una versión posterior del juego, comprueba si hay actualizaciones o espera una nueva actualización del juego.";
                Spanish[10] = "Incidencia de Versión de Guardado";
                return;
            }
            Spanish[0] = "Mando de Juego Desconectado";
            Spanish[1] = "El mando de juego {0} ha sido desconectado, vuelve a conectarlo para continuar, o selecciona salir del juego en cualquier mando de juego que esté conectado. ";
            Spanish[2] = "Salir del Juego";
            Spanish[3] = "Sí";
            Spanish[4] = "No";
            Spanish[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            Spanish[6] = "OK";
            Spanish[7] = "Update Now";
            Spanish[8] = "Cancel";
            Spanish[9] = "Este guardado es de una versión posterior del juego, comprueba si hay actualizaciones o espera una nueva actualización del juego.";
            Spanish[10] = "Incidencia de Versión de Guardado";
        }

        /// <summary>
        /// Same slot layout as English, with the {0} placeholder in slot 1.
        /// </summary>
        static void SetGerman()
        {
            German = new string[11];

            German[0] = "Controller nicht mehr angeschlossen";
            German[1] = "Controller {0} ist nicht mehr angeschlossen. Schließe den Controller wieder an, um weiterzumachen, oder wähle Spiel verlassen mit einem beliebigen angeschlossen Controller aus.";
            German[2] = "Spiel verlassen";
            German[3] = "Ja";
            German[4] = "Nein";
            German[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            German[6] = "OK";
            German[7] = "Update Now";
            German[8] = "Cancel";
            German[9] = "Dieser Spielstand stammt aus einer späteren Version des Spiels. Bitte überprüfe ob es Updates gibt oder warte auf ein neues Update für das Spiel.";
            German[10] = "Versionsproblem mit dem Spielstand";

        }

        /// <summary>
        /// Same slot layout as English; slot 1 carries the {0} placeholder mid-sentence.
        /// </summary>
        static void SetItalian()
        {
            Italian = new string[11];

            Italian[0] = "Controller disconnesso";
            Italian[1] = "Il controller {0} è stato disconnesso. Riconnettilo per continuare o seleziona “Esci dal gioco” da un controller qualsiasi connesso.";
            Italian[2] = "Esci dal gioco";
            Italian[3] = "Sì";
            Italian[4] = "No";
            Italian[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            Italian[6] = "OK";
            Italian[7] = "Update Now";
            Italian[8] = "Cancel";
            Italian[9] = "This save is from a later version of the game, please check for updates, or wait for a new update for the game.";
            Italian[10] = "Save Version Issue";
        }

        /// <summary>
        /// Same 11-slot layout; the {0} placeholder in slot 1 follows the word for controller.
        /// </summary>
        static void SetChinese_Simplified()
        {
            Chinese_Simplified = new string[11];

            Chinese_Simplified[0] = "手柄中断连线";
            Chinese_Simplified[1] = "手柄 {0} 中断连线，若要继续，请重新连接手柄，或在任何连接的手柄按退出游戏";
            Chinese_Simplified[2] = "退出游戏";
            Chinese_Simplified[3] = "是";
            Chinese_Simplified[4] = "否";
            Chinese_Simplified[5] = "你的账户出现问题，请退出游戏再试。如果继续出现问题，请尝试在打开游戏前登出所有次级账户";
            Chinese_Simplified[6] = "确定";
            Chinese_Simplified[7] = "现在更新";
            Chinese_Simplified[8] = "取消";
            Chinese_Simplified[9] = "此保存来自游戏的更高版本，请查看游戏是否有更新，或等待新版本。";
            Chinese_Simplified[10] = "保存版本问题";

        }
        /// <summary>
        /// Same 11-slot layout and slot meanings as the simplified Chinese table.
        /// </summary>
        static void SetChinese_Traditional()
        {
            Chinese_Traditional = new string[11];

            Chinese_Traditional[0] = "手柄中斷連線";
            Chinese_Traditional[1] = "手柄 {0} 中斷連線，若要繼續，請重新連接手柄，或在任何連接的手柄按退出遊戲";
            Chinese_Traditional[2] = "退出遊戲";
            Chinese_Traditional[3] = "是";
            Chinese_Traditional[4] = "否";
            Chinese_Traditional[5] = "你的賬戶出現問題，請退出遊戲再試。如果繼續出現問題，請嘗試在打開遊戲前登出所有次級賬戶";
            Chinese_Traditional[6] = "確定";
            Chinese_Traditional[7] = "現在更新";
            Chinese_Traditional[8] = "取消";
            Chinese_Traditional[9] = "此保存來自遊戲的更高版本，請查看遊戲是否有更新，或等待新版本。";
            Chinese_Traditional[10] = "保存版本問題";

        }
        /// <summary>
        /// Same slot layout as English; slot 1 keeps the {0} placeholder.
        /// </summary>
        static void SetPortuguese()
        {
            Portuguese = new string[11];

            Portuguese[0] = "Controle Desconectado";
            Portuguese[1] = "O Controle {0} foi desconectado. Reconecte-o para continuar ou selecione 'Sair do Jogo' com qualquer outro controle conectado";
            Portuguese[2] = "Sair do Jogo";
            Portuguese[3] = "Sim";
            Portuguese[4] = "Não";
            Portuguese[5] = "Há um problema com sua conta. Saia do jogo e tente novamente mais tarde. Se o problema persistir, tente sair de todas as usas contas secundárias antes de iniciar o jogo.";
            Portuguese[6] = "OK";
            Portuguese[7] = "Atualizar Agora";
            Portuguese[8] = "Cancelar";
            Portuguese[9] = "Este save é de uma versão mais recente do jogo. Por favor, verifique as atualizações!";
            Portuguese[10] = "Problema com a Versão do Save";

        }

        /// <summary>
        /// Same slot layout as English, built on the first Vietnamese lookup.
        /// </summary>
        static void SetVietnamese()
        {
            Vietnamese = new string[11];

            Vietnamese[0] = "Controller Disconnected";
            Vietnamese[1] = "Controller {0} has been disconnected, reconnect controller to continue, or select quit game on any connected controller";
            Vietnamese[2] = "Quit Game";
            Vietnamese[3] = "Yes";
            Vietnamese[4] = "No";
            Vietnamese[5] = "Your Account has an issue please exit the game and retry later on. If this persists, try signing out of all secondary accounts before starting the game";
            Vietnamese[6] = "OK";
            Vietnamese[7] = "Update Now";
            Vietnamese[8] = "Cancel";
            Vietnamese[9] = "Bản lưu này là từ phiên bản mới hơn của trò chơi, vui lòng kiểm tra các bản cập nhật hoặc đợi bản cập nhật mới cho trò chơi.";
            Vietnamese[10] = "Lưu vấn đề về phiên bản";
        }

        /// <summary>
        /// Same 11-slot layout as English.
        /// </summary>
        static void SetKorean()
        {
            Korean = new string[11];

            Korean[0] = "컨트롤러 연결 끊김";
            // Here {0} is the first token of the sentence, so callers must substitute into the
            // placeholder rather than put the number in a fixed position.
            Korean[1] = "{0}번 컨트롤러와의 연결이 끊겼습니다. 컨트롤러를 다시 연결하거나 연결된 컨트롤러로 대전을 종료하세요";
            Korean[2] = "게임 종료";
            Korean[3] = "네";
            Korean[4] = "아뇨";
            Korean[5] = "계정에 문제가 있습니다. 게임을 껐다 켜보시고, 오류가 계속되면 계정을 하나만 남겨두고 게임을 시작해보세요";
            Korean[6] = "OK";
            Korean[7] = "지금 업데이트";
            Korean[8] = "취소 ";
            Korean[9] = "이 세이브는 다음버전의 게임에서 온 것 같습니다. 수동으로 업데이트하거나, 업데이트가 될때까지 기다려주세요.";
            Korean[10] = "세이브 버전 오류";
        }
    }
}
