/*
 * Runs the on-screen attempt to capture a monster, in two rounds. The constructor builds a
 * CaptureCalc and seeds two power bars with its first-round results. UpdateCaptureHUD then drives
 * a single button whose mode moves from rolling to subduing, which creates a Weakness roller for
 * the second round, and then to quitting. The hero-and-net animation plays alongside. It returns
 * true once the HUD has fully closed, and DrawCaptureHUD uses the same lerpers so positions follow
 * the update state.
 */
using DecksAndDungeons;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.CaptureEvent.HeroAndNet;
using DecksAndDungeons.GamePlay.CaptureEvent.RollAgainstWeakness;
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Information;
using DecksAndDungeons.GamePlay.Information.InfoGuy;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using System;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    class CaptureHUD
    {
        /// <summary>
        /// Holds both rounds' numbers: the first-round card and monster results feed the bars, and
        /// Health, HealthResult and SecondSafety feed the Weakness roll and the capture record.
        /// </summary>
        public CaptureCalc capturecalc;
        BlackOut blackout;
        TextButton textbutton;
        LerpHandler_Float lerper;
        /// <summary>
        /// Exiting makes each update check whether closing has finished; the two Waiting flags pick
        /// what the next button press does, and quitting is checked before subduing.
        /// </summary>
        bool Exiting;
        bool WaitingForPlayerToQUit;
        bool WaitingtoSubdue;

        /// <summary>
        /// Created only when the player chooses to subdue; while it is non-null it runs the second
        /// round and the player's bar is no longer drawn.
        /// </summary>
        Weakness weaknessroller;
        PowerBarAndCharacter PowerbarPlayer;
        PowerBarAndCharacter PowerBarMonster;
        CharacterType vc;

        public MonsterRenderer Thevictim;
        BGImage bgimage;
        ScreenHeading headomg;


        QuestionMarkButton question;
        InformationManager infomanager;
        bool CaptureBlock;
        CardRendererer Net;
        int VSKn = 0;
        /// <summary>
        /// Slides the hero-and-net art: Value 1 places it 900 pixels to the left of its place, and
        /// 0 places it in position.
        /// </summary>
        LerpHandler_Float LerperForHeroAndNet;
        BarLines barlines;
        HeroAndNetManager heroandnet;

        public CaptureHUD(MonsterRenderer ThisParentVictim, CharacterStatus victim, CharacterType victimemonster, int CatchCardLevel, AttackValues carddata)
        {
            if (!DebugFlags.IsPremiumPCVersion)
            {
                MusicManager.playsong(SongTitle.CaptureTheme, true, false);
            }


            SoundEffectsManager.PlaySpecificSound(SoundEffectType.WooshHeavy, 0, 1, 0); 




            LerperForHeroAndNet = new LerpHandler_Float();
            // Runs from 1 to 0, so the hero and net slide in from the left as the HUD opens.
            LerperForHeroAndNet.SetLerp(true, 1, 0, 3); 

            // Any victim type past CharacterType.Count counts as blocked: no capture is recorded,
            // the colours turn red, and the HUD opens in quit mode with text 445 and 446.
            CaptureBlock = victimemonster > CharacterType.Count; 

            heroandnet = new HeroAndNetManager(victimemonster, ThisParentVictim.ThisSkn); 

            Thevictim = ThisParentVictim; 

            vc = victimemonster;

            capturecalc = new CaptureCalc(victim, CatchCardLevel, CaptureBlock, victimemonster); 

            blackout = new BlackOut(768);
            blackout.SetAllColours(0, 0, 0.1f);
            blackout.SetAlpha(false, 0.21f, 0, 0.9f);

            // The player wins the first roll only with a strictly higher card result, while the
            // monster's bar takes a tie: with both results at 5, the player flag is false and the
            // monster flag is true.
            PowerbarPlayer = new PowerBarAndCharacter(CharacterType.Hero, capturecalc.MaxValue, true, capturecalc.First_CardLevel, capturecalc.FirstCardPowerResult, capturecalc.FirstCardPowerResult > capturecalc.FirstMonsterResult, 0, carddata.cardInfo.cardtype, capturecalc.FIRST_LuckBasePercentage);

            PowerBarMonster = new PowerBarAndCharacter(victimemonster, capturecalc.MaxValue, false, capturecalc.First_TotalMonsterPower, capturecalc.FirstMonsterResult, capturecalc.FirstMonsterResult >= capturecalc.FirstCardPowerResult, ThisParentVictim.ThisSkn, CardType.Count, 0);

            textbutton = new TextButton(Localization.GetText(183), 150);


            Net = new CardRendererer(true, -1);
            Net.SetNewCard(new Held_Card(carddata.cardInfo.cardtype, carddata.CardLevel));
            Net.SetAsCaptureHUDCard(); 


            if (CaptureBlock)
            {
                textbutton = new TextButton(Localization.GetText(445), 150);
            }

            textbutton.AddControllerButton(GameFlags.GetCorrectButtonFace(DecksAndDungeons.PlayerDir.ButtonPressed.Confirm), false);

            // Yoff works out to 200 × (multiplier − 1): at a multiplier of 1 it is 0 and the
            // button stays at y 660, and at 1.5 it is 100 and the button moves to 760.
            float Yoff = 200 * Galvovio.UltraWideSreenUpwardsMultiplier;

            Yoff -= 200;

            textbutton.vLocation = new Vector2(512f, 660 + Yoff);

            lerper = new LerpHandler_Float();

            // After a 0.6 delay, the button and headings slide in as Value goes from 1 to 0. The
            // button takes input only once Value is exactly 0.
            lerper.SetDelay(0.6f); 


            lerper.SetLerp(true, 1, 0, 3);




            VSKn = ThisParentVictim.ThisSkn;

            bgimage = new BGImage();
            bgimage.SetAlpha(0.8f);
            bgimage.SetAllColours(0.2f, 0.2f, 0.8f);




            // Drawn only for languages other than English; for English, DrawCaptureHUD draws the
            // heading text directly.
            headomg = new ScreenHeading(Localization.GetText(187), 500, false);




            barlines = new BarLines(); 


            question = new QuestionMarkButton();
            question.vLocation = new Vector2(900, 100);

            if (DebugFlags.IsPremiumPCVersion)
            {
                question.scale = RenderMath.GetPixelSizeBestMatch(1);
            }

            if (CaptureBlock)
            {
                bgimage.SetAllColours(0.8f, 0.3f, 0.2f);
                blackout.SetAllColours(0.1f, 0f, 0f);
                headomg = new ScreenHeading(Localization.GetText(446), 500, false);
                // A blocked round has no roll, so the first button press exits.
                WaitingForPlayerToQUit = true;
            }

        }


        /// <summary>
        /// Advances one frame. It returns true only on the frame the HUD has fully closed; every
        /// other path returns false.
        /// </summary>
        public bool UpdateCaptureHUD(Player player, float DeltaTime)
        {

            LerperForHeroAndNet.UpdateLerpHandler(DeltaTime);


            // While an information panel is open it takes the whole frame, and the HUD carries on
            // only once the panel's update returns false.
            if (infomanager != null)
            {
                if (infomanager.UpdateInformationManager(player, DeltaTime))
                {
                    return false;
                }
                else
                {
                    infomanager = null;
                }
            }

            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime * 5, true);

            if (question.UpdateQuestionMarkButton(Vector2.Zero, player))
            {
                // Info opens only when the button lerp is at rest at 0, not while the UI is still
                // sliding.
                if (lerper.Value == 0 && lerper.TargetValue == 0)
                {
                    infomanager = new InformationManager();
                    if (CaptureBlock)
                    {
                        infomanager.ActivateInformationForInfo(InfoManInfoType.CaptureRoundBlocked, player);
                    }
                    else
                    {
                        infomanager.ActivateInformationForInfo(InfoManInfoType.CaptureRoundOne, player);
                    }

                    return false;
                }
            }


            blackout.UpdateColours(DeltaTime);



            if (weaknessroller != null)
            {
                bool weaknesshaseexited;
                bool ChangeInformationToYouHaveFoundWithNotice, DoSpinOfPowerBall;

                weaknessroller.UpdateWeakness(DeltaTime, player, out weaknesshaseexited, blackout, out ChangeInformationToYouHaveFoundWithNotice, out DoSpinOfPowerBall);

                if (DoSpinOfPowerBall)
                {
                    heroandnet.SecureMonster(weaknessroller.WillWin);
                }

                // Same exit as quitting: the blackout fades, the hero and net slide out and the
                // monster bar leaves; the player bar already left when subduing began.
                if (weaknesshaseexited)
                {
                    blackout.SetAlpha(false, 0.3f, blackout.fAlpha, 0);
                    Exiting = true;
                    LerperForHeroAndNet.SetLerp(false, 0, 1, 3, true); 
                    PowerBarMonster.LerpOffFinal();
                }

                if (ChangeInformationToYouHaveFoundWithNotice)
                {
                    PowerBarMonster.ActivateCapture(weaknessroller.WillWin); 

                    // The capture is recorded when the calculated HealthResult is higher than
                    // Health, which is checked apart from the roller's WillWin, and never for a
                    // blocked monster.
                    if (capturecalc.HealthResult > capturecalc.Health)
                    {
                        if (!CaptureBlock)
                        {
                            player.livestats.AddCapturedMonster(vc, VSKn);

                            player.stats.TotalMonsersEverCaught++;
                            player.dailydata.CapturedAMonster();

                            player.livestats.inventory_CollectedThisRun.CapturedAMonster(vc, VSKn);
                        }
                    }
                }

            }

            // PowerbarPlayerFinishedLerp is reused for the monster bar's first out value. The
            // check before the monster update reads the player bar, and the check after it reads
            // the monster bar.
            bool PowerbarPlayerFinishedLerp, wee, PowerBarMonsterFinishedLerp;
            PowerbarPlayer.UpdatePowerBarAndCharacter(DeltaTime, out PowerbarPlayerFinishedLerp, out wee);

            // When the player bar is done, the button slides back in with text 132 in quit mode.
            if (PowerbarPlayerFinishedLerp)
            {
                textbutton.SetText(Localization.GetText(132));
                lerper.SetLerp(false, 1, 0, 3, true);
                lerper.SetDelay(0.2f);
                WaitingForPlayerToQUit = true;
            }

            PowerBarMonster.UpdatePowerBarAndCharacter(DeltaTime, out PowerbarPlayerFinishedLerp, out PowerBarMonsterFinishedLerp);

            if (PowerBarMonsterFinishedLerp)
            {
                // The swing starts when the monster bar reports its second flag and the player bar
                // reported wee in the same frame; it passes whether the card beat the monster
                // outright.
                if (wee)
                {
                    heroandnet.StartSwing(capturecalc.FirstCardPowerResult > capturecalc.FirstMonsterResult);
                }
            }

            // When the monster bar is done, the button returns with text 447 in subdue mode. If
            // quit mode is also set, the next press still quits.
            if (PowerbarPlayerFinishedLerp)
            {

                WaitingtoSubdue = true;

                textbutton.SetText(Localization.GetText(447));
                lerper.SetLerp(false, 1, 0, 3, true);
                lerper.SetDelay(0.2f);
            }

            heroandnet.UpdateHeroAndNetManager(DeltaTime);

            barlines.UpdateBarLines(DeltaTime);


            lerper.UpdateLerpHandler(DeltaTime);

            if (lerper.Value == 0)
            {
                if (textbutton.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
                {
                    if (WaitingForPlayerToQUit)
                    {
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.2f, 1, 0);
                        blackout.SetAlpha(false, 0.3f, blackout.fAlpha, 0);
                        Exiting = true;
                        LerperForHeroAndNet.SetLerp(false, 0, 1, 3, true); 
                        PowerbarPlayer.LerpOff(true, false);
                        PowerBarMonster.LerpOff(false, false);
                    }
                    else if (WaitingtoSubdue)
                    {
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0.2f, 1, 0);

                        WaitingtoSubdue = false;
                        // The second round starts from CaptureCalc's health values and
                        // SecondSafety; both bars lerp off, the monster's with its second flag
                        // set.
                        weaknessroller = new Weakness(capturecalc.Health, capturecalc.HealthResult, PowerBarMonster.OriginakMonsterName, capturecalc.SecondSafety);
                        PowerbarPlayer.LerpOff(true, false);
                        PowerBarMonster.LerpOff(false, true);
                    }
                    else
                    {
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.RollDice, 0, 1, 0);

                        PowerbarPlayer.StartRoll();
                        PowerBarMonster.StartRoll();
                    }
                    // Every press slides the button back out, which blocks further presses until a
                    // later event slides it in again.
                    lerper.SetLerp(false, 0, 1, 3, true);

                }
            }


            if (Exiting)
            {
                if (PowerbarPlayer.HasExited() && PowerBarMonster.HasExited() && blackout.fAlpha == 0)
                {
                    if (!DebugFlags.IsPremiumPCVersion)
                    {
                        DecksAndDungeons.Audio.MusicManager.playsong(DecksAndDungeons.Audio.SongTitle.RandomBattleMusic, true, true);
                    }
                    return true;
                }
            }

            return false;
        }




        /// <summary>
        /// Draw order sets layering: background, fog and particles first, then the bars, headings
        /// and button, the Weakness roller, the hero and net, and the information panel last so it
        /// covers the rest.
        /// </summary>
        public void DrawCaptureHUD()
        {
            bgimage.fAlpha = blackout.fAlpha;
            bgimage.DrawBGImage(Vector2.Zero, AssetContainer.pointspritebatch05);

            GamePlayManager.fogmanager.DrawFogManager(AssetContainer.pointspritebatch05, 1);

            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch05, blackout.fAlpha * 0.6f, 1); 


            if (weaknessroller == null)
            {
                PowerbarPlayer.DrawPowerBarAndCharacter(CaptureBlock);
            }
            PowerBarMonster.DrawPowerBarAndCharacter(CaptureBlock);




            // Headings follow the button lerper: at Value 1 they sit 400 pixels above their place,
            // and at 0 they are in position.
            if (PStats.thislanguage != Language.English)
            {
                headomg.DrawScreenHeading(new Vector2(512, 89 + lerper.Value * -400), AssetContainer.pointspritebatch05, 1f);
                TextFunctions.DrawJustifiedText(PowerBarMonster.MonsterName, 3f, new Vector2(512, 140 + lerper.Value * -400), new Color(ColourData.Gold), 1, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(PowerBarMonster.MonsterName, 1 * Galvovio.ScreenRationReductionMultiplier.Y, new Vector2(512, 119 + lerper.Value * -400), new Color(ColourData.Gold), 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false, true);
                TextFunctions.DrawJustifiedText(Localization.GetText(CaptureBlock ? 446 : 187), 1 * Galvovio.ScreenRationReductionMultiplier.Y, new Vector2(512, 89 + lerper.Value * -400), new Color(ColourData.Gold), 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false, true);
            }

            // The button drops by up to 768 pixels as Value rises to 1, which hides it while it
            // slides out.
            textbutton.DrawTextButton(new Vector2(0, lerper.Value * 768f), AssetContainer.pointspritebatch05, 1f);
            question.DrawQuestionMarkButton(new Vector2(0, lerper.Value * -400f), 1, AssetContainer.pointspritebatch05);


            if (weaknessroller != null)
            { 
                weaknessroller.DrawWeakness();
            }

            heroandnet.DrawHeroAndNetManager(new Vector2(LerperForHeroAndNet.Value * -900, 0));


            if (infomanager != null)
            {
                infomanager.DrawInformationManager(AssetContainer.pointspritebatch05);
            }

        }
    }
}
