/*
 * Lets the player pick a skin for one pet. The default look and every owned positive skin appear
 * as large sprites in a row, a green tick marks the current one, and a tapped choice is written
 * straight into the referenced MonsterPet. Input is accepted only once the text box's slide value
 * reaches zero, and the sprites, tick and close button are shifted by that value × 1024.
 * UpdateSkinSelectManager returns true when the close button is pressed, and SkinChanged tells the
 * caller whether a new choice was made.
 */
namespace DecksAndDungeons.MonsterFusion.SkinSelect
{
    using Microsoft.Xna.Framework;
    using GalvoVio;
    using GalvoVio.Localization;
    using System.Collections.Generic;
    using GenericUI;
    using Enemy_Data;
    using PlayerDir.Mnstr;

    internal class SkinSelectManager
    {
        private SimpleTextBox textbox;
        private CloseButton close;
        private List<SimpleEnemyRenderer> simpleenemy;
        private int CurrentSkinIndex = -1;
        private GreenTick tick;
        public bool SkinChanged;

        MonsterPet Refmonsterpet;
        public SkinSelectManager(int Index, Player player, MonsterPet monsterpet )
        {
            Refmonsterpet = monsterpet;
            // Starts at the first entry, the default look with skin 0, unless a later entry
            // matches the pet's current skin.
            CurrentSkinIndex = 0;
            float pixMult = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                pixMult = RenderMath.GetPixelSizeBestMatch(2f);
            }
            this.textbox = new SimpleTextBox(Localization.GetText(1305), 700f, true, pixMult, true);
            this.textbox.FrameForWHoleThing.SetAllColours(ColourData.Gold);
            this.textbox.Location = new Vector2(512f, 600f);
            this.close = new CloseButton();
            this.tick = new GreenTick();
            this.SkinChanged = false;
            this.simpleenemy = new List<SimpleEnemyRenderer>();
            this.simpleenemy.Add(new SimpleEnemyRenderer(monsterpet.monster, true, 0, false));
            for (int i = 0; i < player.petmonsters.PetSkins[(int)monsterpet.monster].skins.Count; i ++)
            {
                if (player.petmonsters.PetSkins[(int)monsterpet.monster].skins[i] > 0)
                {
                    this.simpleenemy.Add(new SimpleEnemyRenderer(monsterpet.monster, true, player.petmonsters.PetSkins[(int)monsterpet.monster].skins[i], false));
                }
                
            }
            for (int i = 0; i < this.simpleenemy.Count; i++)
            {
                if (this.simpleenemy[i].SkinUsed == monsterpet.Skin)
                {
                    CurrentSkinIndex = i;
                }
                this.simpleenemy[i].scale = 3f;

                // Options are laid out 200 apart starting at x = 100, so the third option sits at
                // x = 500.
                this.simpleenemy[i].vLocation = new Vector2(100 + 200 * i, 250f);
            }
        }

        public bool UpdateSkinSelectManager(float DeltaTime, Player player)
        {
            this.textbox.UpdateSimpleTextBox(DeltaTime, player);
            for (int i = 0; i < this.simpleenemy.Count; i++)
            {
                this.simpleenemy[i].UpdateSimpleEnemyRenderer(DeltaTime);
                // Tapping the option already chosen is ignored, so SkinChanged becomes true only
                // for a different pick.
                if (this.textbox.lerpontoscreen.Value == 0f && i != CurrentSkinIndex && this.simpleenemy[i].CheckTaps(Vector2.Zero, player))
                {
                    CurrentSkinIndex = i;
                    SkinChanged = true;
                    this.Refmonsterpet.Skin = this.simpleenemy[i].SkinUsed;
                }
            }
            if (textbox.lerpontoscreen.Value == 0f)
            {
                if (this.close.UpdateCloseButton(Vector2.Zero, player))
                {
                    // Moves the released tap far off-screen so that later hit tests against the
                    // same release cannot match it.
                    player.player.touchinput.ReleaseTapArray[0].X = -10000f;

                    return true ;
                }
            }

            return false;
        }

        public void DrawSkinSelectManager()
        {
            for (int i = 0; i < this.simpleenemy.Count; i++)
            {
                this.simpleenemy[i].DrawSimpleEnemyRenderer(new Vector2(textbox.lerpontoscreen.Value * 1024, 0), AssetContainer.pointspritebatch);
                if (CurrentSkinIndex == i)
                {
                    this.tick.scale = 2f;
                    // The tick is drawn 80 below the chosen sprite and follows the same slide
                    // offset.
                    this.tick.DrawGreenTick(AssetContainer.pointspritebatch03, new Vector2(0, 80)+ this.simpleenemy[i].vLocation + new Vector2(textbox.lerpontoscreen.Value * 1024, 0));
                }
            }
            this.textbox.DrawSimpleTextBox(Vector2.Zero);
            close.DrawCloseButton(new Vector2(textbox.lerpontoscreen.Value * 1024,0),1f);
        }
    }
}
