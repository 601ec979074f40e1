/*
 * Requests an opponent from the server and shows a knight character with status text while
 * waiting. StartSearch fires the request. The result arrives later through
 * player.pvpstuff.GetMonsterPartyResult, which Update polls and resets to Type_None once it has
 * been handled. A successful result may trigger one extra search if GetShouldReRollOpponent asks
 * for it; otherwise SetFound starts the battle and saves. Callers read IsWaiting and WasSuucess to
 * learn that the search has ended and how it ended.
 */
using GalvoVio;
using DecksAndDungeons;
using Microsoft.Xna.Framework;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.GenericUI.CharacterAndText;


namespace DecksAndDungeons.PVPMainMenu.FindBattle.Retrieving
{
    class RetrievalScreen
    {
        CharacterAndTextManager charcter;
        PVPMainMenu.LeaderBoards.WaitTextRenderer waitingtext;
         public bool IsWaiting;
        /// <summary>
        /// This is set only when a request was actually accepted; until then the waiting text is
        /// neither updated nor drawn.
        /// </summary>
        bool DidStart;
       public bool WasSuucess;
        /// <summary>
        /// Rerolls are limited to one per screen: after the first, the next successful result is
        /// accepted whatever GetShouldReRollOpponent returns.
        /// </summary>
        bool IsRerolling;
        public RetrievalScreen(Player player)
        {
            IsRerolling = false;
            StartSearch(player, false);
        }

        void StartSearch(Player player, bool IsReroll)
        {
            // Each search, the reroll included, gets a fresh wait text and a cleared WasSuucess.
            waitingtext = new PVPMainMenu.LeaderBoards.WaitTextRenderer();

            WasSuucess = false;
            bool CantTryAgainYet, ServerBusy;
    
            Server.SeverQueue.ServerRequestManager.PVP_GetEnemyToFight(
                player, out CantTryAgainYet, out ServerBusy, IsReroll);
            string Text = "";
            // When either out flag is set, IsWaiting is not raised, so callers see the search as
            // already over with WasSuucess false.
            if (CantTryAgainYet)
            {
                Text = GalvoVio.Localization.Localization.GetText(722);
            }
            else if (ServerBusy)
            {
                Text = GalvoVio.Localization.Localization.GetText(723);
            }
            else
            {
                IsWaiting = true;
                DidStart = true;
                Text = GalvoVio.Localization.Localization.GetText(728);
             
            }
            charcter = new CharacterAndTextManager(Characters.CharacterType.PVPKnight, Text, 0.7f, -1, false);

        }
       

        public void SetFound(Player player)
        {
            WasSuucess = true;
            charcter = new CharacterAndTextManager(Characters.CharacterType.PVPKnight, GalvoVio.Localization.Localization.GetText(729), 0.7f, 3, false);
            // This starts the battle against the found opponent's ID and saves at once.
            player.pvpstuff.StartPVPBattle(player.pvpstuff.OpponentCState.EnemyPIXID);
            player.SaveThisPlayer(false, false);
        }
      public void  UpdateRetrievalScreen(float DeltaTime, Player player)
        {


            // Any value other than Type_None means the server answered; the value is reset at the
            // end of this block so that each answer is handled once.
            if (player.pvpstuff.GetMonsterPartyResult!= DecksServerResponseType.Type_None)
            {
                IsWaiting = false;
                if (player.pvpstuff.GetMonsterPartyResult == DecksServerResponseType.Success)
                {

                    if (player.pvpstuff.GetShouldReRollOpponent(player.pvpstuff.OpponentCState.EnemyPIXID) && !IsRerolling)
                    {
                        IsRerolling = true;
                        StartSearch(player, true);
                    }
                    else
                    {
                        SetFound(player);

                    }

                }
                else if (player.pvpstuff.GetMonsterPartyResult == DecksServerResponseType.DataMissmatchCantPlayPVPRightNow)
                {
                    // A data mismatch and every other failure each get their own message, and
                    // WasSuucess stays false in both cases.
                    charcter = new CharacterAndTextManager(Characters.CharacterType.PVPKnight, GalvoVio.Localization.Localization.GetText(1057), 0.7f, 3, false);

                }
                else
                {
                    charcter = new CharacterAndTextManager(Characters.CharacterType.PVPKnight, GalvoVio.Localization.Localization.GetText(730), 0.7f, 3, false);
                }
                player.pvpstuff.GetMonsterPartyResult = DecksServerResponseType.Type_None;
            }


            charcter.UpdateCharacterAndTextManager(DeltaTime,true);
           if (DidStart)
            {
                waitingtext.UpdateWaitTextRenderer(DeltaTime);

            }
            


        }
        public void DrawRetrievalScreen(Vector2 OffsetForCharacter)
        {

            charcter.DrawCharacterAndTextManager(new Vector2(100, 600) + OffsetForCharacter, AssetContainer.pointspritebatch,false);
            if (IsWaiting&&DidStart)
            {
                waitingtext.DrawWaitTextRenderer();
            }

        }

    }
}
