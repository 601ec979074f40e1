/*
 * Runs the PVP leaderboard screen. The manager asks the player's PVP data whether there is no
 * internet, no login, a pull in progress or data ready. It then shows a fixed message, waits with
 * an animated text, or builds the board. While waiting, the update polls the stored server result,
 * and once a result arrives it shows either an error message or a LeaderBoardRenderer. The
 * renderer makes a heading row plus one LB_ENtry per stored leaderboard entry and stacks them
 * vertically. Tapping a row that is not the player's own switches the game to the PVP preview
 * state, with that opponent's data handed over.
 */
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System.Collections.Generic;

namespace DecksAndDungeons.PVPMainMenu.LeaderBoards
{
    class LeaderBoardManager
    {
        bool NoInternet;
        bool NotLoggedIn;
        bool IsPulling;
        WaitTextRenderer waitscreen;
        string TEXT;
        public bool IsWaiting;

        LeaderBoardRenderer lebrenderer;

        bool Failed;

        /// <summary>
        /// The checks run in a fixed priority order: no internet, then not logged in, then pulling,
        /// then data present. The first match wins and returns. If none is true, no renderer is
        /// made and nothing is set, so the draw method shows nothing.
        /// </summary>
        public LeaderBoardManager(Player player)
        {
            bool DataThere;
            player.pvpstuff.CheckPVPLeaderboards(player, out NoInternet, out NotLoggedIn, out IsPulling, out DataThere);


            waitscreen = new WaitTextRenderer();


            if (NoInternet)
            {
                Failed = true;
                waitscreen.ForceText(Localization.GetText(979));
                return;
            }
            if (NotLoggedIn)
            {
                Failed = true;
                waitscreen.ForceText(Localization.GetText(980));
                return;

            }
            if (IsPulling)
            {
                IsWaiting = true;
                // The stored result is reset to None so the update loop waits for the response of
                // this pull rather than acting on an older one.
                player.pvpstuff.GetLeaderboardresult = DecksServerResponseType.Type_None;
                return;
            }
            if (DataThere)
            {
                lebrenderer = new LeaderBoardRenderer(player);
                return;
            }

        }
        /// <summary>
        /// Both the waiting text and the renderer are advanced in the same frame, so a board built
        /// here is updated immediately. The caller receives false on every path.
        /// </summary>
        public bool UpdateLeaderBoardManager(float DeltaTime, Player player)
        {
            if (IsWaiting)
            {
                waitscreen.UpdateWaitTextRenderer(DeltaTime);
                // Any non-Error result is treated as success and builds the board from whatever
                // data is present.
                if (player.pvpstuff.GetLeaderboardresult != DecksServerResponseType.Type_None)
                {
                    if (player.pvpstuff.GetLeaderboardresult == DecksServerResponseType.Error)
                    {
                        waitscreen.ForceText(Localization.GetText(973));
                        IsWaiting = false;
                        Failed = true;

                    }
                    else
                    {
                        IsWaiting = false;
                        lebrenderer = new LeaderBoardRenderer(player);

                    }
                }
            }

            if(lebrenderer!=null)
            {
                lebrenderer.UpdateLeaderBoardRenderer(DeltaTime, player);
            }
            return false;
        }
        public void DrawLeaderBoardManager()
        {
            // The wait text is drawn while waiting and also after a failure, because ForceText has
            // replaced it with the failure message.
            if (IsWaiting || Failed)
            {
                if (waitscreen != null)
                {
                    waitscreen.DrawWaitTextRenderer();
                }
                return;
            }
            else
            if(lebrenderer!=null)
            {
                lebrenderer.DrawLeaderBoardRenderer();
            }
        }
    }

    class LeaderBoardRenderer
    {
        List<LB_ENtry> leaderboardentry;
        public LeaderBoardRenderer(Player player)
        {
            leaderboardentry = new List<LB_ENtry>();
            //create disaply fields

            leaderboardentry.Add(new LB_ENtry(null, true,player));

            if(player.pvpstuff.leaderboard!=null)
            {
                if(player.pvpstuff.leaderboard.TopTenPlayers_IncludesPlayer!=null)
                {
                    for (int i = 0; i < player.pvpstuff.leaderboard.TopTenPlayers_IncludesPlayer.Count; i++)
                    {
                        leaderboardentry.Add(new LB_ENtry(player.pvpstuff.leaderboard.TopTenPlayers_IncludesPlayer[i], false,player));
                    }
                }
            }

            for (int i = 0; i < leaderboardentry.Count; i++)
            {
                // Rows are spaced 40 apart, scaled by the screen multipliers, starting at 150. For
                // example, with both multipliers equal to 1, row 2 sits at Y = 150 + 80 = 230.
                leaderboardentry[i].Location.Y = 150.0f + (i * 40)*Galvovio.ScreenRatioUpwardsMultiplier.Y*Galvovio.UltraWideSreenDownardsMultiplier;
            }


        }
        public void UpdateLeaderBoardRenderer(float DeltaTime, Player player)
        {
            // If more than one row reports a tap, the last one in the list wins.
            int Try = -1;
            for (int i = 0; i < leaderboardentry.Count; i++)
            {
                if (leaderboardentry[i].UpdateLB_ENtry(player, Vector2.Zero))
                {
                    Try = i;
                }
            }

            // The check starts at index 1, so a tap on the heading row, which has no entry data,
            // is ignored.
            if (Try > 0)
            {
                // This skips the change when the next state is already the preview, so repeated
                // taps while the fade runs do not restart it.
                if (Game1.GetNextGameState() != GAMESTATE.PVPPreviewSetUp)
                {
                    if(!leaderboardentry[Try].thisentry.IsPlayer)
                    {
                        Game1.screenfade.BeginFade(true);
                        Game1.SetNextGameState(GAMESTATE.PVPPreviewSetUp);
                        // The chosen opponent is handed over through a static field on the preview
                        // manager, together with the rank and score from this row.
                        PVPPreview.PVPPreviewManager.previewthis = leaderboardentry[Try].thisentry.playerscstatus;
                        PVPPreview.PVPPreviewManager.previewthis.RankForThisOpponent = leaderboardentry[Try].thisentry.LBoard_Rank;
                        PVPPreview.PVPPreviewManager.previewthis.ScoreForThisOpponent = leaderboardentry[Try].thisentry.Score;
                    }

                }
            }
        }
        public void DrawLeaderBoardRenderer()
        {
            for (int i = 0; i < leaderboardentry.Count; i++)
            {
                leaderboardentry[i].DrawLB_ENtry(Vector2.Zero);
            }
        }
    }


    /// <summary>
    /// Shows a localized waiting text with dots that cycle in count, unless ForceText has replaced
    /// it with a fixed message, which is then drawn justified instead.
    /// </summary>
    class WaitTextRenderer
    {
        string Basic;
        string Dots;

        int DotCounter;
        float Timer;

        bool ForcedText;
        string FORCEDTEXT;


        public WaitTextRenderer()
        {
            Basic = Localization.GetText(125);
            Dots = "";
        }


        public void ForceText(string Text)
        {
            ForcedText = true;
            FORCEDTEXT = Text;
        }

        public void UpdateWaitTextRenderer(float DeltaTime)
        {
            Timer += DeltaTime;
            // A dot is added every 0.2 seconds: ".", "..", "...", "....". On the fifth tick the
            // counter reaches 5 and the dots clear, so the cycle shows 0 to 4 dots and repeats
            // about every second. Any time past 0.2 is dropped when Timer is reset.
            if (Timer > 0.2f)
            {
                Timer = 0.0f;
                DotCounter++;
                Dots += ".";
                if (DotCounter > 4)
                {
                    DotCounter = 0;
                    Dots = "";
                }
            }
        }

        public void DrawWaitTextRenderer()
        {
            if (ForcedText)
            {
                TextFunctions.DrawJustifiedText(FORCEDTEXT, 3.0f, new Vector2(512.0f, 600.0f), Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(Basic + Dots, 3.0f, new Vector2(400.0f, 600.0f), Color.Goldenrod, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }
        }


    }
}
