/*
 * Plays a short knight dialogue over a tower exterior. The constructor queues its lines: two lines
 * when PvP is still locked, or three lines plus a continue button when PvP is unlocked but the
 * intro has not been shown. Each tap finishes the current paragraph or moves to the next queued
 * line. Once the last line starts, the lerper slides from 1 to 0 and brings the button on screen.
 * Update returns true only when that button is pressed. The constructor also replaces the shared
 * GamePlayManager camera.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using DecksAndDungeons.GenericUI;
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.GenericUI.CharacterAndText;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.GamePlay.Camera;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.PVPMainMenu.CutSceneThing
{
    class CutSceneManager
    {
        CharacterAndTextManager characterandtext;
        /// <summary>
        /// Holds the lines still to be shown; the front entry is removed each time it is started.
        /// </summary>
        List<string> SayThisss;

        DungeonLayoutManager dungeonlayout;

        TextButton textbutton;

        public LerpHandler_Float lerper;

        bool IsIntro;

        public CutSceneManager(Player player)
        {
            

            SayThisss = new List<string>();

            if (!player.stats.PVPUnlocked())
            {
                IsIntro = true;
                SayThisss.Add(Localization.GetText(1055));
                SayThisss.Add(Localization.GetText(1056));
            }
            else
            {
                if (!player.pvpstuff.HasShownIntro)
                {
                    IsIntro = true;
                    SayThisss.Add(Localization.GetText(698));
                    SayThisss.Add(Localization.GetText(699));
                    SayThisss.Add(Localization.GetText(700));

                    // The button exists only in this branch; in the locked branch it stays null,
                    // so Update never returns true there.
                    textbutton = new TextButton(Localization.GetText(701), 300f);
                }
            }

            characterandtext = new CharacterAndTextManager(CharacterType.PVPKnight,  SayThisss[0],0.3f,-1f,false);
            characterandtext.StartNewTextBox(SayThisss[0], GameFlags.GetTextBubbleSize(false), false);
            // The first line goes straight into the text box and leaves the queue, so the queue
            // keeps only the lines still to come.
            SayThisss.RemoveAt(0);

            dungeonlayout = Dungenerator.CreateTowerExterior(true,false);

            GamePlayManager.cameramanager = new CameraManager(false, false, false);

            lerper = new LerpHandler_Float();
            // The lerper is parked at 1, which draws the button 1024 units to the right, off
            // screen, until the last line starts.
            lerper.SetLerp(true, 1f, 1f, 3f, false);

            if(textbutton != null)
            {
                textbutton.vLocation = new Vector2(800f, 650f);
            }
        }

        public bool UpdateCutSceneManager(float DeltaTime,Player player)
        {
            characterandtext.UpdateCharacterAndTextManager(DeltaTime, true);
            if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
            {
                // The next line starts only when TryToCompleteParagraphe returns true; otherwise
                // the tap only acts on the current paragraph.
                if (characterandtext.TryToCompleteParagraphe())
                {
                    if (SayThisss.Count > 0)
                    {
                        characterandtext.StartNewTextBox(SayThisss[0], GameFlags.GetTextBubbleSize(false), false);
                        SayThisss.RemoveAt(0);
                        if(SayThisss.Count == 0)
                        {
                            // The slide starts as soon as the queue empties. With three intro
                            // lines, the first shows at construction, the second on the first
                            // advancing tap and the third on the second, which also starts the
                            // slide.
                            lerper.SetLerp(false, 1f, 0f, 3f, true);
                        }
                    }
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);

            // The button is clickable only once the lerp has reached exactly 0, that is, once it
            // is fully on screen.
            if (lerper.Value == 0f)
            {
                if (textbutton != null)
                {
                    if (textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void DrawCutSceneManager()
        {
            // The world origin Y is reset on every draw, before the tower layout is drawn.
            Galvovio.WorldOriginandScale.Y = 0f;
            dungeonlayout.DrawDungeonLayoutManager();

            characterandtext.DrawCharacterAndTextManager(new Vector2(300f, 650f), AssetContainer.pointspritebatch03,false);

            if (textbutton != null)
            {
                // The horizontal shift is Value × 1024: at 1 the button is a full screen width to
                // the right, at 0 it is in place.
                textbutton.DrawTextButton(new Vector2(lerper.Value*1024f,0f), 1f);
            }
            
        }
    }
}
