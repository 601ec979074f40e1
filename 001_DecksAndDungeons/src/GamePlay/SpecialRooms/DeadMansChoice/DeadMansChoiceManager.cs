/*
 * Lets the player take one of two skill items from a fallen adventurer, then shows the chosen item
 * until it is dismissed. Selection can come from controller left/right presses, taps on the icons
 * over the rock, or confirming either DeadManInfo panel. Only a panel confirm ends the choice. On
 * confirm, the item is added to the dead man's items list, the body on the rock is broken into
 * wind particles, and the intro text box slides away. A FinalReward then runs until its close
 * button is pressed. At that point the update returns true.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Lerp;
using GalvoVio.Objects;

namespace DecksAndDungeons.GamePlay.SpecialRooms.DeadMansChoice
{
    class DeadMansChoiceManager
    {
        ManAndRock manandRock;
        SimpleTextBox simpletextbox;
        DeadManInfo left;
        DeadManInfo right;
        FinalReward finalreward;
        LerpHandler_Float TBOXLERP;
        ButtonRepeater repeater;
        /// <summary>
        /// The selected panel index: -1 for none yet, 0 for left, 1 for right.
        /// </summary>
        int SelectedIndex;

        public DeadMansChoiceManager(Player player)
        {
            SkillItem skillleft, skillright;
            PlayerDir.PlayerLiveStats.deadmansskills.GetSkillItems(out skillleft, out skillright);
            TBOXLERP = new LerpHandler_Float();
            manandRock = new ManAndRock(skillleft, skillright);
            simpletextbox = new SimpleTextBox("A fallen adventurer lies before you~Choose one relic, before their body is commited to dust.", 800, true, RenderMath.GetPixelSizeBestMatch(2), true);
            left = new DeadManInfo(skillleft, true);
            right = new DeadManInfo(skillright, false);

            repeater = new ButtonRepeater();
            SelectedIndex = -1;
        }

        public bool UpdateDeadMansChoiceManager(float DeltaTime, Player player)
        {
            DirectionPressed pressed;
            bool click = false;
            if (GameFlags.IsUsingController)
            {
                // When a controller is in use and nothing is selected yet, the left panel is
                // preselected. A mouse user never gets an index here.
                if (SelectedIndex == -1)
                {
                    SelectedIndex = 0;
                    if (!left.IsActive())
                    {
                        left.Activate(true);
                        right.Activate(false);
                    }
                }
            }

            // Left moves only from index 1 and right only from index 0. A press while the index is
            // -1, or already at that edge, changes nothing and plays no sound.
            if ( repeater.UpdateMenuRepeats(DeltaTime, out pressed, false, false, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.MenuLeft], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.MenuRight]) )
            {
                if (pressed == DirectionPressed.Left)
                {
                    if (SelectedIndex == 1)
                    {
                        click = true;
                        SelectedIndex--;
                        left.Activate(true);
                        right.Activate(false);
                    }
                }
                else
                {
                    if (SelectedIndex == 0)
                    {
                        click = true;
                        SelectedIndex++;
                        left.Activate(false);
                        right.Activate(true);
                    }
                }
            }
         


            simpletextbox.UpdateSimpleTextBox(DeltaTime, player);
            // The rock returns SkillItem.Count when no icon was tapped. A tap only moves the
            // active panel; it never confirms. Taps are ignored once a reward exists.
            if (manandRock.UpdateManAndRock(player, DeltaTime)!= SkillItem.Count && finalreward == null)
            {
                if (manandRock.TappedLeft)
                {
                    left.Activate(true);
                    click = true;
                    right.Activate(false);
                }
                else
                {
                    click = true;
                    left.Activate(false);
                    right.Activate(true);
                }
            }

            if (finalreward == null)
            {
                // The right panel is checked before the left. Both add the confirmed item type to
                // the dead man's items and finalise the rock so the body dissolves.
                if (right.UpdateDeadManInfo(DeltaTime,player))
                {
                    right.Activate(false);
                    finalreward = new FinalReward(right.itemicon.itemtype);
                    PlayerDir.PlayerLiveStats.deadmansskills.DeadmansItems.Add(new PlayerDir.CollectedDeadManItem(right.itemicon.itemtype));
                    manandRock.Finalize();
                }
                if (left.UpdateDeadManInfo(DeltaTime, player))                
                {
                    left.Activate(false);
                    finalreward = new FinalReward(left.itemicon.itemtype);
                    manandRock.Finalize();
                    PlayerDir.PlayerLiveStats.deadmansskills.DeadmansItems.Add(new PlayerDir.CollectedDeadManItem(left.itemicon.itemtype));
                }

                // The text box Y is drawn at 100 + Value*1000, so the new lerp's value of -1
                // places it at y = -900.
                if (finalreward != null)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.ClickOne, 0, 1, 0);
                    left.Activate(false);
                    right.Activate(false);     
                    TBOXLERP = new LerpHandler_Float();
                    TBOXLERP.SetLerp(true, 0, -1, 3, false);
                }
            }
            else
            {
                // After the choice, the panels only play their exit animation and the reward
                // decides when the room ends.
                left.UpdateOnExit(DeltaTime);
                right.UpdateOnExit(DeltaTime);
                if (finalreward.UpdateFinalReward(DeltaTime, player))
                {
                    return true;
                }
            }
            
            if (click)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, 0, 1, 0);
            }
            // The text box lerp advances on every frame that does not return true.
            TBOXLERP.UpdateLerpHandler(DeltaTime);
            return false;
        }

        public void DrawDeadMansChoiceManager()
        {
            // A new BlackOut is built each draw and drawn at alpha 0.3 behind everything.
            BlackOut blackout = new BlackOut(768f);
            blackout.SetAlpha(0.3f);
            blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch);
            simpletextbox.DrawSimpleTextBox(new Vector2(512f, 100f + TBOXLERP.Value*1000f));
            // SelectedIndex is passed through so the rock can highlight the controller-selected
            // icon.
            manandRock.DrawManAndRock( SelectedIndex);
            left.DrawDeadManInfo();
            right.DrawDeadManInfo();
            if (finalreward != null)
            {
                finalreward.DrawFinalReward();
            }
        }
    }

    /// <summary>
    /// Shows the collected item on a spinner with gold text. The close button slides in from the
    /// right and only accepts input after it has fully arrived.
    /// </summary>
    class FinalReward
    {
        SpinnyStuff spinner;
        SinLerper sinner;
        SkillItemIcon skillitem;
        GameObject CLLRRR;
        CloseButton close;
        LerpHandler_Float closelerp;

        public FinalReward(SkillItem item)
        {
            close = new CloseButton();
            CLLRRR = new GameObject();
            CLLRRR.SetAllColours(ColourData.Gold);
            spinner = new SpinnyStuff(RarityType.Common, true, true);
            spinner.StartFlip();
            sinner = new SinLerper();
            // This sine lerper drives the title's upward offset and the icon's and footer's
            // downward offsets.
            sinner.SetLerp(SinCurveType.NegativeSin, 0.5f, 1f, 0, true);
            closelerp = new LerpHandler_Float();
            // This lerp feeds the close button X offset as Value*1024, so a value of 1 draws it
            // 1024 to the right and 0 draws it in place.
            closelerp.SetLerp(true, 1, 0, 3, false);
            skillitem = new SkillItemIcon(item);
        }

        public bool UpdateFinalReward(float DeltaTime, Player player)
        {
            sinner.UpdateSinLerper(DeltaTime);
            spinner.UpdateSpinnySTuff(DeltaTime);
            closelerp.UpdateLerpHandler(DeltaTime);
            // The exact-zero check keeps the button inactive until its slide has ended.
            if (closelerp.Value == 0f && close.UpdateCloseButton(Vector2.Zero, player))
            {
                return true;
            }
            return false;
        }

        public void DrawFinalReward()
        {
            // The title Y is 50 - 300*value and the item Y is 540 + 1000*value. At value 1 those
            // are -250 and 1540.
            TextFunctions.DrawJustifiedText("New Item Collected", 0.5f, new Vector2(512f, 50f + sinner.CurrentValue*-300), CLLRRR.GetColour(), 1f, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch03, false, true);
            Vector2 Pos = new Vector2(512f, 540f + sinner.CurrentValue * 1000f);
            spinner.DrawSpinnySTuff(Pos, 0.7f, AssetContainer.pointBlendBatch02, 3);
            skillitem.scale = RenderMath.GetPixelSizeBestMatch(2f);
            skillitem.DrawSkillItemIcon(AssetContainer.pointspritebatch03, Pos);
            close.DrawCloseButton(new Vector2(closelerp.Value * 1024f, 0f), 1f);
            TextFunctions.DrawJustifiedText("Dead mans choice items are lost when you exit the dungeon", 0.4f, new Vector2(512f, 720f + sinner.CurrentValue * 1000f), CLLRRR.GetColour(), 1f,AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch03, false, true);
        }
    }

    /// <summary>
    /// Draws the rock with the dead body and the two skill icons on it, and turns the body into
    /// particles when Finalize is called. The body and icon positions are offsets from the rock's
    /// location.
    /// </summary>
    class ManAndRock
    {
        GameObject DeadMansRock;
        GameObject DeadMan;
        SkillItemIcon Left;
        SkillItemIcon Right;
        ParticleTrimmer trimmer;
        /// <summary>
        /// Records which icon was tapped most recently, read by the manager on the same frame.
        /// </summary>
        public bool TappedLeft;

        public ManAndRock(SkillItem leftSkill, SkillItem rightSkill)
        {
            Left = new SkillItemIcon(leftSkill);
            Right = new SkillItemIcon(rightSkill);
            DeadMansRock = new GameObject();
            DeadMansRock.DrawRect = new Rectangle(998, 1867, 98, 181);
            DeadMansRock.SetDrawOriginToCentre();
            DeadMansRock.scale = RenderMath.GetPixelSizeBestMatch(2f);

            DeadMan = new GameObject();
            DeadMan.DrawRect = new Rectangle(998, 1827, 52, 39);
            DeadMan.SetDrawOriginToCentre();
            DeadMan.scale = DeadMansRock.scale;
            DeadMan.bActive = true;
            // The rock starts at 512, 384 and is pushed down by 60 times the screen ratio's upward
            // Y multiplier.
            DeadMansRock.vLocation = new Vector2(512f, 384f);

            DeadMansRock.vLocation.Y += 60f * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            DeadMansRock.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            // The body's draw origin becomes its bottom-left corner: X 0, Y = rect height of 39.
            // Its location is an offset from the rock, not a world position.
            DeadMan.DrawOrigin.Y = 70f;
            DeadMan.vLocation.X = -20f * DeadMan.scale;
            DeadMan.DrawOrigin.X = 0;
            DeadMan.DrawOrigin.Y = DeadMan.DrawRect.Height;
            DeadMan.vLocation.Y = -31f * DeadMansRock.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y;

        }

        public void Finalize()
        {
            trimmer = new ParticleTrimmer(AssetContainer.Interiors);
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.PC_WindGust, 1f, 0.5f, 0f);
            // The rock location is added to make the body's location absolute before particles
            // copy it, since the particles are drawn without the rock offset.
            DeadMan.vLocation += DeadMansRock.vLocation;
            trimmer.AddParticles(DeadMan, 0, true);
            // The body sprite is hidden and the particles stand in for it. The icons fade out.
            DeadMan.bActive = false;
            Left.SetAlpha(false, 0.5f, 1f, 0f);
            Right.SetAlpha(false, 0.5f, 1f, 0f);
        }

        /// <summary>
        /// Returns the tapped icon's item type, or SkillItem.Count when neither was tapped. The
        /// right icon is checked last, so it wins if both report a tap in one frame.
        /// </summary>
        public SkillItem UpdateManAndRock(Player player, float DeltaTime)
        {
            if (trimmer != null)
            {
                trimmer.UpdatwParticleTrimmer(DeltaTime);
            }
            SkillItem valueReturned = SkillItem.Count;
            if (Left.UpdateSkillItemIcon(player, DeadMansRock.vLocation, DeltaTime))
            {
                TappedLeft = true;
                valueReturned = Left.itemtype;
            }

            if (Right.UpdateSkillItemIcon(player, DeadMansRock.vLocation, DeltaTime))
            {
                TappedLeft = false;
                valueReturned = Right.itemtype;
            }

            return valueReturned;
        }

        public void DrawManAndRock(int SelectedIndex)
        {
            // The icons are drawn at half the rock's scale, at fixed offsets from the rock
            // multiplied by its scale.
            Left.scale = DeadMansRock.scale * 0.5f;
            Right.scale = DeadMansRock.scale * 0.5f;
            Left.vLocation = DeadMansRock.scale * new Vector2(-20, -40 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            Right.vLocation = DeadMansRock.scale * new Vector2(7f, -30 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
              
            DeadMansRock.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
            if (DeadMan.bActive)
            {
                DeadMan.Draw(AssetContainer.pointspritebatch, AssetContainer.Interiors, DeadMansRock.vLocation);
            }

            // The controller highlight is applied by setting MouseOver on the selected icon just
            // before drawing. This method never sets it back to false.
            if (SelectedIndex == 0 && GameFlags.IsUsingController)
            {
                Left.MouseOver = true;
            }

            if (SelectedIndex == 1 && GameFlags.IsUsingController)
            {
                Right.MouseOver = true;
            }
            // The right icon is drawn first, so the left one is drawn over it.
            Right.DrawSkillItemIcon(AssetContainer.pointspritebatch, DeadMansRock.vLocation);
            Left.DrawSkillItemIcon(AssetContainer.pointspritebatch, DeadMansRock.vLocation);
            if (trimmer != null)
            {
                trimmer.DrawParticleTrimmer();
            }
        }
    }

    /// <summary>
    /// Breaks a sprite's source rectangle into narrow pieces that each animate as their own
    /// WindParticle. All pieces use the texture given at construction.
    /// </summary>
    class ParticleTrimmer
    {
        Microsoft.Xna.Framework.Graphics.Texture2D DrawWithThis;
        System.Collections.Generic.List<WindParticle> Pieces;

        public ParticleTrimmer(Microsoft.Xna.Framework.Graphics.Texture2D _DrawWithThis)
        {
            DrawWithThis = _DrawWithThis;
            Pieces = new System.Collections.Generic.List<WindParticle>();
        }

        /// <summary>
        /// Pieces are made column by column, starting at column NewRectWidth. Each column is cut
        /// into 1-pixel-wide strips of random height. Passing 0 for the 52-wide body therefore
        /// covers all 52 columns.
        /// </summary>
        public void AddParticles(GameObject ParentPreTrim, int NewRectWidth,  bool WillExplode)
        {
            bool CenterOnFirst = true;
            for (int x = NewRectWidth; x < ParentPreTrim.DrawRect.Width; x++)
            {
                int y = 0;
                while (y < ParentPreTrim.DrawRect.Height)
                {
                    // Rnd.Next(0, 4) returns 0 to 3. A height of 0 adds a piece without moving y
                    // down the column.
                    int height = Game1.Rnd.Next(0, 4);

                    WindParticle doo = new WindParticle(new Rectangle(x + ParentPreTrim.DrawRect.X, ParentPreTrim.DrawRect.Y+y, 1, height), ParentPreTrim.vLocation, WillExplode, DrawWithThis);
                    // This flag is true for every piece. Each origin is set to -x and height - y,
                    // so with the parent's bottom-left origin each strip starts at the spot its
                    // pixels held in the sprite.
                    if (CenterOnFirst)
                    {
                        doo.DrawOrigin.X = -x;
                        doo.DrawOrigin.Y = ParentPreTrim.DrawRect.Height - y;
                    }
                    doo.scale = ParentPreTrim.scale;
                    Pieces.Add(doo);
                    y+=height;
                }                
            }
        }

        /// <summary>
        /// Updates every piece each frame; pieces are never removed from the list.
        /// </summary>
        public void UpdatwParticleTrimmer(float DeltaTime)
        {
            for (int i = 0; i < Pieces.Count; i++)
            {
                Pieces[i].UpdateWindParticle(DeltaTime);
            }
        }

        public void DrawParticleTrimmer()
        {
            for (int i = 0; i < Pieces.Count; i++)
            {
                Pieces[i].DrawWindParticle();
            }
        }
    }

    /// <summary>
    /// A single strip of a sprite that drifts right while bobbing vertically and fading. An
    /// optional pass scales the bob randomly and flashes white.
    /// </summary>
    class WindParticle : GameObject
    {
        Microsoft.Xna.Framework.Graphics.Texture2D DrawWithThis;
        float Speed;
        SinSocillator sinner;
        float YStart;
        float DelayToStart;
        bool HasVerticalExplosion;
        SinLerper explosion;
        SinLerper ExplodeColourLerp;
        /// <summary>
        /// A single white-pixel object shared by all particles. It is repositioned before each draw
        /// because every exploding particle reuses it.
        /// </summary>
        static GameObject WhiteVersion;

        public WindParticle(Rectangle _DrawRect, Vector2 Location, bool HasVerticalExplosion, Microsoft.Xna.Framework.Graphics.Texture2D _DrawWithThis)
        {
            DrawWithThis = _DrawWithThis;
            vLocation = Location;
            DrawRect = _DrawRect;
            YStart = vLocation.Y;
            // Rnd.Next upper bounds are exclusive, so the speed is 140 to 189. The start delay is
            // 0 to 0.99 seconds and the colour delay is 1.0 to 1.9 seconds.
            Speed = Game1.Rnd.Next(140, 190);
            sinner = new SinSocillator(Game1.Rnd.Next(30, 60) * 0.01f, Game1.Rnd.Next(1, 5));
            SetAlpha(false, 2f, 1f, 0f);
            SetColourDelay((Game1.Rnd.Next(10, 20) * 0.1f));
            DelayToStart = Game1.Rnd.Next(0, 100);
            DelayToStart *= 0.01f;

            if (HasVerticalExplosion)
            {
                explosion = new SinLerper();
                float Multiplier = 1f;
                // A coin flip makes the explosion bob upward or downward. Its size is a random 2
                // to 6.
                if (Game1.Rnd.Next(0, 2) == 0)
                {
                    Multiplier = -1f;
                }

                if (WhiteVersion == null)
                {
                    WhiteVersion = new GameObject();
                    WhiteVersion.DrawRect = Game1.WhitePixelRect;                   
                }

                ExplodeColourLerp = new SinLerper();
                ExplodeColourLerp.SetLerp(SinCurveType.NegativeSin, MathStuff.getRandomFloat(0.5f, 2.5f), 1f, 0f, true);
                explosion.SetLerp(SinCurveType.PositiveCos, 0.05f, 0f, MathStuff.getRandomFloat(2f, 6) * Multiplier, true);
            }
        }

        public void UpdateWindParticle(float DeltaTime)
        {
            // A particle stops moving once its alpha reaches 0, after its start delay has run out.
            if (fAlpha >0f)
            {
                if (DelayToStart > 0)
                {
                    DelayToStart -= DeltaTime;
                }
                else
                {
                    if (explosion != null)
                    {
                        ExplodeColourLerp.UpdateSinLerper(DeltaTime);
                        explosion.UpdateSinLerper(DeltaTime);
                    }
                    this.UpdateColours(DeltaTime);
                    // The horizontal speed is Speed times 2.5 per second: a speed of 150 moves 375
                    // per second.
                    vLocation.X += DeltaTime * Speed * 2.5f;
                    sinner.UpdateSinOscillator(DeltaTime);
                    if (explosion != null)
                    {
                        // With an explosion, the oscillator offset is scaled by the explosion
                        // lerp's current value, both around the starting Y.
                        vLocation.Y = YStart + (sinner.CurrentOffset * explosion.CurrentValue);
                    }
                    else
                    {
                        vLocation.Y = YStart + (sinner.CurrentOffset);
                    }
                }
            }
        }

        public void DrawWindParticle()
        {
            if (fAlpha > 0)
            {
                // While the flash lerp is above 0, the white pixel is drawn first at that alpha
                // with the particle's origin and location, then the particle is drawn over it.
                if (ExplodeColourLerp != null && ExplodeColourLerp.CurrentValue > 0f)
                {
                    WhiteVersion.DrawOrigin = DrawOrigin;
                    WhiteVersion.vLocation = vLocation;
                    WhiteVersion.fAlpha = ExplodeColourLerp.CurrentValue;
                    WhiteVersion.WorldOffsetDraw(AssetContainer.pointspritebatch, DrawWithThis);
                }
                Draw(AssetContainer.pointspritebatch, DrawWithThis);
            }
         
        }
    }

}
