/*
 * Draws one card, either as a small square tile in the hand or as a larger card with a back and a
 * name, and checks whether a slot button or touch picks or holds it. SetNewCard loads a held
 * card's icon, level, attack number, name and rarity background; until it runs, the placeholder
 * tile from the constructor is drawn. CheckForTaps and CheckForHold test the same hit box, built
 * from vLocation, scale and DrawRect. HoldTimer builds up across frames until ResetHold clears it.
 * SetScale and SetMaxSize keep the icon's scale in step with the card's.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Cards
{
    class CardRendererer:GameObject
    {


        public GameObject CardIcon;

        private GameObject SelectedObj;
        private GameObject Frame;
        /// <summary>
        /// Sum of DeltaTime over the frames in which this card counts as held; only ResetHold sets
        /// it back to zero.
        /// </summary>
        private float HoldTimer;
        /// <summary>
        /// Only created for non-square cards, so the large-card draw overload checks it for null.
        /// </summary>
        private GameObject BigCardBack;
        /// <summary>
        /// Name text, built by SetNewCard only for non-square cards, so it stays null on square
        /// cards and on any card before its first SetNewCard.
        /// </summary>
        private GenericUI.SimpleTextHandler simpletext;
        private bool IsSquare;
        /// <summary>
        /// Slot in the hand that picks which input slot is read (0 to 3 read slots 19 to 22); the
        /// default -1 matches none, so touch is the only way to pick such a card.
        /// </summary>
        private int ArrayIndex;
        private int LevelToDraw;
        /// <summary>
        /// Attack number fixed when the card is set and drawn as text; it is not recomputed at draw
        /// time.
        /// </summary>
        int DamageOrPower;
        public DecksAndDungeons.Cards.CardType thiscard;
        public CardRendererer(bool _IsSquare, int _ArrayIndex = -1)
        {
            ArrayIndex = _ArrayIndex;
            IsSquare = _IsSquare;

            CardIcon = new GameObject();

            // Placeholder tile until SetNewCard picks one by rarity; its 64 by 64 size already
            // feeds callers that read DrawRect right after construction, such as the hand layout.
            this.DrawRect = new Rectangle(0, 245, 64, 64);



            if (!IsSquare)
            {
                BigCardBack = new GameObject();
                BigCardBack.DrawRect = new Rectangle(65, 672, 64, 92);
                BigCardBack.SetDrawOriginToCentre();
            }

            SetDrawOriginToCentre();


            SelectedObj = new GameObject();
            // The highlight tile is 66 by 66, slightly larger than the 64 by 64 card tile, and is
            // centred the same way.
            SelectedObj.DrawRect = new Rectangle(390,15, 66, 66);
            SelectedObj.SetDrawOriginToCentre();

        }


        public void SetNewCard(Held_Card newcard)
        {


            this.thiscard = newcard.cardtype;

            // The stored level is shown one higher, so LVL 0 is drawn as L1.
            LevelToDraw = newcard.LVL + 1;
            // The flag passed to GetAttackData is true only during gameplay, in Normal mode, while
            // the HalfAttackSTrength challenge is active.
            DamageOrPower = newcard.GetAttackData(Game1.gamestate == GAMESTATE.GamePlay && PlayerDir.PlayerLiveStats.GameMode == GameType.Normal && PlayerDir.PlayerLiveStats.CurentChallenge == PlayerDir.Challenges.Summer_ChallengeType.HalfAttackSTrength).GetDamage();

            if (!IsSquare)
            {
                // The name handler is rebuilt for each new card, so its text always matches the
                // current card type.
                simpletext = new GenericUI.SimpleTextHandler(DecksAndDungeons.Cards.CardData.GetCardName(newcard.cardtype),true, 0.15f, 3);
            }


            CardIcon.DrawRect = DecksAndDungeons.Cards.CardData.GetCardInfo(newcard.cardtype).CardIconRect;



            // Rarity picks a 64 by 64 background from the row at y 65, stepping 65 pixels: Common
            // at x 0, Uncommon 65, Rare 130, Epic 195, Legendary 260. A rarity outside these five
            // keeps the previous DrawRect.
            switch (newcard.cardinfo.rarity)
            {
                
                case DecksAndDungeons.Cards.RarityType.Common:
                    {
                        this.DrawRect = new Rectangle(0, 65, 64, 64);

                        break;
                    }
                case DecksAndDungeons.Cards.RarityType.Uncommon:
                    {
                        this.DrawRect = new Rectangle(65, 65, 64, 64);

                        break;
                    }
                case DecksAndDungeons.Cards.RarityType.Rare:
                    {
                        this.DrawRect = new Rectangle(130, 65, 64, 64);

                        break;
                    }
                case DecksAndDungeons.Cards.RarityType.Epic:
                    {
                        this.DrawRect = new Rectangle(195, 65, 64, 64);

                        break;
                    }
                case DecksAndDungeons.Cards.RarityType.Legendary:
                    {
                        this.DrawRect = new Rectangle(260, 65, 64, 64);

                        break;
                    }
            }


            Frame = new GameObject();


            CardIcon.SetDrawOriginToCentre();


            // Copies the card's current scale; a later change must go through SetScale so the icon
            // keeps matching.
            CardIcon.scale = this.scale;

        }

        /// <summary>
        /// Returns true when this slot's button went down this frame, or when the first released
        /// tap falls inside the card's box centred on vLocation plus Offset, with its height
        /// stretched by the screen ratio.
        /// </summary>
        public bool CheckForTaps(Player player, Vector2 Offset)
        {

            // BlockCardSelection stops button and touch picks alike, before any input is read.
            if (FeatureFlags.BlockCardSelection) return false;

            bool ButtonPress = false;

            if(this.ArrayIndex == 0 && player.inputmap.PressedThisFrame[19])
            {
                ButtonPress = true;
            }
            else if (this.ArrayIndex == 1 && player.inputmap.PressedThisFrame[20])
            {
                ButtonPress = true;
            }
            else if (this.ArrayIndex == 2 && player.inputmap.PressedThisFrame[21])
            {
                ButtonPress = true;
            }
            else if (this.ArrayIndex == 3 && player.inputmap.PressedThisFrame[22])
            {
                ButtonPress = true;
            }

            // A button press wins at once, so the touch test is skipped.
            if(ButtonPress) { return true; }


            // Touch is only tested when the first release position has a positive X.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
               
                if (MathStuff.CheckPointCollision(true,this.vLocation + Offset, this.scale, this.DrawRect.Width, (float)this.DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds DeltaTime to HoldTimer on each frame the slot button is held or the first touch
        /// stays on the card, and returns true once the total passes GameFlags.HoldTimeTollerance.
        /// It only ever sets isHoldingACard to true, so the caller has to clear it each frame.
        /// Releasing does not reset the timer; only ResetHold does. Unlike CheckForTaps, it does
        /// not check BlockCardSelection.
        /// </summary>
        public bool CheckForHold(Player player, Vector2 Offset,float DeltaTime,ref bool isHoldingACard)
        {


            bool ButtonPress = false;

            if (this.ArrayIndex == 0 && player.inputmap.HeldButtons[19])
            {
                ButtonPress = true;
            }
            else if (this.ArrayIndex == 1 && player.inputmap.HeldButtons[20])
            {
                ButtonPress = true;
            }
            else if (this.ArrayIndex == 2 && player.inputmap.HeldButtons[21])
            {
                ButtonPress = true;
            }
            else if (this.ArrayIndex == 3 && player.inputmap.HeldButtons[22])
            {
                ButtonPress = true;
            }

            // A held button skips the hit test; a touch counts only if its X is positive and it
            // lands inside the card.
            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0 | ButtonPress)
            {

                if (ButtonPress || MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, this.DrawRect.Width, (float)this.DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    isHoldingACard = true;
                    HoldTimer += DeltaTime;
                    if (HoldTimer > GameFlags.HoldTimeTollerance)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public void ResetHold()
        {
            HoldTimer = 0;
        }
        /// <summary>
        /// Only the name text animates, so square cards do no work here.
        /// </summary>
        public void UpdateCardRendererer(float DeltaTime)
        {

            if (simpletext != null)
            {
                simpletext.UpdateSimpleTextHandler(DeltaTime);
            }
         



        }
        public void SetScale(float _SCale)
        {
            this.scale = _SCale;
            CardIcon.scale = _SCale;
        }
        /// <summary>
        /// Fits the card inside Width by Height without going over MAX. For example, with a 64 by
        /// 64 tile, Width 128, Height 96 and MAX 3, the height gives 1.5 and the width gives 2, so
        /// the smaller, 1.5, is used.
        /// </summary>
        public void SetMaxSize(float Width, float Height, float MAX)
        {

            float sc = SetMaxHeight(Height, MAX);
            sc = Math.Min(SetMaxWidth(Width, MAX), sc);

            SetScale(sc);

        }

        private float SetMaxHeight(float Height, float MAX)
        {
            // Divides by the current DrawRect, so the result follows whichever tile is set at the
            // time of the call.
            float scale = (Height) / (this.DrawRect.Height);

            if (scale > MAX)
            {
                return MAX;
            }
            return scale;


        }
        private float SetMaxWidth(float Width, float MAX)
        {
            float scale = (Width) / (this.DrawRect.Width);

            if (scale > MAX)
            {
                return MAX;
            }
            return scale;
        }

        public void DrawCardRendererer(Vector2 Offset, bool Selected = false, bool DoingAttack = false,float AlphaMult=1,bool DrawCardevel=false,bool DrawDamage = false)
        {
            // Uses pointspritebatch03 when no batch is given.
            DrawCardRendererer(Offset, Selected, DoingAttack, AssetContainer.pointspritebatch03, AlphaMult,DrawCardevel, DrawDamage);
        }
        public void DrawCardRendererer(Vector2 Offset, bool Selected, bool DoingAttack, SpriteBatch spritebatch, float AlphaMult = 1,bool DrawCardevel=false, bool DrawDamage = false)
        {
            // A selected card is shifted 2 units up and to the left.
            if (Selected)
            {
                Offset.X -= 2;
                Offset.Y -= 2;
            }

            // During an attack each unselected card is drawn at 0.4 of its alpha; the selected
            // card stays at full alpha.
            float DarkenMod = 1;
            if (DoingAttack)
            {

                if (Selected == false)
                {
                    DarkenMod = 0.4f;
                }

            }

            // The background goes at Offset and the icon at Offset plus vLocation; both use the
            // same dimmed alpha.
            this.Draw(spritebatch, AssetContainer.CardSheet, Offset, this.fAlpha * DarkenMod * AlphaMult);
            this.CardIcon.Draw(spritebatch, AssetContainer.CardSheet, Offset + this.vLocation, this.fAlpha * DarkenMod * AlphaMult);

            if (Selected)
            {
                // The highlight leaves out DarkenMod, so an attack never dims it.
                SelectedObj.Draw(spritebatch, AssetContainer.CardSheet, Offset + vLocation, scale, fAlpha * AlphaMult);
            }

            // On premium PC the text scale is halved on top of the font size chosen below.
            float TXTScale = 1;

            if (DebugFlags.IsPremiumPCVersion)
            {
                TXTScale = 0.5f;
            }

            // The level text sits right of centre (+26) and the damage text left of centre (-26),
            // both near the top. The vertical offset is scaled by the screen ratio and then
            // everything by the card scale.
            if (DrawCardevel)
            {
                if (DebugFlags.IsPremiumPCVersion == true)
                {
                    TextFunctions.DrawTextWithDropShadow("L" + LevelToDraw.ToString(), RenderMath.GetPixelSizeBestMatch(2) * TXTScale, Offset + vLocation + new Vector2(26, -27 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * scale, Color.Goldenrod, AlphaMult, AssetContainer.springFont, spritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawTextWithDropShadow("L" + LevelToDraw.ToString(), 0.2f * TXTScale, Offset + vLocation + new Vector2(26, -29 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * scale, Color.Goldenrod, AlphaMult, AssetContainer.CleanFont, spritebatch, true, true);
                }
            }
            if (DrawDamage)
            {
                // While InfoRenderedThisFrame is set, the damage number goes to pointspritebatch03
                // instead of the given batch; the level text always uses the given batch.
                if (GameFlags.InfoRenderedThisFrame == true)
                {
                    if (DebugFlags.IsPremiumPCVersion == true)
                    {
                        TextFunctions.DrawTextWithDropShadow(this.DamageOrPower.ToString(), RenderMath.GetPixelSizeBestMatch(2) * TXTScale, Offset + vLocation + new Vector2(-26, -27 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * scale, Color.Goldenrod, AlphaMult, AssetContainer.springFont, AssetContainer.pointspritebatch03, true);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow(this.DamageOrPower.ToString(), 0.2f * TXTScale, Offset + vLocation + new Vector2(-26, -29 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * scale, Color.Goldenrod, AlphaMult, AssetContainer.CleanFont, AssetContainer.pointspritebatch03, true);
                    }
                }
                else
                {
                    if (DebugFlags.IsPremiumPCVersion == true)
                    {
                        TextFunctions.DrawTextWithDropShadow(this.DamageOrPower.ToString(), RenderMath.GetPixelSizeBestMatch(2) * TXTScale, Offset + vLocation + new Vector2(-26, -27 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * scale, Color.Goldenrod, AlphaMult, AssetContainer.springFont, spritebatch, true);
                    }
                    else
                    {
                        TextFunctions.DrawTextWithDropShadow(this.DamageOrPower.ToString(), 0.2f * TXTScale, Offset + vLocation + new Vector2(-26, -29 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * scale, Color.Goldenrod, AlphaMult, AssetContainer.CleanFont, spritebatch, true);
                    }


                }


            }


        }

        public void SetAsCaptureHUDCard()
        {
            // Restores full alpha, which every draw overload multiplies into the card colour.
            SetAlpha(1);
        }
        /// <summary>
        /// Large-card view with a separate scale per axis: first the back, then the face and icon
        /// raised by 16 scaled units, then the name below them.
        /// </summary>
        public void DrawCardRendererer(Vector2 Offset, SpriteBatch spritebatch, Vector2 VSCale)
        {

            if (BigCardBack != null)
            {
                BigCardBack.Draw(spritebatch, AssetContainer.CardSheet, Offset, VSCale, fAlpha);
            }
            // The offset is raised only after the back is drawn, so the back stays centred on the
            // Offset the caller passed.
            Offset.Y -= 16 * VSCale.Y;

            this.Draw(spritebatch, AssetContainer.CardSheet, Offset, VSCale, fAlpha);
            this.CardIcon.Draw(spritebatch, AssetContainer.CardSheet, Offset + this.vLocation, VSCale, fAlpha);




            if (simpletext != null)
            {

                // The line scale is set on every draw from the current vertical scale, so one card
                // can be drawn at different sizes by different callers.
                simpletext.paragraph.linemaker.scale = VSCale.Y * Galvovio.ScreenRationReductionMultiplier.Y;

                // The gap below the face depends on the line count: 35 by default, 37 for three
                // lines and 41 for two. For example, two lines at VSCale.Y 2 put the name 82 units
                // below the raised face.
                float SP = 35;
                if (simpletext.paragraph.Numberoflines == 3)
                {
                    SP = 37;
                }
                else if (simpletext.paragraph.Numberoflines == 2)
                {
                    SP = 41;
                }
                simpletext.DrawSimpleTextHandler(Offset + new Vector2(0, SP * VSCale.Y), fAlpha, spritebatch);

            }

        }



    }


}
