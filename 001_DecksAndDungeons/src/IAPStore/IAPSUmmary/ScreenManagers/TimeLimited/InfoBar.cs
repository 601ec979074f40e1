/*
 * Draws three fixed-position store panels: a horizontal banner bar with end caps, a label and an
 * icon; a framed panel of four enemy sprites with a caption; and a framed panel of five fanned
 * portraits with a caption. Each class builds its sprites and localized text in its constructor
 * and exposes an update method and a draw method. The draw methods set their own anchor positions
 * and sizes on each call, so layout comes from the draw code rather than from callers.
 */
namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.TimeLimited
{
    using System.Collections.Generic;
    using DecksAndDungeons.GenericUI;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using GalvoVio;
    using GalvoVio.Localization;

    /// <summary>
    /// The banner is built from a one-pixel centre strip stretched to the bar length, plus two
    /// narrow end caps placed at its ends.
    /// </summary>
    class InfoBar : GameObject
    {
        GameObject BarCentre;
        GameObject GonkeysStubbyEnd;

        GameObject GonkeysStubbyEndLeft;
        GameObject Gonkytextbartext;
        SimpleTextHandler GonkyTongueText;

        GameObject Thumby;
        
        public Vector2 Location;
        public InfoBar()
        {
            BarCentre = new GameObject();
            BarCentre.DrawRect = new Rectangle(67, 811, 1, 29);

            GonkeysStubbyEnd = new GameObject();
            GonkeysStubbyEnd.DrawRect = new Rectangle(69, 811, 2, 29);

            Thumby = new GameObject();
            Thumby.DrawRect = new Rectangle(280, 801, 36, 38);

            GonkeysStubbyEndLeft = new GameObject();
            GonkeysStubbyEndLeft.DrawRect = new Rectangle(65, 811, 2, 29);
            // English uses a ready-made label sprite. Other languages render localized text 1090
            // instead, and DrawInfoBar uses whichever of the two fields is non-null.
            if (PlayerDir.PStats.thislanguage == Language.English)
            {
                Gonkytextbartext = new GameObject();
                Gonkytextbartext.DrawRect = new Rectangle(65, 777, 215, 16);
            }
            else
            {
                string RounderText = Localization.GetText(1090);
                float Tweak = 1;
                float Scale = 5 * Galvovio.UltraWideSreenDownardsMultiplier;
                // Measures at the final scale and shrinks the text to fit 575 units. For example,
                // a measured width of 1150 gives Tweak = 575 / 1150 = 0.5.
                float Width = SpringFontUtil.MeasureString(RounderText, AssetContainer.springFont).X * Scale;
                if (Width > 575)
                {
                    Tweak = 575 / Width;
                }
                GonkyTongueText = new SimpleTextHandler(RounderText.ToUpper(), true, 0.7f, Scale * Tweak);
                GonkyTongueText.AutoCompleteParagraph();
                GonkyTongueText.SetAllColours(Color.White.ToVector3());
            }
        }

        public void UpdateInfoBar()
        {

        }

        /// <summary>
        /// Everything is placed relative to BarCentre's vLocation, which is set to (0, -260) here,
        /// offset by Offset plus this Location.
        /// </summary>
        public void DrawInfoBar(Vector2 Offset, SpriteBatch spritebatch)
        {
            Offset += Location;
            float Scale = 2;
            // The length is 700 by 2, and it is passed as the draw size of the one-pixel centre
            // strip, so the strip stretches to the full bar.
            Vector2 Length = new Vector2(700, Scale);
            BarCentre.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            BarCentre.vLocation = new Vector2(0, -260);
            BarCentre.Draw(spritebatch, AssetContainer.CardSheet, Offset, Length * Galvovio.ScreenRatioUpwardsMultiplier);
            GonkeysStubbyEnd.scale = Scale;
            GonkeysStubbyEndLeft.scale = Scale;
            GonkeysStubbyEndLeft.SetDrawOriginToPoint(DrawOriginPosition.Left);
            GonkeysStubbyEnd.SetDrawOriginToPoint(DrawOriginPosition.Right);
            GonkeysStubbyEnd.vLocation = Vector2.Zero;
            // The right cap is right-anchored at +349 and the left cap is left-anchored at -349.
            // Each overlaps the strip by one unit so no gap shows.
            GonkeysStubbyEnd.Draw(spritebatch, AssetContainer.CardSheet, Offset + BarCentre.vLocation + new Vector2((Length.X * 0.5f) - 1, 0));
            GonkeysStubbyEndLeft.Draw(spritebatch, AssetContainer.CardSheet, Offset + BarCentre.vLocation + new Vector2((Length.X * -0.5f) + 1, 0));

            if (Gonkytextbartext != null)
            {
                Gonkytextbartext.SetDrawOriginToCentre();
                Gonkytextbartext.scale = Scale;
                Gonkytextbartext.Draw(spritebatch, AssetContainer.CardSheet, Offset + BarCentre.vLocation);
            }
            else if (GonkyTongueText != null) 
            {
                // The localized label is drawn on batch 05, not on the batch passed in.
                Vector2 Location = Offset + BarCentre.vLocation ;
                GonkyTongueText.DrawSimpleTextHandler(Location, 1, AssetContainer.pointspritebatch05);
            }
            Thumby.scale = Scale * 0.7f;
            // The icon sits at X -320, near the left end of the 700-wide bar.
            Thumby.vLocation.X = -320;
            Thumby.SetDrawOriginToCentre();
            Thumby.Draw(spritebatch, AssetContainer.CardSheet, Offset + BarCentre.vLocation);
        }
    }

    /// <summary>
    /// A framed panel showing four enemy renderers, two of each character type with variants 0 and
    /// 1, plus a caption from text 634 formatted with 2.
    /// </summary>
    class MonsterSkinns
    {
        GameObjectNineSlice Frame;
        float Width;
        float HEight;

        public Vector2 Location;

        List<DecksAndDungeons.Enemy_Data.SimpleEnemyRenderer> enemies;

        DecksAndDungeons.GenericUI.SimpleTextHandler text;
        public MonsterSkinns()
        {
            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7, -1);
            Frame.scale = RenderMath.GetPixelSizeBestMatch(2);
            enemies = new List<DecksAndDungeons.Enemy_Data.SimpleEnemyRenderer>();
            enemies.Add(new DecksAndDungeons.Enemy_Data.SimpleEnemyRenderer(DecksAndDungeons.Characters.CharacterType.SoulBlob, true, 0, false));
            enemies.Add(new DecksAndDungeons.Enemy_Data.SimpleEnemyRenderer(DecksAndDungeons.Characters.CharacterType.BlueSpiky, true, 0, false));
            enemies.Add(new DecksAndDungeons.Enemy_Data.SimpleEnemyRenderer(DecksAndDungeons.Characters.CharacterType.SoulBlob, true, 1, false));
            enemies.Add(new DecksAndDungeons.Enemy_Data.SimpleEnemyRenderer(DecksAndDungeons.Characters.CharacterType.BlueSpiky, true, 1, false));
            
            text = new GenericUI.SimpleTextHandler(string.Format(Localization.GetText(634), 2), true, 0.28f, 3 * Galvovio.UltraWideSreenDownardsMultiplier);
            text.Location = new Vector2(0, -90);
            text.AutoCompleteParagraph();
        }

        /// <summary>
        /// Advances each enemy's animation and the caption. Call once per frame, before
        /// DrawMonsterSkinns.
        /// </summary>
        public void UpdateMonsterSkinns(float DeltaTime)
        {
            for (int i = 0; i < enemies.Count; i++)
            {
                enemies[i].UpdateSimpleEnemyRenderer(DeltaTime);
            }
            text.UpdateSimpleTextHandler(DeltaTime);
        }

        public void DrawMonsterSkinns(Vector2 Offset)
        {
            // Location and size are hard-set on every draw, so any Location a caller assigns is
            // overwritten.
            this.Location.X = 95;
            this.Location.Y = -100;
            this.Width = 295;
            this.HEight = 190;
            Offset += Location;
            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, new Vector2(this.Width,HEight)); 
            Offset.Y += 20;
            // This local Width hides the field. With 60, the enemies sit at (-60,-10), (30,-10),
            // (-30,10) and (60,10), with the back pair at half alpha.
            float Width = 60;
            enemies[0].vLocation = new Vector2(-Width, -10);
            enemies[1].vLocation = new Vector2(Width / 2, -10);
            enemies[2].vLocation = new Vector2(-Width / 2, 10);
            enemies[3].vLocation = new Vector2(Width, 10);
            enemies[0].fAlpha = 0.5f;
            enemies[1].fAlpha = 0.5f;
            // Draw indexes enemies 0 to 3 directly, so the list must hold at least four entries,
            // as the constructor guarantees.
            for (int i = 0; i < enemies.Count; i++)
            {
                enemies[i].scale = 3 * Galvovio.UltraWideSreenDownardsMultiplier;
                enemies[i].DrawSimpleEnemyRenderer(Offset + new Vector2(0,15));
            }
            text.DrawSimpleTextHandler(Offset, 1, true);
        }
    }

    /// <summary>
    /// A framed panel of five portraits fanned across the frame, each fading in on a staggered
    /// delay, with a caption from text 636 formatted with 5.
    /// </summary>
    class TLPortraitFrame
    {
        GameObjectNineSlice Frame;
        List<GameObject> fportraits;
        public Vector2 Location;
        DecksAndDungeons.GenericUI.SimpleTextHandler text;
        public TLPortraitFrame()
        {
            Frame = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7, -1);
            Frame.scale = RenderMath.GetPixelSizeBestMatch(2);
            fportraits = new List<GameObject>();
            float Amount = 0.1f;
            // Rotations run -0.1, -0.05, 0, 0.05 and 0.1, and X runs i*20 - 40, giving -40, -20,
            // 0, 20 and 40, so the row is centred on the frame.
            for (int i = 0; i < 5; i++)
            {
                fportraits.Add(new GameObject());
                if (i == 0)
                {
                    fportraits[i].DrawRect = new Rectangle(350, 220, 24, 24);
                    fportraits[i].Rotation = -Amount;
                }
                else if (i == 1)
                {
                    fportraits[i].DrawRect = new Rectangle(350, 195, 24, 24);
                    fportraits[i].Rotation = -Amount * 0.5f;
                }
                else if (i == 2)
                {
                    fportraits[i].DrawRect = new Rectangle(343, 170, 24, 24);
                }
                else if (i == 3)
                {
                    fportraits[i].DrawRect = new Rectangle(318, 170, 24, 24);
                    fportraits[i].Rotation = Amount * 0.5f;
                }
                else if (i == 4)
                {
                    fportraits[i].Rotation = Amount;
                    fportraits[i].DrawRect = new Rectangle(340, 145, 24, 24);
                }
                // This scale of 3 is replaced by 2 times the ultra-wide multiplier on every draw.
                fportraits[i].scale = 3;
                fportraits[i].SetDrawOriginToCentre();
                fportraits[i].vLocation.X = i * 20;
                fportraits[i].vLocation.X -= 20 * 2;
                fportraits[i].SetAlpha(false, 0.2f, 0, 1);
                // Each portrait starts its colour change 0.1 later than the one before, so they
                // appear left to right.
                fportraits[i].SetColourDelay(i * 0.1f);
            }
            text = new GenericUI.SimpleTextHandler(string.Format(Localization.GetText(636), 5), true, 0.28f, 3* Galvovio.UltraWideSreenDownardsMultiplier);
            text.Location = new Vector2(0, -80);
            text.AutoCompleteParagraph();

        }

        /// <summary>
        /// Runs the staggered fades and the caption update, and must be called each frame for the
        /// portraits to appear.
        /// </summary>
        public void UpdatePortraitFrame(float DeltaTime)
        {
            for (int i = 0; i < fportraits.Count; i++)
            {
                fportraits[i].UpdateColours(DeltaTime);
            }
            text.UpdateSimpleTextHandler(DeltaTime);
        }

        public void DrawPortraitFrame(Vector2 Offset)
        {
            // The anchor (95, 100) is hard-set on every draw, placing this panel below the enemy
            // panel's (95, -100).
            this.Location.X = 95;
            this.Location.Y = 100;
            Offset += this.Location;
            // Unlike the enemy panel, this frame, the portraits and the caption all draw on batch
            // 05.
            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, new Vector2(295, 150));
            Offset.Y += 30;
            for (int i = 0; i < fportraits.Count; i++)
            {
                fportraits[i].scale = 2*Galvovio.UltraWideSreenDownardsMultiplier;
                fportraits[i].Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);
            }
            
            text.DrawSimpleTextHandler(Offset, 1, AssetContainer.pointspritebatch05);
        }
    }
}
