/*
 * Builds the reputation panel for the selected dungeon. A vertical bar animates from the value
 * before REPBoost was added up to the current progress. Above the bar, the first enemy unlocked at
 * the next reputation level appears as a black silhouette over a spinning effect, with localised
 * text above and below. Boss blocking and the level cap both zero REPBoost and show a full bar,
 * each with its own top text. The owner updates it each frame and draws it at X = 100.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System.Collections.Generic;
using Objects = GalvoVio.Objects;

namespace DecksAndDungeons.Results.MonsterProgress.RepBar
{
    class RepBarManager
    {
        VertBar vertbar;

        Enemy_Data.SimpleEnemyRenderer simplecharacterrenderer;

        Objects.DualSinOscillator dualsin1;
        Objects.DualSinOscillator dualsin;
        CardShop.CardReveal.CardsForReveal.SpinnyStuff spinner;


        bool ISATMAX;
        bool IsBlockedByBoss;

        string TopText;
        SimpleTextHandler simpletext;

        float TextScale;
        public RepBarManager(Player player)
        {
            dualsin = new Objects.DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 3, 3);
            dualsin1 = new Objects.DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 3, 3);

            // Current is the progress toward the next level, and Max is the amount that level
            // needs.
            int _Current = player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].GetUnvallidatedValue();
            int _Max = player.livestats.GetRepRequiredForNextevel(player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon), GameFlags.SelectedDungeon);

            // When a boss blocks progress, the bar is shown full and the gained amount is dropped,
            // so nothing animates.
            if (player.stats.GetBossBlocking(GameFlags.SelectedDungeon) == true)
            {
                IsBlockedByBoss = true;

                _Current = _Max;
                player.livestats.REPBoost = 0;
            }


            int Lvl = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);



            // Level 29 is treated as the cap: the bar is set to 100 of 100 with no gain,
            // overriding the boss case above.
            if (Lvl == 29)
            {
                ISATMAX = true;

                _Current = 100;
                _Max = 100;
                player.livestats.REPBoost = 0;
            }

            vertbar = new VertBar(_Max, _Current, player.livestats.REPBoost);
            spinner = new CardShop.CardReveal.CardsForReveal.SpinnyStuff(Cards.RarityType.Rare, false, true);


            List<GData.Enmy> EnemyList = new List<GData.Enmy>();

            // Collects each enemy of the selected tower whose RepLock is one above the current
            // level. Only the first is shown; with none, the silhouette and spinner are skipped
            // when drawing.
            for (int i = 0; i < (int)Characters.CharacterType.FullCount; i++)
            {
                GData.Enmy enmy = GData.EnmyDta.GetEnemy((Characters.CharacterType)i);

                if (enmy != null && enmy.RepLock == Lvl+1 && enmy.Tower == ((int)GameFlags.SelectedDungeon))
                    EnemyList.Add(enmy);
            }


            if (EnemyList.Count > 0)
            {
                simplecharacterrenderer = new Enemy_Data.SimpleEnemyRenderer(EnemyList[0].character, false, 0, false);

                simplecharacterrenderer.SetAllColours(0, 0, 0);
            }

      

            spinner.StartFlip();

            // Top text priority is the cap, then the boss block, then the normal message.
            if (ISATMAX == true)            
                TopText = Localization.GetText(946);            
            else if (IsBlockedByBoss == true)
                TopText = Localization.GetText(945);
            else
                TopText = Localization.GetText(947);

            TextScale = 3 *Galvovio.UltraWideSreenDownardsMultiplier;

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                TextScale = RenderMath.GetPixelSizeBestMatch(1.5f);
            }

            simpletext = new GenericUI.SimpleTextHandler(TopText, true, 0.2f, TextScale);
                simpletext.AutoCompleteParagraph();

            // Colours the whole paragraph goldenrod after it is built.
            simpletext.paragraph.linemaker.SetAllColours(Color.Goldenrod.ToVector3());
        }

        public void UpdateRepBarManager(float DeltaTime)
        {
            dualsin1.UpdateDualSinOscillator(DeltaTime);
            dualsin.UpdateDualSinOscillator(DeltaTime);
            spinner.UpdateSpinnySTuff(DeltaTime);
            vertbar.UpdateVertBar(DeltaTime);
            simpletext.UpdateSimpleTextHandler(DeltaTime);
        }
        public void DrawRepBarManager()
        {
            float X = 100;

            simpletext.DrawSimpleTextHandler(new Vector2(X, 70), 1, AssetContainer.pointspritebatch);

            if (simplecharacterrenderer != null)
            {
                // The spinner draws first as a backdrop; the renderer's colour and alpha are then
                // set back to opaque black so the enemy draws as a silhouette.
                simplecharacterrenderer.SetAllColours(1, 0, 0);
                simplecharacterrenderer.SetAlpha(0.3f);
                spinner.DrawSpinnySTuff(new Vector2(X, 150), 0.3f, AssetContainer.pointBlendBatch02, 1.6f);


                simplecharacterrenderer.scale = 2 * Galvovio.UltraWideSreenDownardsMultiplier;
                simplecharacterrenderer.SetAlpha(1);
                simplecharacterrenderer.SetAllColours(0, 0, 0);
                simplecharacterrenderer.DrawSimpleEnemyRenderer(new Vector2(X, 150), AssetContainer.pointspritebatch03);
            }

            vertbar.DrawVertBar(new Vector2(X, 700));

            string BottomText = Localization.GetText(948);


            // Only the capped state changes the bottom text; the boss-blocked and normal states
            // both use entry 948.
            if(ISATMAX == true)            
                BottomText = Localization.GetText(511);            
            else if (IsBlockedByBoss == true)
                BottomText = Localization.GetText(948);
            else
                BottomText = Localization.GetText(948);


            TextFunctions.DrawJustifiedText(BottomText, TextScale * Galvovio.UltraWideSreenDownardsMultiplier, new Vector2(X, 730), Color.Goldenrod,
                                1, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }
    }

    /// <summary>
    /// Vertical bar that fills upward from its bottom origin: a dark section marks the target fill,
    /// and a bright fill grows over it from the starting fill to the target.
    /// </summary>
    class VertBar
    {
        GameObject Frame;
        GameObject Inner;
        GameObject Fullness;

        GameObject NewBit;

        Vector2 VSCale;

        Vector2 FrameBuffer;

        float f_Fullness;
        float f_TargetFulness;

        LerpHandler_Float lerper;
        public VertBar(int Max, int Current, int NewStuff)
        {
           

            lerper = new LerpHandler_Float();
            // After a 1-second delay the value runs from 0 to 1 over 1.5 seconds and drives the
            // growth of the bright fill.
            lerper.SetLerp(true, 0, 1, 1.5f);
            lerper.SetDelay(1);




            Frame = new GameObject();
            Frame.DrawRect = Game1.WhitePixelRect;
            Frame.SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            Inner = new GameObject(Frame);
            Fullness = new GameObject(Frame);
            NewBit = new GameObject(Frame);

            Frame.SetAllColours(0.4f, 0.4f, 0);
            Inner.SetAllColours(0, 0, 0);
            Fullness.SetAllColours(0.9f, 0.9f, 0);
            NewBit.SetAllColours(0.4f, 0.3f, 0);
            
            Frame.SetAllColours(0.4f, 0.4f, 0);


            // Bar size in draw units, 24 wide and 500 tall; the premium PC build halves the width
            // and the frame border.
            VSCale = new Vector2(24, 500);

            FrameBuffer = new Vector2(8, 8 *Galvovio.ScreenRatioUpwardsMultiplier.Y);

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                VSCale.X *= 0.5f;
                FrameBuffer *= 0.5f;
            }

            // Example: Max 200, Current 150 and NewStuff 50 give a start of 0.5 and a target of
            // 0.75. Both are clamped to 0..1, so the fill never runs past the bar's ends.
            f_Fullness = (float)(Current - NewStuff) / Max;
            f_Fullness = MathHelper.Clamp(f_Fullness, 0, 1);

            f_TargetFulness = (float)(Current ) / Max;
            f_TargetFulness = MathHelper.Clamp(f_TargetFulness, 0, 1);
        }
        public void UpdateVertBar(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawVertBar(Vector2 Offset)
        {
            // The frame is drawn larger by FrameBuffer and shifted down by half its height, so it
            // extends half a buffer past the bar at both the top and the bottom.
            Frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0, FrameBuffer.Y * 0.5f), VSCale + FrameBuffer);

            Inner.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale);
            NewBit.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale * new Vector2(1, f_TargetFulness));


            // Draw order matters: frame, black inner, the darker new-gain section at the target
            // height, then the bright fill, interpolated by lerper.Value, on top.
            Fullness.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale * new Vector2(1, f_Fullness + ((f_TargetFulness - f_Fullness) * lerper.Value)));
        }
    }


}
