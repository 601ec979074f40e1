/*
 * Animates an exit hole and a hero sprite sinking through it. AddHeroToExit adds the hero and
 * clears items above the exit. StartExitAnimation creates the sine lerper; until it is called,
 * UpdateRogueExit and the hole and mask drawing do nothing. DrawRogueExit draws the hole, and
 * PostDrawRogueExit draws the mask and the hero.
 */
using GalvoVio.Lerp;
using GalvoVio;
using DecksAndDungeons;
using DecksAndDungeons.GamePlay.Items.OnMap;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    class RogueExit
    {
        SinLerper sinlerper;
        GameObject UnderHole;
        GameObject HoleMask;
        float EX;

        GameObject Hero;
        GalvoVio.Vector2Int RefLocation;
        public RogueExit(ItemRenderer ExitRenderable)
        {
            RefLocation = ExitRenderable.RefLocation;
            UnderHole = new GameObject();
            UnderHole.DrawRect = new Microsoft.Xna.Framework.Rectangle(66, 166, 64, 64);
            UnderHole.DrawOrigin = new Vector2(48, 48);

            // The mask copies the hole sprite, then narrows to a 3-pixel strip at Y 228 with its
            // origin Y set to -13.
            HoleMask = new GameObject(UnderHole);
            HoleMask.DrawRect.Height = 3;
            HoleMask.DrawRect.Y = 228;
            HoleMask.DrawOrigin.Y = -13f;
        }

        public void AddHeroToExit()
        {
            Hero = new GameObject();
            Hero.DrawRect = CharacterData.GetCharacterInfo(CharacterType.Hero).Base_Down;
            Hero.SetDrawOriginToPoint(DrawOriginPosition.Centre);
            // Items are removed from the exit tile and from the tile to its left, matching the
            // hero drawn 32 pixels left of the exit.
            GamePlayManager.itemsmanager.RemoveAbove_ForLift(RefLocation);
            GamePlayManager.itemsmanager.RemoveAbove_ForLift(new GalvoVio.Vector2Int(RefLocation.X - 1, RefLocation.Y));
        }

        public void StartExitAnimation()
        {
            sinlerper = new SinLerper();
            sinlerper.SetLerp(SinCurveType.RisingAndFalling, 4f, 0f, 1f, true);
        }
        public void UpdateRogueExit(float DeltaTime, ItemRenderer ExitRenderable)
        {
            if (sinlerper != null)
            {
                // The rect and origin are reset each frame before EX is added, so the growth does
                // not build on itself. For a lerp value of 0.5, EX is 32.5, the height becomes 96
                // and the origin Y becomes 80.5.
                ExitRenderable.DrawRect = new Microsoft.Xna.Framework.Rectangle(0, 170, 64, 64);
                ExitRenderable.DrawOrigin = new Vector2(48, 48);

                EX = (float)sinlerper.CurrentValue * 65f;
                ExitRenderable.DrawRect.Height += (int)EX;
                ExitRenderable.DrawOrigin.Y += EX;

                // EX is taken before the lerper advances.
                sinlerper.UpdateSinLerper(DeltaTime);
            }

        }
        public void DrawRogueExit(Microsoft.Xna.Framework.Vector2 Location)
        {
            if (sinlerper != null)
            {
                UnderHole.vLocation = Location;
                UnderHole.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);
            }
        }
        public void PostDrawRogueExit(Microsoft.Xna.Framework.Vector2 Location)
        {
            if (sinlerper != null)
            {
                // The mask is drawn only once EX reaches 3.
                if (EX >= 3f)
                {
                    HoleMask.vLocation = Location;
                    HoleMask.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);
                }
            }
            if(Hero != null)
            {
                Hero.vLocation = Location;
                // The origin is reset to top-left on each draw before the lerp offset is added, so
                // the shift does not accumulate.
                Hero.SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
                Hero.vLocation.X -= 32f;
                if(sinlerper != null)
                {
                    Hero.DrawOrigin.Y += (float)sinlerper.CurrentValue * 65f;
                }
                Hero.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
            }
        }
    }
}
