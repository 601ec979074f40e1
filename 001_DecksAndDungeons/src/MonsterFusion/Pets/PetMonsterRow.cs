/*
 * Builds and runs one on-screen card for a pet monster type: a large preview sprite, a strip of
 * small sprites for every owned copy, gold stat text for the highest-level copy, and either up to
 * two breed buttons or a question-mark button. The constructor decides which controls exist from
 * the copy count and the level cap, and the later calls null-check those controls. Each frame the
 * caller runs UpdatePetMonsterCard, which reports through its return value and out flags which
 * control fired, and then DrawPetMonsterCard. LerpOn and LerpOff drive a lerper whose value shifts
 * the card horizontally, and input is ignored while that value is non-zero. ResetMonsterALphas
 * undoes the dimming done by a breed-one press.
 */
namespace DecksAndDungeons.MonsterFusion.Pets
{
    using Enemy_Data;
    using GenericUI;
    using Microsoft.Xna.Framework;
    using PlayerDir;
    using GalvoVio;
    using GalvoVio.Localization;
    using System.Collections.Generic;
    using DecksAndDungeons.MonsterFusion.SkinSelect;

    /// <summary>
    /// Represents a row that includes a Breed All button and then a Breed one button for each monster. This one is for pets.
    /// </summary>
    internal class PetMonsterRow
    {
        /// <summary>
        /// Card centre in screen space. It starts at (512, 200) and is pushed down by the row
        /// index, and every child control is placed relative to it plus the caller's offset.
        /// </summary>
        public Vector2 Location;

        private SimpleEnemyRenderer simpleenemy;

        private GameObjectNineSlice FrameForWHoleThing;

        private SimpleTextHandler text;
        private SimpleTextHandler HasThisMany;

        /// <summary>
        /// One small renderer per owned copy, in the same order as thispet.monsterpet, so that
        /// indices line up for the alpha dimming and the skin lookup.
        /// </summary>
        public List<SimpleEnemyRenderer> FusionEnemies;

        private TextButton BreedAllButton;
       private TextButton breedone;
        public QuestionMarkButton questionmark;

        /// <summary>
        /// Its Value times 1024 is added to the draw X, and while Value is non-zero
        /// UpdatePetMonsterCard accepts no input.
        /// </summary>
        private LerpHandler_Float lerper;
        public PetInfoForSort thispet;

        /// <summary>
        /// Fade applied to the breed buttons when they are drawn. It moves toward 0 while the row
        /// is selected and back toward 1 otherwise, at 4 per second, and is clamped to that range.
        /// </summary>
        private float BreedAlpha;
        /// <summary>
        /// Index into thispet.monsterpet of the highest-level copy, whose stats feed the text line.
        /// </summary>
        private int Strongest;

        /// <summary>
        /// Skin of the last copy with a non-zero skin, or 0 if there is none.
        /// GetAndCheckSelectedMonsterSkin returns it when breeding all.
        /// </summary>
        public int ThisSkin;
        SkinBut skinbut;
        bool HasSkinSelect;

        /// <summary>
        /// Number of breed buttons created, from 0 to 2.
        /// </summary>
        public int Buttons;
        public PetMonsterRow(PetInfoForSort _thispet, int Index, Player player)
        {
            // The pixel multiplier is 3 by default and comes from the best-match pixel size on the
            // premium PC build. DrawPetMonsterCard repeats the same rule, so the two must stay in
            // step.
            float pixMult = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                pixMult = RenderMath.GetPixelSizeBestMatch(2f);
            }
            this.ThisSkin = 0;
            // Later copies override earlier ones, so with skins 0, 4 and 7 the row keeps 7.
            for (int i = 0;  i < _thispet.monsterpet.Count; i++ )
            {
                if (_thispet.monsterpet[i].Skin != 0)
                {
                    ThisSkin = _thispet.monsterpet[i].Skin;
                }
            }
            HasSkinSelect = false;
            // Any positive skin entry owned for this monster type turns on skin select and creates
            // the skin button, placed relative to the large preview sprite.
            for (int i = 0; i < player.petmonsters.PetSkins[(int)_thispet.monster].skins.Count; i ++)
            {
                if (player.petmonsters.PetSkins[(int)_thispet.monster].skins[i] > 0)
                {
                    HasSkinSelect = true;
                    skinbut = new SkinBut();
                    skinbut.vLocation = new Vector2(-16.6666f * pixMult, -13.33333f * pixMult);
                }
            }
            thispet = _thispet;
            // Needs at least one copy, because monsterpet[0] is read without a check.
            simpleenemy = new SimpleEnemyRenderer(thispet.monster, true, thispet.monsterpet[0].Skin, false);
            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7, -1);

            FrameForWHoleThing.scale = 2;
            this.Location = new Vector2(512f, 200f);
            this.simpleenemy.vLocation.X = -400;
            simpleenemy.scale = (pixMult) * Galvovio.UltraWideSreenDownardsMultiplier;
            this.BreedAlpha = 1f;
           lerper = new LerpHandler_Float();
            // Rows stack vertically. With pixMult 3, row index 2 sits 2 × 56.6666 × 3 ≈ 340 pixels
            // below the first row.
            Location.Y += Index  * (56.6666f * pixMult);

            this.FusionEnemies = new List<SimpleEnemyRenderer>();
            Strongest = 0;
            string Tmeps;
            float spacing = 50f;
            // Beyond 11 copies the spacing shrinks so the strip keeps the width of 11 copies at
            // 50. For 22 copies the spacing is 25, and the strip still spans about 550 pixels.
            if (thispet.monsterpet.Count > 11)
            {
                spacing = 50f * (11f / thispet.monsterpet.Count);
            }
            for (int i = 0; i < thispet.monsterpet.Count; i++)
            {
                FusionEnemies.Add(new SimpleEnemyRenderer(thispet.monster, true, thispet.monsterpet[i].Skin,false));
                FusionEnemies[i].vLocation = new Vector2(-50 + i * spacing, -20);
                FusionEnemies[i].scale = 1;


                // Strict less-than keeps the first copy among ties at the top level.
                if (thispet.monsterpet[Strongest].Level < thispet.monsterpet[i].Level)
                {
                    Strongest = i;

                }
            }


            Tmeps = EnemyData.GetEnemyDisplayName(this.thispet.monster);
            Tmeps += "~";
            Tmeps += string.Format(Localization.GetText(144), thispet.monsterpet[Strongest].GetMaxHP());
            Tmeps += "~";
            Tmeps += string.Format(Localization.GetText(654), thispet.monsterpet[Strongest].GetDamage());
            Tmeps += "~";
            // The level is shown as GetLevel() + 1.
            Tmeps += string.Format(Localization.GetText(517), thispet.monsterpet[Strongest].GetLevel() + 1);

            this.text = new SimpleTextHandler(Tmeps, false, 0.5f, pixMult);
            this.text.SetAllColours(ColourData.Gold);
            this.text.AutoCompleteParagraph();
            this.text.paragraph.linemaker.LocalLineHeightMult = Galvovio.UltraWideSreenDownardsMultiplier;



            // Max-level pets get a gold frame, a crown on the preview, and a fixed label instead
            // of the owned count.
            if (_thispet.IsMaxLevel)
            {
                HasThisMany = new SimpleTextHandler(Localization.GetText(655), false, 0.9f, pixMult);
                this.FrameForWHoleThing.SetAllColours(ColourData.Gold);
                this.simpleenemy.AddCrown();
            }
            else
            {
                HasThisMany = new SimpleTextHandler(string.Format(Localization.GetText(518), FusionEnemies.Count), false, 0.9f, pixMult);
            }
            this.HasThisMany.AutoCompleteParagraph();
            this.HasThisMany.SetAllColours(ColourData.Gold);
            this.HasThisMany.Location = new Vector2(-80f, pixMult * 10f);
            // Breed-all needs at least three copies and a capped total above 2. TotalToBreedMax,
            // written back onto thispet, is the copy count, cut so that the current level plus it
            // does not pass the cap. With 6 copies, level 8 and a cap of 10, it becomes 2, so no
            // breed-all button appears.
            if (FusionEnemies.Count > 2)
            {
                thispet.TotalToBreedMax = thispet.monsterpet.Count;
                if (thispet.CurentLevel + thispet.TotalToBreedMax >= FlagSettings.MonsterLevelCap)
                {
                    thispet.TotalToBreedMax = FlagSettings.MonsterLevelCap - thispet.CurentLevel;
                }
                if(thispet.TotalToBreedMax >2)
                { 
                
                // When the cap cuts the total below the copy count, a different label with the
                // capped number is used. Otherwise the label shows every copy.
                if (thispet.TotalToBreedMax < FusionEnemies.Count)
                { 
                this.BreedAllButton = new TextButton(Localization.GetText(511) + " X" + thispet.TotalToBreedMax, 150f);
                }
                else
                {
                this.BreedAllButton = new TextButton(Localization.GetText(656) + " X" + FusionEnemies.Count, 150f);
                }
                Buttons++;
                this.BreedAllButton.vLocation = new Vector2(400f, 40f);
                this.BreedAllButton.AddControllerButton(GameFlags.GetCorrectButtonFace( ButtonPressed.Confirm ), true);
            }
            }
            // Breed-one appears with two or more copies. It moves 150 to the left whenever there
            // are three or more copies, even if the cap removed the breed-all button.
            if (FusionEnemies.Count > 1)
            {
                
                this.breedone = new TextButton(Localization.GetText(519) + " 2", 150f);
                Buttons++;
                this.breedone.vLocation = new Vector2(400f, 40f);
                if (FusionEnemies.Count > 2)
                {
                    this.breedone.vLocation.X -= 150f;
                }
                this.breedone.AddControllerButton(GameFlags.GetCorrectButtonFace(ButtonPressed.Confirm), true);
            }
            else
            {
                // A single copy that is not at max level gets the question-mark button instead.
                if (_thispet.IsMaxLevel == false)
                {
                    
                    this.questionmark = new QuestionMarkButton();
                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        this.questionmark.scale = RenderMath.GetPixelSizeBestMatch(1f);
                    }
                    this.questionmark.vLocation = new Vector2(20f, -20f);
                }
            }
            // On the premium PC build, both buttons take a Y of 40 scaled by the screen ratio.
            if (DebugFlags.IsPremiumPCVersion)
            {
                float posyy = 40f * Galvovio.ScreenRationReductionMultiplier.Y;
                if(this.BreedAllButton != null)
                { 
                this.BreedAllButton.vLocation.Y = posyy;
                }
                if(this.breedone != null)
                { 
                this.breedone.vLocation.Y = posyy;
                }
            }
        }

        /// <summary>
        /// Returns true when a control on this card fired this frame. WasBreedAll and DoSKinSelect
        /// separate breed-all and skin select; true with both false means breed-one or the question
        /// mark. Controller presses use input slot 0 on the focused card, where SubButtonIndex 1
        /// picks breed-all and 0 picks breed-one. Checks run in a fixed order and the first hit
        /// returns, so breed-all wins over skin select, which wins over breed-one.
        /// </summary>
        public bool UpdatePetMonsterCard(Player player, float DeltaTime, Vector2 Offset, bool IsSelected, out bool WasBreedAll, out bool DoSKinSelect, int SubButtonIndex,bool IsControllerSelected)
        {
            DoSKinSelect = false;
            WasBreedAll = false;
            this.lerper.UpdateLerpHandler(DeltaTime);

            // The fade runs before the lerp check, so it keeps going while the card slides.
            if (IsSelected)
            {
                
                if (this.BreedAlpha > 0f)
                {
                    this.BreedAlpha -= DeltaTime * 4f;
                    if (this.BreedAlpha < 0f)
                    {
                        this.BreedAlpha = 0f;
                    }
                }
            }
            else
            {
                if (this.BreedAlpha < 1f)
                {
                    this.BreedAlpha += DeltaTime * 4f;
                    if (this.BreedAlpha > 1f)
                    {
                        this.BreedAlpha = 1f;
                    }
                }
            }

            if (this.lerper.Value != 0f)
            {
                return false;
            }

            if (this.BreedAllButton != null)
            {
                // Breed buttons respond only while IsSelected is false, the same state in which
                // they are faded in.
                if (!IsSelected)
                {
                    if (this.BreedAllButton.UpdateTextButton(player, Offset + this.Location, DeltaTime, 0f) || (
                        (IsControllerSelected && player.inputmap.PressedThisFrame[0]) && GameFlags.IsUsingController && SubButtonIndex == 1

                        ))
                    {
                        WasBreedAll = true;

                        return true;
                    }
                }
            }

            if (HasSkinSelect)
            {
                bool AreTheseChosen = false;
               
                if (skinbut != null)
                {
                    AreTheseChosen = skinbut.UpdateSkinBut(player, Location + Offset + this.simpleenemy.vLocation);
                }

                // Hovering the large preview also lights the skin button. DrawSkinBut clears that
                // flag every frame.
                skinbut.MouseOver |= simpleenemy.CheckMouseOver(Offset + Location, player);
                // Tapping either the preview sprite or the skin button requests skin select.
                if ((simpleenemy.CheckTaps(Offset + Location, player) || AreTheseChosen))
                {
                    DoSKinSelect = true;
                    return true;
                }
            }
            if (this.breedone != null)
            {
                if ((IsSelected == false))
                {
                    if ((this.breedone.UpdateTextButton(player, Offset + this.Location, DeltaTime, 0f)) ||
                      ((IsControllerSelected && player.inputmap.PressedThisFrame[0]) && GameFlags.IsUsingController && SubButtonIndex == 0)
                      )
                    {
                        // Copies after index 1 are dimmed to 0.3 alpha, leaving the first two
                        // fully visible. WasAlphad lets ResetMonsterALphas restore them later.
                        for (int i = 0; i < FusionEnemies.Count; i++)
                        {
                            this.WasAlphad = true;
                            if (i > 1)
                            {
                                FusionEnemies[i].SetAlpha(0.3f);
                            }
                        }
                        return true;
                    }
                }
                // When a breed-one button exists, the question mark is never checked.
                return false;
            }
            else
            {
                if (this.questionmark != null)
                {
                // Fires on a click, or when the card has controller focus and input slot 0 or 35
                // was pressed this frame.
                return (questionmark.UpdateQuestionMarkButton(Offset + this.Location, player) || (
                    IsControllerSelected && (player.inputmap.PressedThisFrame[0] || player.inputmap.PressedThisFrame[35])
                    
                    ));
                }
                
            }

            return false;
        }

        /// <summary>
        /// LerpOff and LerpOn differ only in the third SetLerp argument, -1 versus 0. Because
        /// drawing shifts X by Value × 1024, a Value of -1 places the card 1024 pixels to the left.
        /// </summary>
        public void LerpOff()
        {
            this.lerper.SetLerp(false, 0f, -1f, 3f, true);
        }

        public void LerpOn()
        {
            this.lerper.SetLerp(false, 0f, 0f, 3f, true);
        }

        bool WasAlphad;
        /// <summary>
        /// Does work only after a breed-one press dimmed the strip, and then restores every copy to
        /// full alpha.
        /// </summary>
        public void ResetMonsterALphas()
        {
            if (WasAlphad)
            {
                WasAlphad = false;
                for (int i = 0; i < FusionEnemies.Count; i++)
                {
                    FusionEnemies[i].SetAlpha(1.0f);

                }
            }
        }

        /// <summary>
        /// For breed-one, returns the first non-zero skin among the copies in strip order, or 0 if
        /// there is none. Otherwise returns ThisSkin. With skins 0, 4 and 7, breed-one gives 4 and
        /// breed-all gives 7.
        /// </summary>
        public int GetAndCheckSelectedMonsterSkin(bool BreedOnlyOne)
        {
            if (BreedOnlyOne)
            {
                for (int i = 0; i < FusionEnemies.Count; i++)
                {
                    if (FusionEnemies[i].SkinUsed != 0)
                    {
                        return FusionEnemies[i].SkinUsed;
                    }
                }
                return 0;
            }
            return this.ThisSkin;
        }
        /// <summary>
        /// Selected cards add SelectedOffset, and the lerp then adds Value × 1024 in X. All parts
        /// are drawn at Location plus that combined offset.
        /// </summary>
        public void DrawPetMonsterCard(Vector2 Offset, bool Selected, Vector2 SelectedOffset, bool ControllerSelected, int SubButtonIndex)
        {
            float pixMult = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                pixMult = RenderMath.GetPixelSizeBestMatch(2f);
            }

            if (Selected)
            {
                Offset += SelectedOffset;
            }
            Offset.X += this.lerper.Value * 1024f;
            FrameForWHoleThing.fAlpha = 1f;
            // With a controller, frames of cards without focus are dimmed to 0.4.
            if (GameFlags.IsUsingController)
            {
                
                if (ControllerSelected)
                {
                    FrameForWHoleThing.fAlpha = 1f;
                }
                else
                {
                    FrameForWHoleThing.fAlpha = 0.4f;
                }
            }

            FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Location + Offset, new Vector2(1000f, 53.33333f * pixMult));
            simpleenemy.DrawSimpleEnemyRenderer(Location + Offset, AssetContainer.pointspritebatch03);

                if (skinbut != null)
                {
                    skinbut.DrawSkinBut(Location + Offset  + this.simpleenemy.vLocation);
                }

            // Vertical correction for the stat text: 10 × ratio − 10, so it is 0 when the upward
            // ratio is 1 and 10 when the ratio is 2.
            float mean = ((10f * Galvovio.ScreenRatioUpwardsMultiplier.Y));
            float minus = 10f;
            mean = mean - minus;
            
            this.text.DrawSimpleTextHandler(Location + Offset + new Vector2(-310f, -(pixMult * 16.6666f) * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier - mean), 1f, AssetContainer.pointspritebatch03);

            for (int i = 0; i < FusionEnemies.Count; i++)
            {
                FusionEnemies[i].DrawSimpleEnemyRenderer(Location + Offset, AssetContainer.pointspritebatch03);
            }

            this.HasThisMany.DrawSimpleTextHandler(Offset + this.Location, 1f, true);
            if (this.BreedAllButton != null)
            {
                // Controller focus forces the hover highlight on the matching sub-button before it
                // is drawn.
                if (GameFlags.IsUsingController && SubButtonIndex == 1 && ControllerSelected)
                {
                    this.BreedAllButton.MouseOver = true;
                }
                BreedAllButton.DrawTextButton(Offset + Location, BreedAlpha);
            }
            if (this.breedone != null)
            {
                if (GameFlags.IsUsingController && SubButtonIndex == 0 && ControllerSelected)
                { 
                    this.breedone.MouseOver = true;
                }
                breedone.DrawTextButton(Offset + Location, BreedAlpha);
            }
            else
            {
                if (this.questionmark != null)
                {
                    this.questionmark.DrawQuestionMarkButton(Offset + Location, 1f);
                }
            }
        }
    }
}
