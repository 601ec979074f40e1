/*
 * Plays the boss's intro cut scene. A white silhouette fades in over red-tinted fog and a link
 * gate, then gives way to the boss character. The boss speaks a set of lines chosen from the
 * player's saved scene index, which the scene also advances, and finally everything fades to
 * black. The constructor picks the lines and starts the first fade. UpdateBossIntroCutScene must
 * run every frame and returns true once the closing fade is done, while DrawBossIntroCutScene
 * layers the pieces in a fixed order. DrawBill, isExiting, TextIndex, BillTextDelay and the alphas
 * of the silhouette and second blackout together step the scene through its phases.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.SpecialRooms.ChestRoom;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.GamePlay.SpecialRooms.Xtra;
using DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid;

namespace DecksAndDungeons.GamePlay.SpecialRooms
{
    class BossIntroCutSceneManager
    {
        /// <summary>
        /// Full-screen backdrop, drawn first so the fog, gate and characters sit on top of it.
        /// </summary>
        BlackOut blackout;
        /// <summary>
        /// Lines spoken in this visit; TextIndex walks through them, one per confirmed tap.
        /// </summary>
        List<string> Text;
        CharacterAndTextManager bossguy;
        int TextIndex;
        bool isExiting;
        LinkGateRenderer linkgate;
        float BossSpawnDelay;
        /// <summary>
        /// Silhouette sprite shown before the boss appears; the update reads its alpha to decide
        /// when to change phase.
        /// </summary>
        GameObject WhiteBill;
        /// <summary>
        /// True while the boss sprite and text are shown; set when the silhouette finishes fading
        /// in and cleared on exit.
        /// </summary>
        bool DrawBill;
        float BossWhiteSpawnTimer;
        /// <summary>
        /// Seconds counted once the boss and text box are shown; text updates and confirms are held
        /// back until it reaches 0.5.
        /// </summary>
        float BillTextDelay;
        /// <summary>
        /// Overlay drawn last; fading it to full opacity is what ends the scene.
        /// </summary>
        BlackOut blackoutTWO;
        public BossIntroCutSceneManager(Player player)
        {
            // Starts fully transparent so it covers nothing until the exit fade.
            blackoutTWO = new BlackOut(768);
            blackoutTWO.SetAlpha(0.0f);
            DrawBill = false;
            WhiteBill = new GameObject();
            WhiteBill.DrawRect = new Rectangle(2006, 571, 40, 35);
            WhiteBill.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            blackout = new BlackOut(768);
            isExiting = false;
            Text = new List<string>();
            // Each visit shows the set for the stored index and moves the index on: 0 to 1, 1 to 2
            // and 2 to 3, while 3 stays 3, so every later intro repeats the fourth set.
            if (player.stats.Rogue_BossSceneIndex == 0)
            {
                Text.Add("Let me introduce myself, my name is Bill and I would like to take this opportunity to welcome you to this battle tower.");
                Text.Add("I am currently in charge of our ongoing project to subjugate the inhabitants of your world.");
                player.stats.Rogue_BossSceneIndex = 1;
            }
            else if (player.stats.Rogue_BossSceneIndex == 1)
            {
                Text.Add("This world, like many before it will become an extension of our realm, in a project my boss likes to call the grand unification.");
                Text.Add("I think the whole thing is a bit ridiculous, but a job is a job! So I will just do as I am told.");
                Text.Add("You aren't really supposed to be here, but the terifying looking tower and rooms full of monsters should have made that pretty obvious.");
                Text.Add("Anyway, I have to run, I have to work on a daily progress report, and update my Jira tickets. I am guessing you won't survive for much longer, but nice meeting you all the same.");
                player.stats.Rogue_BossSceneIndex = 2;
            }
            else if (player.stats.Rogue_BossSceneIndex == 2)
            {
                player.stats.Rogue_BossSceneIndex = 3;
                Text.Add("Hello again! great to see you, please though, you are really making me look bad.");
                Text.Add("Every Monday I go into the weekly management meeting, and then someone asks me about why I havent taken control of this realm yet.");
                Text.Add("Well the truth is, I keep on needing to source more monsters! Because you are doing a pretty good job at killing them.");
                Text.Add("I am sure you have good intentions, but your actions are causing real damage to my KPI's. I havent had a quarter this bad in years.");

            }
            else if (player.stats.Rogue_BossSceneIndex == 3)
            {
                player.stats.Rogue_BossSceneIndex = 3;
                Text.Add("Nice weapons! did you get those from the shop keeper?");
                Text.Add("When we franchised out the weapons shop, we expected her main custmoers to be our army of death.");
                Text.Add("Part of the franchise deal is that he can sell to whoever she wants, as part of an open trade agreement.");
                Text.Add("Perhaps we need to take a look at her contract.");
            }
            else
            {
                Text.Add("Hello again! we must stop meeting like this...which I guess means I need you to die.");
            }
                
            // TextIndex is still 0 here, so the manager opens on the first line; its box stays
            // hidden until the silhouette has faded back out.
            bossguy = new CharacterAndTextManager(DecksAndDungeons.Characters.CharacterType.Bill, Text[TextIndex], 0.3f, -1, false);
            bossguy.DeactivateTextBox(true);

            linkgate = new LinkGateRenderer(true);
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.LinkGateStart, -1, 1f, 0f);
            // Fade the silhouette from 0 to 1 over 0.3 after a 0.5 delay; the update waits for it
            // to reach exactly 1.
            WhiteBill.SetAlpha(false, 0.3f, 0, 1);
            WhiteBill.SetColourDelay(0.5f);
        }
        public bool UpdateBossIntroCutScene(float DeltaTime, Player player)
        {
            blackoutTWO.UpdateColours(DeltaTime);
            WhiteBill.UpdateColours(DeltaTime);

            // Phase one: until the boss is shown, and not while exiting, the fog is forced to a
            // dark red each frame.
            if (DrawBill == false && isExiting == false)
            {
                GamePlayManager.fogmanager.OverrideFogColour(new Vector3(0.7f, 0f, 0f), 0.4f);
                // Exact float comparison, so the switch fires on the frame the fade lands on 1;
                // the silhouette then fades back out while the boss is drawn beneath it.
                if (WhiteBill.fAlpha == 1)
                {
                    WhiteBill.SetAlpha(false, 0.2f, 1, 0);
                    DrawBill = true;
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.CardTurn01, -1, 1f, 0f);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.CardTurn02, -1, 1f, 0f);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Thunder, -1, 0.5f, 0f);

                }
            }


            // The text box opens only once the silhouette has fully faded, so the first line never
            // appears over it.
            if (bossguy.DrawTextBox == false && isExiting == false && WhiteBill.fAlpha == 0)
            {
                bossguy.DrawTextBox = true;
            }
            linkgate.UpdateLinkGateRenderer(DeltaTime);
            GamePlayManager.fogmanager.UpdateFogManager(DeltaTime);

            if (bossguy.DrawTextBox && DrawBill)
            {

                // A 0.5 second pause after the boss appears before the text starts advancing; the
                // confirm check below uses the same threshold.
                if (BillTextDelay < 0.5f)
                {
                    BillTextDelay += DeltaTime;
                }
                else
                {
                    bossguy.UpdateCharacterAndTextManager(DeltaTime, true);

                }
            }



                // A released tap (positive X) or the first mapped button released this frame both
                // count as a confirm.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.ReleasedThisFrame[0])
            {


                // TryToCompleteParagraphe is evaluated last, so it is only called once the boss is
                // shown and the pause is over.
                if (bossguy.DrawTextBox && DrawBill && BillTextDelay >= 0.5f && bossguy.TryToCompleteParagraphe())
                {
                    TextIndex++;
                    // With two lines, the first confirm moves TextIndex to 1 and shows line two;
                    // the second moves it to 2, which equals Text.Count, so the exit branch runs.
                    if (TextIndex < Text.Count)
                    {
                        bossguy.StartNewTextBox(Text[TextIndex], -1, false);
                    }
                    else
                    {
                        // Exit: start the gate transition, hide the text and fade the silhouette
                        // from 1 to 0.
                        linkgate.DoTransition();
                        bossguy.DeactivateTextBox(true);
                        isExiting = true;
                        DrawBill = false;
                        WhiteBill.SetAlpha(false, 0.3f, 1, 0);
                  


                    }
                }


            }
            // Exit phase: once the silhouette is gone, blackoutTWO's fade is started only once,
            // detected by its target alpha still being 0, and then the code waits for it to reach
            // 1.
            if (isExiting && WhiteBill.fAlpha == 0)
            {
                if (blackoutTWO.fTargetAlpha == 0)
                blackoutTWO.SetAlpha(false, 0.5f, 0, 1);
                else
                {
                        
                    if (blackoutTWO.fAlpha == 1)
                    {
                        // Start the global screen fade and report the scene finished to the
                        // caller.
                        Game1.screenfade.SetAlpha(false, 0.3f, 0.999f, 0);
                        return true;

                }
                }
            }
            return false;
        }
        /// <summary>
        /// Draw order is backdrop, fog, gate, boss, silhouette, then the exit overlay on a later
        /// sprite batch so it covers everything.
        /// </summary>
        public void DrawBossIntroCutScene()
        {
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);

            GamePlayManager.fogmanager.DrawFogManager();
       
            // Screen-space centre of the play area; the gate, boss and silhouette are all placed
            // there and share the world scale held in WorldOriginandScale.Z.
            Vector2 screencenter = RenderMath.TranslateWorldSpaceToScreenSpace(TileMath.GetPlayCenter());
            Galvovio.WorldOriginandScale.X = screencenter.X;
            Galvovio.WorldOriginandScale.Y = screencenter.Y;
            linkgate.DrawLinkGateRenderer();

            bossguy.simplecharacterrenderer.scale = Galvovio.WorldOriginandScale.Z;
            WhiteBill.vLocation = screencenter;
            WhiteBill.scale = Galvovio.WorldOriginandScale.Z;
            if (DrawBill)
            {
                bossguy.DrawCharacterAndTextManager(screencenter, AssetContainer.pointspritebatch03, false);

            }

            // The silhouette is drawn every frame; its alpha alone decides whether it shows.
            WhiteBill.SetDrawOriginToCentre();
            WhiteBill.Draw(AssetContainer.pointspritebatch03, AssetContainer.DungeonSheet);
            blackoutTWO.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
        }
    }
}
