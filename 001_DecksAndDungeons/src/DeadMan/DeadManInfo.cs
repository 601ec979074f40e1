/*
 * Shows one offered skill item as a framed panel with its icon, name, description and a Take
 * button, sliding in from the screen side chosen at construction. A single float lerper drives all
 * of it: value 0 means fully on screen and 1 means pushed out. Activate sets the target,
 * UpdateDeadManInfo or UpdateOnExit advances it each frame, and DrawDeadManInfo turns the current
 * value into offsets. The button is only polled while the panel is fully in place, and
 * UpdateDeadManInfo returns true on the frame it is pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using DecksAndDungeons.GamePlay.SpecialRooms.Shop;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.DeadMan
{
    class DeadManInfo
    {
        public SkillItemIcon itemicon;
        DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid.ShopThingFrame shopthingframe;
        LerpHandler_Float lerper;
        /// <summary>
        /// Sign of the horizontal slide: +1 pushes the right panel (x 824) further right and -1
        /// pushes the left panel (x 200) further left.
        /// </summary>
        float DirectionMultiplier;
        Vector2 Position;
        SimpleTextHandler Description;
        TextButton butoin;
        public DeadManInfo(SkillItem itemtype, bool IsLeft)
        {
            itemicon = new SkillItemIcon(itemtype);
            shopthingframe = new DecksAndDungeons.GamePlay.SpecialRooms.Shop.ProductGrid.ShopThingFrame(false,false);
            lerper = new LerpHandler_Float();
            // Starts at value 1, so a new panel stays out of view until Activate(true) is called.
            lerper.SetLerp(true, 1, 1, 3, true);
            DirectionMultiplier = 1.0f;
            Position = new Vector2(824, 400);
            if (IsLeft)
            {
                Position.X = 200;
                DirectionMultiplier = -1.0f;
            }
            Description = new SimpleTextHandler(DeadMansData.GetName(itemtype) + "~" + DeadMansData.GetDescription(itemtype), true, 0.5f, RenderMath.GetPixelSizeBestMatch(2));
            Description.AutoCompleteParagraph();

            butoin = new TextButton("Take", 200);
            butoin.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm));
            butoin.vLocation = new Vector2(512, 700);
        }
        public void UpdateOnExit(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }
        public bool IsActive()
        {
            return lerper.TargetValue == 0;
        }
        public void Activate(bool Active)
        {

            if (Active)
            {
                // Only restarts the slide when the target actually changes, so calling Activate
                // every frame does not reset progress.
                if (lerper.TargetValue != 0)
                {
                    lerper.SetLerp(false, 1, 0, 3, true);
                }
            }
            else
            {
                if (lerper.TargetValue != 1)
                {
                    lerper.SetLerp(false, 0, 1, 3, true);
                }
            }
        }
        public bool UpdateDeadManInfo(float DeltaTime, Player plyer)
        {
            // Input is ignored until the slide-in has reached exactly 0; a press returns before
            // the lerper advances on that frame.
            if (lerper.Value == 0)
            {
                if (butoin.UpdateTextButton(plyer, Vector2.Zero, DeltaTime))
                {
                    return true;
                }
            }
           
            lerper.UpdateLerpHandler(DeltaTime);
            return false;
        }
        public void DrawDeadManInfo()
        {
            // At value 1 the right frame sits at 824 + 800 = 1624 and the left one at 200 - 800 =
            // -600, both off screen.
            Vector2 redwblwblw = Position + new Vector2(800 * lerper.Value * DirectionMultiplier, 0);
            shopthingframe.DrawShopThingFrame(AssetContainer.pointspritebatch03, redwblwblw);

            itemicon.SetDrawOriginToCentre();
            // The icon sits a tenth of the frame height above its centre, and the name is drawn
            // 0.37 of the height below it.
            itemicon.vLocation.Y = shopthingframe.VSCale.Y * -0.1f;
            itemicon.DrawSkillItemIcon(AssetContainer.pointspritebatch03, redwblwblw);
            TextFunctions.DrawJustifiedText(DeadMansData.GetName(itemicon.itemtype), RenderMath.GetPixelSizeBestMatch(1), redwblwblw + new Vector2(0, 0.37f * shopthingframe.VSCale.Y), Color.White, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false);

            // Description and button drop 500 pixels per unit of lerp value, so they slide
            // vertically while the frame slides sideways.
            Description.DrawSimpleTextHandler(new Vector2(512, 600 + lerper.Value * 500), 1.0f, AssetContainer.pointspritebatch03);

            butoin.DrawTextButton(new Vector2(0, lerper.Value * 500), 1.0f);
        }
    }
}
