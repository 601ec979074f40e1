/*
 * Draws the hero panel in the top bar: a portrait with a level badge, an XP bar with overall
 * progress text, and the selected pet when there is one. Only the premium PC build builds this
 * full panel; other builds construct a single level text box and draw only that. The constructor
 * fixes the layout sizes and computes the XP fill. UpdateHeroLevel rebuilds the pet renderer when
 * the selection changes. When called with RealTimeUpdate, it also reacts to XP gains and level-ups
 * posted in PlayerLiveStats, clearing those statics after use. One slide lerp, shared by update,
 * UpdateDuringExit and draw, moves the whole panel in and out.
 */
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay.HUD;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using System;
using GalvoVio.Localization;
using System.Linq;

namespace DecksAndDungeons.GenericUI.TopBarUI
{
    class HeroLevel
    {
        /// <summary>
        /// On PC this box is built but never drawn; draw uses it only off PC.
        /// </summary>
        StringInBox Tempo;

        /// <summary>
        /// Portrait frame size: the 40x40 sprite times Hero.scale, plus two frame-scale units on
        /// each axis.
        /// </summary>
        Vector2 VscaleHeroHead;
        /// <summary>
        /// XP frame size: 90 wide, and half the portrait height plus half a frame unit tall.
        /// </summary>
        Vector2 VscaleHeroXP;
        /// <summary>
        /// Pet frame size: a square whose side is the XP frame's height.
        /// </summary>
        Vector2 VscalePet;

        GameObject Hero;
        GameObject HeroWhite;
        GameObject LevelFrame;
        GameObject LevelFrameWhite;
        GameObjectNineSlice Frame;

        string Threat;

        string Progress = "";

        GameObject XPBar;
        GameObject XPBarInner;
        GameObject XPBarBack;

        Vector2 XPBarScale;
        Vector2 XPBarFullnessScale;

        /// <summary>
        /// Compared by reference on each update; any change rebuilds the pet renderer.
        /// </summary>
        DecksAndDungeons.PlayerDir.Mnstr.MonsterPet selectedPet;


        //Most upto pate value for level
        int HeroIntLevel;

        SimpleEnemyRenderer simplecharacterrenderer;

        /// <summary>
        /// Draw adds Value * 300 pixels vertically, so -1 is 300 above rest.
        /// </summary>
        LerpHandler_Float lerper;

        /// <summary>
        /// Used only for its alpha and colour, which fade the "+N", "Max" or "Level Up" text. It
        /// starts at alpha 0, so nothing shows before an XP event.
        /// </summary>
        GameObject NewXP;
        string stringfornewXP;

        /// <summary>
        /// Set on a level-up; no method in this class clears it.
        /// </summary>
        internal static bool ForceHeroHPToFull = false;

        public HeroLevel(Player player, bool WillLerpOn)
        {
            // Off PC the constructor stops here, so every field below stays unset.
            if(DebugFlags.IsPremiumPCVersion == false)
            {
                Tempo = new StringInBox("Lvl: " + (player.stats.GetPlayerLevel() + 1).ToString(), 2, 40, true);
                return;
            }

            NewXP = new GameObject();
            NewXP.SetAlpha(0f);

            lerper = new LerpHandler_Float();

            // With WillLerpOn the panel starts 300 pixels up and slides down; otherwise no slide
            // is started here.
            if(WillLerpOn == true)
                lerper.SetLerp(true, -1, 0, 3, true);

            Tempo = new StringInBox(string.Format(Localization.GetText(143), player.stats.GetPlayerLevel() + 1), 2, 40, true);

            Frame = new GameObjectNineSlice(new Rectangle(13, 23, 9, 9), 3);         
            Frame.scale= RenderMath.GetPixelSizeBestMatch(1.5f);

            //Starting assets
            Hero = new GameObject();
            Hero.DrawRect = new Rectangle(902, 88, 40, 40);
            Hero.scale = RenderMath.GetPixelSizeBestMatch(1f);
            Hero.vLocation = new Vector2(40, 30 * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            VscaleHeroHead = new Vector2(Hero.DrawRect.Width * Hero.scale, Hero.DrawRect.Height * Hero.scale);
            Hero.SetDrawOriginToCentre();


           
            // With Hero.scale s and frame scale f, the portrait frame is 40s + 2f on each side.
            VscaleHeroHead += new Vector2(Frame.scale*2, Frame.scale * 2);
           
            HeroIntLevel = player.stats.GetPlayerLevel();

            // Built from Hero, then switched to the white sprite and hidden. A level-up fades it
            // as a flash over the portrait.
            HeroWhite = new GameObject(Hero);
            HeroWhite.DrawRect= new Rectangle(946, 88, 40, 40);
            HeroWhite.SetAlpha(0);

            LevelFrame = new GameObject();
            LevelFrame.scale = Hero.scale;
            LevelFrame.DrawRect = new Rectangle(900, 131, 26, 26);

            LevelFrameWhite = new GameObject(LevelFrame);
            LevelFrameWhite.DrawRect = new Rectangle(927, 131, 26, 26);

            // Needs VscaleHeroHead and Frame to be set, so this call must stay after them.
            SetThreat(player);
        }

        void SetThreat(Player player)
        {
            VscaleHeroXP = new Vector2(90, VscaleHeroHead.Y * 0.5f);       
            VscaleHeroXP.Y += Frame.scale * 0.5f;

            

            XPBar = new GameObject();
            XPBar.DrawRect = Game1.WhitePixelRect;
            XPBar.SetDrawOriginToPoint(DrawOriginPosition.Left);

            XPBarBack = new GameObject(XPBar);
            XPBarBack.SetAllColours(Vector3.Zero);

           

            XPBar.SetAllColours(new Vector3(30, 78, 159) / 255);

            XPBarInner = new GameObject(XPBar);
            XPBarInner.SetAllColours(new Vector3(53, 109, 206) / 255);

            // Rounded to one decimal place; for example, 42.37 shows as "PROGRESS: 42.4%".
            Progress = "PROGRESS: " + Math.Round(player.stats.GetProgressOverAllTowers(player),1).ToString() + "%";

            bool Max = false;
            // The fill is current XP over the XP needed for the next level. For example, 30 of 120
            // gives 0.25, a bar 15 of 60 pixels wide. The Max flag pins the fill to 1.
            float XpFullNess = (float)player.stats.GetXPProgress() / (float)player.livestats.GetXPForNextLevel(player.stats.GetPlayerLevel() + 1, out Max);

            if (Max == true)
                XpFullNess = 1;

            XPBarScale = new Vector2(60, 8);
            XPBarFullnessScale = XPBarScale;
            XPBarFullnessScale.X *= XpFullNess;
        }

        void SetPet(Player player)
        {
            VscalePet = new Vector2(VscaleHeroXP.Y , VscaleHeroXP.Y) ;

            // Called from the update whenever the selection differs from selectedPet, including
            // when the selection becomes null.
            selectedPet = player.petmonsters.GetSelectedPetMonster_MonsterPet();
          
            if (selectedPet != null)
            {
                simplecharacterrenderer = new SimpleEnemyRenderer(selectedPet.monster, false, selectedPet.Skin);
                // Fits the sprite inside the square minus two frame units, using the smaller axis
                // ratio so its shape is kept. For example, 20 pixels of room and a 40x20 sprite
                // give min(0.5, 1) = 0.5.
                simplecharacterrenderer.scale = Math.Min((VscalePet.X - Frame.scale*2) / simplecharacterrenderer.DrawRect.Width, (VscalePet.Y - Frame.scale * 2) / simplecharacterrenderer.DrawRect.Height);
            }
            else
            {
                simplecharacterrenderer = null;
            }
               

        }

        //If level changed we need to know
        public void UpdateHeroLevel(Player player, float DeltaTime, bool RealTimeUpdate = false)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                lerper.UpdateLerpHandler(DeltaTime);


                // selectedPet starts null, so the first update that finds a selected pet builds
                // its renderer.
                if (selectedPet != player.petmonsters.GetSelectedPetMonster_MonsterPet())
                { 
                    SetPet(player);
                }

                // Colour fades and XP events advance only in real-time calls; otherwise the
                // PlayerLiveStats values are left for a later real-time call.
                if(RealTimeUpdate == true)
                {
                    HeroWhite.UpdateColours(DeltaTime);
                    NewXP.UpdateColours(DeltaTime);
                    XPBar.UpdateColours(DeltaTime);
                                        
                    

                    // A gain or a level-up recomputes the fill from current stats. It also starts
                    // the bar colour flash and the NewXP fade that shows the floating text.
                    if (PlayerLiveStats.NewXPForHUD > 0 || PlayerLiveStats.LevelledUp == true)
                    {
                        bool Max = false;
                        float XpFullNess = (float)player.stats.GetXPProgress() / (float)player.livestats.GetXPForNextLevel(player.stats.GetPlayerLevel() + 1, out Max);


                        XPBarFullnessScale = XPBarScale;
                        XPBarFullnessScale.X *= XpFullNess;

                        XPBar.SetPrimaryColours(0.3f, Vector3.One);
                        NewXP.SetAlpha(false,0.5f ,1, 0);
                        NewXP.SetColourDelay(1);
                        stringfornewXP = "+" + PlayerLiveStats.NewXPForHUD.ToString();                        
                        // Zeroed here so the same gain is not shown again on the next update.
                        PlayerLiveStats.NewXPForHUD = 0;

                        if (Max == true)
                            stringfornewXP = "Max";

                    }

                    // Runs after the XP block, so "Level Up" replaces "+N" or "Max" for this
                    // event. It refreshes the badge level, clears the flag, starts the portrait
                    // flash and sets ForceHeroHPToFull.
                    if (PlayerLiveStats.LevelledUp == true)
                    {
                        GamePlay.HUD.CHaracterHUD.levelUp.LevelUpEffect.ActivateEffect = true; 
                        stringfornewXP = "Level Up";
                        HeroIntLevel = player.stats.GetPlayerLevel();
                        PlayerLiveStats.LevelledUp = false;
                        HeroWhite.SetAlpha(false, 0.5f, 0.8f, 0);
                        HeroWhite.SetColourDelay(1);
                        ForceHeroHPToFull = true;

                    }
                }
            }
        }

        public void UpdateDuringExit(float DeltaTime)
        {
            // Starts the slide toward -1 only when that is not already the target, so repeated
            // calls do not restart it.
            if(lerper.TargetValue != -1)
                lerper.SetLerp(false, 0, -1, 3, true);

            lerper.UpdateLerpHandler(DeltaTime);
        }


        public void DrawHeroLevel(Microsoft.Xna.Framework.Graphics.SpriteBatch usethisbatch)
        {
            // Off PC only the level box is drawn, at a fixed spot.
            if(DebugFlags.IsPremiumPCVersion == false)
            {
                Tempo.DrawStringInBox(new Vector2(80, 15 * Galvovio.ScreenRatioUpwardsMultiplier.Y), AssetContainer.pointspritebatch05, 1, 1, false);
                return;
            }
            Vector2 LerpOFfset = new Vector2(0, lerper.Value * 300);

            //Leveler dude TOP THING
            Frame.DrawGameObjectNineSlice(usethisbatch, AssetContainer.SpriteSheet, Hero.vLocation + LerpOFfset, VscaleHeroHead * Galvovio.ScreenRatioUpwardsMultiplier) ;
            Hero.Draw(usethisbatch, AssetContainer.Interiors, LerpOFfset);
            if (HeroWhite.fAlpha > 0)
                HeroWhite.Draw(usethisbatch, AssetContainer.Interiors, LerpOFfset);
            

            //Level frame
            Vector2 VDirectionOffet = Hero.vLocation + LerpOFfset + new Vector2(-Hero.scale * (Hero.DrawRect.Width / 2), -Hero.scale * (Hero.DrawRect.Height / 2));

          
            LevelFrame.scale = Hero.scale * 0.5f;
            LevelFrame.Draw(usethisbatch, AssetContainer.Interiors, VDirectionOffet);

            LevelFrame.SetDrawOriginToCentre();
            // The badge prints HeroIntLevel as stored, while the level text box adds 1 to the
            // stats level.
            TextFunctions.DrawJustifiedText(HeroIntLevel.ToString(), RenderMath.GetPixelSizeBestMatch(1), VDirectionOffet + new Vector2(0.5f, LevelFrame.scale * 2 * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1, AssetContainer.springFont, usethisbatch, false, false);

            // Places the XP frame right of the portrait, with its centre half the two widths apart
            // less one frame unit, and lifts it by half its height. For example, a head width of
            // 44 gives (90 + 44) * 0.5 - Frame.scale.
            VDirectionOffet = new Vector2((VscaleHeroXP.X + VscaleHeroHead.X) * 0.5f, (VscaleHeroXP.Y) * (-0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y));          
            VDirectionOffet += LerpOFfset;

            VDirectionOffet.X -= (Frame.scale );
            VDirectionOffet.Y += Frame.scale * 0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            //XP Frame
            Frame.DrawGameObjectNineSlice(usethisbatch, AssetContainer.SpriteSheet, Hero.vLocation + VDirectionOffet, VscaleHeroXP * Galvovio.ScreenRatioUpwardsMultiplier);

            //XP Text and Stats
            float scaler = RenderMath.GetPixelSizeBestMatch(1);
            // The text starts 4 scaled pixels inside the XP frame's left edge and 7 pixels above
            // its centre line.
            Vector2 XPText = Hero.vLocation + VDirectionOffet + new Vector2(VscaleHeroXP.X * -0.5f + 4 * scaler, -7 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            TextFunctions.DrawTextWithDropShadow("XP", scaler, XPText , Color.White, 1, AssetContainer.springFont, usethisbatch);
          
            // The black back bar is drawn at the full 60x8, then the blue fill on top from the
            // same left origin, so the fill grows rightward.
            XPBarBack.Draw(usethisbatch, AssetContainer.SpriteSheet, XPText + new Vector2(13, 3.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y), XPBarScale);
            XPBar.Draw(usethisbatch, AssetContainer.SpriteSheet,XPText + new Vector2(13, 3.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y), XPBarFullnessScale);

            if (NewXP.fAlpha > 0)
            {
                TextFunctions.DrawTextWithDropShadow(stringfornewXP, scaler, XPText + new Vector2(85, 0 * Galvovio.ScreenRatioUpwardsMultiplier.Y), NewXP.GetColour(), NewXP.fAlpha, AssetContainer.springFont, usethisbatch, false, true);
            }

            // The progress text sits on the lower line of the same XP frame.
            TextFunctions.DrawTextWithDropShadow(Progress, scaler, Hero.vLocation + VDirectionOffet + new Vector2(VscaleHeroXP.X * -0.5f + 4*scaler, 2 * Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1, AssetContainer.springFont, usethisbatch, false);

            if (simplecharacterrenderer != null)
            {
                // Mirrors the XP frame offset but downward, placing the pet square under it beside
                // the portrait.
                VDirectionOffet = new Vector2((VscalePet.X + VscaleHeroHead.X) * 0.5f, (VscalePet.Y) * (0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y));

                //Hack
                VDirectionOffet.X -= (Frame.scale);
                VDirectionOffet.Y -= Frame.scale * 0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                VDirectionOffet += LerpOFfset;

                //Pet Frame
                Frame.DrawGameObjectNineSlice(usethisbatch, AssetContainer.SpriteSheet, Hero.vLocation + VDirectionOffet, VscalePet * Galvovio.ScreenRatioUpwardsMultiplier);
                simplecharacterrenderer.DrawSimpleEnemyRenderer(Hero.vLocation + VDirectionOffet, usethisbatch);

            }

        }
    }
}
