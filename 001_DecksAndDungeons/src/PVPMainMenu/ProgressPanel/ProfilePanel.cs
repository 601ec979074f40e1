/*
 * Draws a player's PVP profile card and the small widgets it is built from. ProfilePanel combines
 * a nine-slice frame, a ProfilePortrait, a scrolling name, an animated score, a PVPMedal and a
 * leaderboard rank badge. One float lerper slides the whole card in horizontally, and two optional
 * lerpers count the score and then the rank from old to new values. ProfilePortrait draws a
 * character or special icon inside a coloured square frame and flashes when tapped, and PVPMedal
 * maps a MedalType to its sprite and localized name.
 */
using System;
using System.Text;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalvoVio.Localization;


using DecksAndDungeons.GenericUI;
using DecksAndDungeons.PlayerDir.PVP;

namespace DecksAndDungeons.PVPMainMenu.ProgressPanel
{
    class MedalData
    {

        /// <summary>
        /// Maps a value to a band from 0 to 4: below 5 gives 0, 5–19 gives 1, 20–29 gives 2, 30–39
        /// gives 3, and 40 or more gives 4. For example, 25 returns 2, and any negative value
        /// returns 0.
        /// </summary>
        public int GG(int Values)
        {
            if (Values < 5)
                return 0;
            else
                if (Values < 20)
                return 1;
            else
                    if (Values < 30)
                return 2;
            else
                        if (Values < 40)
                return 3;
            return 4;
        }
    }

    class ProfilePanel
    {

        public Microsoft.Xna.Framework.Vector2 Location;
        Microsoft.Xna.Framework.Vector2 VSCALE;
        SimpleTextHandler simpletext;
        GenericUI.StringInBox NameString;
        GenericUI.StringInBox ScoreBox;
        GenericUI.StringInBox Participation;
        GalvoVio.UIBar bar;
        PVPMedal medal;
        /// <summary>
        /// These only exist when the constructor was given a differing new value. A null lerper
        /// means the start value is shown unchanged.
        /// </summary>
        GalvoVio.LerpHandler_Float ScoreDisplayValueLerper;
        GalvoVio.LerpHandler_Float RankDisplayValueLerper;
        int StartScore;
        int EndScore;
        int StartRank;
        int EndRank;

        string Name;
        public GalvoVio.LerpHandler_Float lerper;
        GalvoVio.GameObject LeaderBoardRank;
        GalvoVio.Text.StringScroller textscroller;
        /// <summary>
        /// NewRank and NewScore default to -1, which means there is no change to animate.
        /// </summary>
        public ProfilePanel(String _Name, int ProfileImage, MedalType medaltype, int LeaderboardRank, int Score, int NewRank = -1, int NewScore = -1)
        {

            this.LeaderBoardRank = new GalvoVio.GameObject();
            // The badge sprite is chosen by rank band: 1–10, 11–100, 101–1000, then anything
            // higher. A negative rank also lands in the first band.
            if (LeaderboardRank < 11)
                this.LeaderBoardRank.DrawRect = new Microsoft.Xna.Framework.Rectangle(527, 929, 64, 64);
            else
                if (LeaderboardRank < 101)
                this.LeaderBoardRank.DrawRect = new Microsoft.Xna.Framework.Rectangle(462, 929, 64, 64);
            else
                    if (LeaderboardRank < 1001)
                this.LeaderBoardRank.DrawRect = new Microsoft.Xna.Framework.Rectangle(397, 929, 64, 64);
            else
                        this.LeaderBoardRank.DrawRect = new Microsoft.Xna.Framework.Rectangle(332, 929, 64, 64);


            this.LeaderBoardRank.SetDrawOriginToCentre();
            float Width = 70;
            this.NameString = new StringInBox(_Name,
     3, Width);
            this.ScoreBox = new StringInBox(GalvoVio.Localization.Localization.GetText(732),
     3, Width);

            // MedalType.Count, which PVPMedal also treats as inactive, switches the participation
            // label to a different localized text.
            if (medaltype == MedalType.Count)
                this.Participation = new StringInBox(GalvoVio.Localization.Localization.GetText(927),
     3, Width);
            else
                this.Participation = new StringInBox(GalvoVio.Localization.Localization.GetText(733),
         3, Width);

            Name = _Name;
            textscroller = new GalvoVio.Text.StringScroller(70, Name, AssetContainer.springFont);

            this.StartScore = Score;
            this.EndScore = NewScore;

            // The score only animates when a new score is given and differs from the old one. For
            // example, Score 100 and NewScore 120 count up from 100 to 120 with a green box, while
            // a drop tints the box red. A negative old score is replaced by the new one, so the
            // count then holds still.
            if (StartScore != EndScore && NewScore != -1)
            {
                if (StartScore < 0)
                    StartScore = EndScore;

                this.ScoreDisplayValueLerper = new LerpHandler_Float();
                this.ScoreDisplayValueLerper.SetLerp(true, 0, 1, 2);
                this.ScoreDisplayValueLerper.SetDelay(0.2f);
                if (StartScore < EndScore)
                {
                    this.ScoreBox.SetAllColours(0, 0.5f, 0);
                }
                else
                    this.ScoreBox.SetAllColours(0.5f, 0, 0);


            }

            // Clamps any remaining negative start score to 0 before it is displayed.
            if (StartScore < 0)
                StartScore = 0;

            this.StartRank = LeaderboardRank;
            this.EndRank = NewRank;

            // The rank only animates when NewRank is 0 or more and differs from the old rank. A
            // negative old rank counts up from 0, and the badge is half transparent while this is
            // set up.
            if (StartRank != EndRank && NewRank > -1)
            {
                if (StartRank < 0)
                    StartRank = 0;
                this.RankDisplayValueLerper = new LerpHandler_Float();
                this.RankDisplayValueLerper.SetLerp(true, 0, 1, 2);
                this.RankDisplayValueLerper.SetDelay(0.2f);
                this.LeaderBoardRank.SetAlpha(0.5f);

            }

            medal = new PVPMedal(medaltype);

            // This fallback runs after NameString and textscroller were built from the raw name,
            // so only simpletext gets "NoName".
            if (Name == null)
                Name = "NoName";
            this.frame = new GameObjectNineSlice(new Microsoft.Xna.Framework.Rectangle(101, 650, 21, 21),
                7);

            this.frame.scale = 2;
            lerper = new LerpHandler_Float();
            // This is the card's slide-in. Value runs from 1 to 0, and both Update and Draw add
            // Value × 1024 to X, so the card starts 1024 units right and ends at Location.
            lerper.SetLerp(true, 1, 0, 3);


            profileportrait = new ProfilePortrait(ProfileImage, 2);

            profileportrait.Location.X = -150;

            // The card size, used both for the frame drawn in DrawProfilePanel and for the tap
            // area tested in UpdateProfilePanel.
            this.VSCALE = new Microsoft.Xna.Framework.Vector2(400, 150);

            this.simpletext = new SimpleTextHandler(Name + 
                "~" + GalvoVio.Localization.Localization.GetText(734) + LeaderboardRank.ToString() + 
                "~" + GalvoVio.Localization.Localization.GetText(732)+ Score.ToString(), false, 0.9f, 3 * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier);

            this.bar = new GalvoVio.UIBar(new Microsoft.Xna.Framework.Vector2(200, 20 * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y), 2, Game1.WhitePixelRect);
            bar.SetFullness(0.6f);
            bar.SetUpGreenBar();

            this.simpletext.Location = new Microsoft.Xna.Framework.Vector2(-100, -50);


            this.simpletext.paragraph.linemaker.SetAllColours(ColourData.Gold);



            this.medal.vLocation = new Microsoft.Xna.Framework.Vector2(400, 0);
            this.medal.scale = 2;
        }

        /// <summary>
        /// Resets the slide lerper with both end values at 0, so its Value, and with it the slide
        /// offset, stays 0.
        /// </summary>
        public void ForceompleteLerp()
        {
            lerper.SetLerp(true, 0, 0, 1);
        }
        GameObjectNineSlice frame;
        ProfilePortrait profileportrait;

        public bool UpdateProfilePanel( float DeltaTime,Player player, Microsoft.Xna.Framework.Vector2 Offset)
        {
            textscroller.UpdateStringScroller(DeltaTime);
            if (ScoreDisplayValueLerper != null)
            {
                this.ScoreDisplayValueLerper.UpdateLerpHandler(DeltaTime);
            }

            if (RankDisplayValueLerper != null)
            {
                // The rank count waits until the score count is complete or absent, so the two
                // animate one after the other.
                if (ScoreDisplayValueLerper == null || ScoreDisplayValueLerper.IsComplete())
                    this.RankDisplayValueLerper.UpdateLerpHandler(DeltaTime);
            }


            this.simpletext.UpdateSimpleTextHandler(DeltaTime);
            this.lerper.UpdateLerpHandler(DeltaTime);
            // These are the same offset steps as in DrawProfilePanel, so the tap area follows the
            // card while it slides.
            Offset.X += this.lerper.Value * 1024;
            Offset += this.Location;
            // True when the first multi-touch tap has an X above 0 and falls inside the
            // VSCALE-sized area at the card's current position.
            return player.player.touchinput.MultiTouchTapArray[0].X > 0
                && MathStuff.CheckPointCollision(true,
                Offset, 1, VSCALE.X, VSCALE.Y, player.player.touchinput.MultiTouchTapArray[0]);
        }
        public void DrawProfilePanel(SpriteBatch spritebatch, Microsoft.Xna.Framework.Vector2 Offset, bool AddOne = false)
        {
            Offset.X += this.lerper.Value * 1024;
            Offset += this.Location;
            this.frame.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, VSCALE);

            this.profileportrait.DrawProfilePortrait(Offset, spritebatch);
            // Text placement, alphas, and the medal's place and scale are reassigned on every
            // draw, which replaces the medal values set in the constructor.
            this.NameString.vLocation = new Vector2(-110, -50);
            this.NameString.fAlpha = 0.5f;
            // The box text is replaced each draw with the scroller's current string.
            this.NameString.SetText(textscroller.GetString());
            this.NameString.DrawStringInBox(Offset, spritebatch, 1, 1);

            this.ScoreBox.vLocation.X = -110;
            this.ScoreBox.fAlpha = 0.2f;
            this.ScoreBox.VScale.Y = 10 * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            this.ScoreBox.DrawStringInBox(Offset, spritebatch, 1, 1);

            // YY measures how far the screen multipliers move the score text from its base spot.
            // With both multipliers at 1 it is 0, and the score sits at Offset + (-20, -10). With
            // ScreenRationReductionMultiplier.Y = 1.5 it becomes 6, which gives a Y of -4.
            float YY =  12 * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
            YY -= 12;
            YY += 10 * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            YY -= 10;
            int Score = this.StartScore;
            if (this.ScoreDisplayValueLerper != null)
            {
                // Interpolates the shown score. Going from 100 to 120 at Value 0.5 shows 110, and
                // the int cast truncates toward zero.
                Score = this.StartScore + (int)((EndScore - StartScore) * ScoreDisplayValueLerper.Value);
            }

            TextFunctions.DrawTextWithDropShadow(Score.ToString(), 0.2f, Offset + new Vector2(-20, -(10f - YY)), Microsoft.Xna.Framework.Color.Goldenrod, 1, AssetContainer.CleanFont, spritebatch);

            this.frame.SetAllColours(0.6f, 0.2f, 0.6f);

            this.Participation.fAlpha = 0.2f;
            this.Participation.vLocation = this.NameString.vLocation;
            // Mirrors the name's Y, so with the name at (-110, -50) the participation label sits
            // at (-110, 50).
            this.Participation.vLocation.Y *= -1;
            this.Participation.DrawStringInBox(Offset, spritebatch, 1, 1);

            this.medal.vLocation = new Vector2(30, 50);
            this.medal.scale = 1 * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier ; 
            this.medal.DrawPVPMedal(Offset, spritebatch);

       
            this.LeaderBoardRank.scale = 1.2f;
            // Everything after this point is drawn 150 units right of the card origin.
            Offset.X += 150;


            // A negative StartRank hides both the badge and its number.
            if (StartRank > -1)
            {

                LeaderBoardRank.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);
               int LocalStartRank = StartRank;

                if (this.RankDisplayValueLerper != null)
                {
                    // The int cast truncates toward zero: going from 50 to 40 at Value 0.5 gives A
                    // = -5, so 45 is shown.
                    int A = (int)((EndRank - StartRank) * RankDisplayValueLerper.Value);
                    LocalStartRank = StartRank + A;
                }


                int AddOneAmount = 0;

                // AddOne only raises the drawn number by 1; StartRank and EndRank are left
                // unchanged.
                if (AddOne)
                {
                    AddOneAmount = 1;
                }

                // The text scale comes from measuring the rank text against "99". It is capped at
                // 1.29 × the ultra-wide multiplier, and the text is then drawn at 1.5 times that
                // factor.
                float FFFF = TextFunctions.GetStringPercentageReScaledToSpecificLength((LocalStartRank + AddOneAmount).ToString(), "99", AssetContainer.ChevyRayRoundabout);

              

                FFFF = Math.Min(FFFF, 1.29f * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier);

                TextFunctions.DrawJustifiedText((LocalStartRank + AddOneAmount).ToString(), 1.5f * FFFF,
                    this.LeaderBoardRank.vLocation + Offset + new Vector2(0, 15 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1, AssetContainer.ChevyRayRoundabout, spritebatch);
            
            }

        }







    }

    /// <summary>
    /// A square backdrop drawn from gameobject at two sizes, with the portrait sprite over it and a
    /// flash overlay that shows on taps.
    /// </summary>
    class ProfilePortrait
    {
        public GameObject gameobject;
        public GameObject Portrait;
        Microsoft.Xna.Framework.Graphics.Texture2D Portraittexture;
        public Vector2 Location;
        public int PortaitIndex;
        Vector3 FrameEdge;
        private GameObject SelectionFlash;

        DecksAndDungeons.GamePlay.Characters.Hero.CharacterStatus ref_Characterstatus;
        bool IsLocked;
        public ProfilePortrait(int Index, float SCALE = 2, bool isForPremiumGrid = false, int SKIN =-1)
        {

            PortaitIndex = Index;
            this.gameobject = new GameObject();
            this.gameobject.DrawRect = DecksAndDungeons.Game1.WhitePixelRect;
            // The initial backdrop scale. DrawProfilePortrait and UpdateProfileImage overwrite it
            // from Portrait.scale before each use.
            this.gameobject.scale = 32;

            this.FrameEdge = Vector3.One;


            Portrait = new GameObject();
            // Indexes from 5000 up are special icons on the shared sprite sheet, and only these
            // take the gold frame for the premium grid. Lower values are cast to a CharacterType.
            if (Index >= 5000)
            {

               

                if (isForPremiumGrid)
                {
                    this.FrameEdge = ColourData.Gold;
                }

                Portraittexture = AssetContainer.SpriteSheet;
                switch (Index)
                {
                    

                    case 5000:
                        this.Portrait.DrawRect = new Microsoft.Xna.Framework.Rectangle(340, 145, 24, 24);
               
                        break;
                    case 5001:
                        this.Portrait.DrawRect = new Microsoft.Xna.Framework.Rectangle(318,170, 24, 24);

               
                        break;
                    case 5002:
                        this.Portrait.DrawRect = new Microsoft.Xna.Framework.Rectangle(343, 170, 24, 24);
               
                        break;
                    case 5003:
                        this.Portrait.DrawRect = new Microsoft.Xna.Framework.Rectangle(350, 195, 24, 24);
               
                        break;
                    case 5004:
                        this.Portrait.DrawRect = new Microsoft.Xna.Framework.Rectangle(350, 220, 24, 24);
               
                        break;
                }
            }
            else
            {




                this.Portrait.DrawRect = DecksAndDungeons.Characters.CharacterData.GetCharacterInfo((DecksAndDungeons.Characters.CharacterType)Index).Base_Down;

                // HIDDEN shifts its source rectangle by 50 in X and Y. A skin below replaces the
                // whole rectangle, which drops that shift.
                if (Index == (int)DecksAndDungeons.Characters.CharacterType.HIDDEN)
                {
                    this.Portrait.DrawRect.X += 50;
                    this.Portrait.DrawRect.Y += 50;
                }

                if (SKIN > 0)
                {

                    this.Portrait.DrawRect = DecksAndDungeons.Characters.CharacterData.GetCharacterInfo(DecksAndDungeons.Characters.CharacterData.GetSkin((DecksAndDungeons.Characters.CharacterType)Index, SKIN)).Base_Down;
                }

                // Crops the source to at most 24 × 24, taken from the rectangle's top-left corner
                // since X and Y are kept.
                if (this.Portrait.DrawRect.Width > 24)
                {
                    this.Portrait.DrawRect.Width = 24;
                }

                if (this.Portrait.DrawRect.Height > 24)
                {
                    this.Portrait.DrawRect.Height = 24;
                }




                Portraittexture = DecksAndDungeons.Characters.CharacterData.GetThisTexture((DecksAndDungeons.Characters.CharacterType)Index, SKIN);

            }
            this.Portrait.SetDrawOriginToCentre();
            this.gameobject.SetDrawOriginToCentre();
            this.Portrait.scale = SCALE;


            
            // The flash is built from the backdrop object and starts fully transparent. Draw only
            // shows it while its alpha is above 0.
            this.SelectionFlash = new GameObject(this.gameobject);
            this.SelectionFlash.SetAlpha(0.0f);

        }

        public void SetLocked()
        {
            IsLocked = true;
            // A locked portrait is blacked out and its flash turns red. A tap still flashes it,
            // but UpdateProfileImage returns false.
            this.Portrait.SetAllColours(0, 0, 0);
            this.SelectionFlash.SetAllColours(1, 0, 0);

        }

        public bool UpdateProfileImage(Vector2 Offset, Player player, float DeltaTime,float FilterTouchAboveThis = 0)
        {
            this.SelectionFlash.UpdateColours(DeltaTime);
            //Check if touched; 



            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                // Sets the hit size to match the outer frame square, which DrawProfilePortrait
                // draws at 28 × Portrait.scale except on the premium PC build, where it uses 26.
                gameobject.scale = this.Portrait.scale * 28f;

                // Taps at or above FilterTouchAboveThis, scaled by the upwards screen ratio, are
                // ignored. The default of 0 lets any tap below the top edge through.
                if (player.player.touchinput.ReleaseTapArray[0].Y > FilterTouchAboveThis * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y && MathStuff.CheckPointCollision(true, Location + Offset, this.gameobject.scale, gameobject.DrawRect.Width, gameobject.DrawRect.Height * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                    this.DoFlash();
                    if (!IsLocked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void DoFlash()
        {
            this.SelectionFlash.SetAlpha(false, 0.5f, 1, 0);
        }
        public void DrawProfilePortrait(Vector2 Offset, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch)
        {
            Offset += this.Location;

            if (DebugFlags.IsPremiumPCVersion)
            {
                gameobject.scale = this.Portrait.scale * 26f;
            }
            else
        {
                gameobject.scale = this.Portrait.scale * 28f;
            }

            // Draws three layers: a frame square in the FrameEdge colour at 28 (or 26) ×
            // Portrait.scale, then a black square at 24 × Portrait.scale over it, which leaves a
            // thin coloured border, then the sprite itself.
            gameobject.SetAllColours(FrameEdge);
            gameobject.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);

            gameobject.scale = this.Portrait.scale * 24f;
            gameobject.SetAllColours(0, 0, 0);
            gameobject.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);

            this.Portrait.Draw(spritebatch, Portraittexture, Offset);


            if (this.SelectionFlash.fAlpha > 0)
            {
                this.SelectionFlash.scale = this.Portrait.scale * 28f;
                this.SelectionFlash.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);

            }

        }

    }

    class PVPMedal : GalvoVio.GameObject
    {
        GameObjectNineSlice Frame;
        GameObject MedalFrame;
        public PVPMedal(MedalType medalrank)
        {
            // Count makes an inactive medal that returns before the origin, frames and scale are
            // set, so DrawPVPMedal draws nothing for it.
            if (medalrank == MedalType.Count)
            {
                this.DrawRect = PVPMedal.GetMedalRectangle(MedalType.Enlightened);
                this.bActive = false;
                return;
            }
            this.bActive = true;
            this.bActive = true;
            this.DrawRect = GetMedalRectangle(medalrank);
            this.SetDrawOriginToCentre();

            MedalFrame = new GameObject();
            MedalFrame.DrawRect = new Microsoft.Xna.Framework.Rectangle(900, 37, 36, 47);
            MedalFrame.SetDrawOriginToCentre();

            Frame = new GameObjectNineSlice(new Microsoft.Xna.Framework.Rectangle(145, 650, 21, 21),
                7);


            this.Frame.scale = 2;

        }

        /// <summary>
        /// Unranked and any unlisted type map to an empty 0 × 0 rectangle.
        /// </summary>
        internal static Microsoft.Xna.Framework.Rectangle GetMedalRectangle(MedalType medal)
        {
            switch (medal)
            {
                case MedalType.Unranked:

                    return new Microsoft.Xna.Framework.Rectangle(0, 0, 0, 0);
                case MedalType.Bronze:
                    return new Microsoft.Xna.Framework.Rectangle(1137, 514, 25, 27);

                case MedalType.Silver:
                    return new Microsoft.Xna.Framework.Rectangle(1163, 514, 25, 27);

                case MedalType.Gold:
                    return new Microsoft.Xna.Framework.Rectangle(1189, 514, 25, 27);


                case MedalType.Platinum:


                    return new Microsoft.Xna.Framework.Rectangle(1215, 512, 29, 29);

                case MedalType.Enlightened:

                    return new Microsoft.Xna.Framework.Rectangle(1245, 510, 37, 31);


                default:
                    return new Microsoft.Xna.Framework.Rectangle(0, 0, 0, 0);
            }
        }



        /// <summary>
        /// Unlike GetMedalRectangle, this throws for any type without a case, including Count.
        /// </summary>
        internal static string GetMedalTypeToStrin(MedalType medal)
        {
            switch (medal)
            {
                case MedalType.Bronze:
                    return GalvoVio.Localization.Localization.GetText(735);
                case MedalType.Silver:
                    return GalvoVio.Localization.Localization.GetText(736);

         
                case MedalType.Gold:
                    return GalvoVio.Localization.Localization.GetText(737);

                case MedalType.Platinum:
                    return GalvoVio.Localization.Localization.GetText(738);

         
                case MedalType.Enlightened:
                    return GalvoVio.Localization.Localization.GetText(739);

               
              case MedalType.Unranked:
               
            return GalvoVio.Localization.Localization.GetText(974);


                default:


                    throw new Exception("NO STRING FOUND FOR MEDAL TYPE " + medal.ToString());
                    
            }
        }



        /// <summary>
        /// A shortcut that draws with the shared pointspritebatch03 batch.
        /// </summary>
        public void DrawPVPMedal(Vector2 Offset)
        {
            this.DrawPVPMedal(Offset, AssetContainer.pointspritebatch03);
        }

        public void DrawPVPMedal(Vector2 Offset, SpriteBatch spritebatch)
        {
            if (this.bActive)
            {
                // Keeps MedalFrame's scale in step with the medal. The null check covers medals
                // built from Count, which never create MedalFrame.
                if (MedalFrame != null)
                {
                    this.MedalFrame.scale = this.scale;
                }
                this.Draw(spritebatch, AssetContainer.DungeonSheet, Offset);

            }
        }
    }

}
