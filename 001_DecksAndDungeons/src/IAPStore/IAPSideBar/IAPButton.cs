/*
 * One tab in the store sidebar for a single IAPPageType. It has a nine-slice frame with a plain
 * and a hover version, a centred icon, and optional badges: a red light, a special offer button
 * and a green tick. The constructor decides whether the tab is locked and which badges it gets.
 * UpdateIAPButton sets MouseOver from touch or mouse hover and returns true when a release tap
 * lands inside the frame. DrawIAPButton consumes MouseOver, resetting it, so hover must be
 * re-detected every update. Draw also dims tabs that are not the selected page.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Input = GalvoVio.Input;
using DecksAndDungeons.IAPStore.IAPSideBar;

namespace DecksAndDungeons.IAPStore.IAPSideBar
{
    class IAPButton
    {
        /// <summary>
        /// Shared width used for VSCale.X; the sidebar places each button at half this width.
        /// </summary>
        internal static float ButtonWidth = 180;
        public GameObjectNineSlice MainFrame, MouseOverFramel;
        public Vector2 Location;
        public bool MouseOver;
        public Vector2 VSCale;
        public IAPPageType iaptype;
        GameObject ICON;

        bool IsLocked;

        DecksAndDungeons.GenericUI.GreenTick greentick;
        DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.RedLight redlight;
        Overworld.HudElements.SpecialOfferButton specialofferbtn;

        public IAPButton(IAPPageType _iaptype, Player player)
        {
            MainFrame = new GameObjectNineSlice(new Rectangle(240, 47, 47, 43), 15,-1);
            MainFrame.scale = 3 * Galvovio.ScreenRationReductionMultiplier.Y;
            MouseOverFramel = new GameObjectNineSlice(new Rectangle(242, 91, 56, 53), 7,-1);
            MouseOverFramel.scale = 3 * Galvovio.ScreenRationReductionMultiplier.Y;
            iaptype = _iaptype;
            VSCale = new Vector2(ButtonWidth, 150);

            MainFrame.DrawRect = new Rectangle(240, 47, 47, 43);
            MouseOverFramel.DrawRect = new Rectangle(242, 91, 56, 53);
            MainFrame.SetDrawOriginToCentre();
            MouseOverFramel.SetDrawOriginToCentre();
            ICON = new GameObject();

            IsLocked = false;
           
            ICON.DrawRect = GetIconRect(_iaptype);

           

            ICON.SetDrawOriginToCentre();
            ICON.scale = 2 * Galvovio.ScreenRationReductionMultiplier.Y;
            // Locking greys the icon to 0.2 alpha and makes update return false. When the store is
            // limited to cards, every other page locks; in the Apple demo, only Cards and
            // CurrencyGOld stay open.
            if (FeatureFlags.LockIAPStoreToJustCards && _iaptype != IAPPageType.Cards)
            {
                ICON.SetAlpha(0.2f);
                IsLocked = true;
            }
            else if (DebugFlags.IsAppleDemoVersion && (_iaptype != IAPPageType.Cards && _iaptype != IAPPageType.CurrencyGOld))
            {
                ICON.SetAlpha(0.2f);
                IsLocked = true;
            }
            if (iaptype == IAPPageType.CurrencyQuantonium)
            {
                
                bool flag;
                // The check-in result is written to a global flag that DrawIAPButton reads for
                // every button carrying a red light, not only this one.
                player.stats.QuantFrex.GetTimeUntilNextCheckIn(Game1.timemanager,out flag);
               
                PlayerDir.PlayerLiveStats.CanGetQ = flag;
                if (flag)
                {
                    redlight = new DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.RedLight(true);
                    redlight.scale = 0.7f;
                    redlight.vLocation = new Vector2(-20, -40);
                }
            }
            else if(iaptype== IAPPageType.TimeLimitedOffer)
            {
                // Time-limited offer tabs get a special offer button drawn at the tab's own
                // offset.
                specialofferbtn = new DecksAndDungeons.Overworld.HudElements.SpecialOfferButton(player, false, false,
                    false, false);
                specialofferbtn.vLocation = Vector2.Zero;

            }
            else
            {
                // Cards gets a red light while today's advert check-in is unclaimed.
                if (_iaptype == IAPPageType.Cards && !player.stats.advertcheckin.HasBeenClaimed(Game1.timemanager))
                {
                    redlight = new DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers.RedLight(true);
                    redlight.scale = 0.7f;
                    redlight.vLocation = new Vector2(-20, -40);
                }
            }


        }

       

        /// <summary>
        /// Texture rectangle for each page icon; any type without a case, such as TimeLimitedOffer,
        /// gets a zero-size rectangle.
        /// </summary>
        internal static Rectangle GetIconRect(IAPPageType _iaptype)
        {
           
            switch (_iaptype)
            {
                case IAPPageType.Cards: return new Rectangle(71, 168, 40, 38);
                case IAPPageType.BattlePass:return new Rectangle(117, 68, 35, 24);
                case IAPPageType.CurrencyGOld: return new Rectangle(55, 276, 36, 32);
                case IAPPageType.CurrencyQuantonium: return new Rectangle(55, 244, 37, 31);
                case IAPPageType.NoAdverts: return new Rectangle(115, 93, 37, 40);
                    case IAPPageType.WeeklyMonster: return new Rectangle(983, 948, 41, 37);
            }

            return new Rectangle();
        }
        

        public void AddTick()
        {
            greentick = new DecksAndDungeons.GenericUI.GreenTick();
            greentick.scale = 1;
        }

        public bool UpdateIAPButton(Player player, Vector2 Offset, float DeltaTime)
        {
            // Locked tabs never hover or report clicks.
            if (IsLocked)
                return false;
            if (specialofferbtn != null)
            {
                specialofferbtn.UpdateSpecialOfferButton(DeltaTime, player, true);
            }
            // Hover is taken from the first touch point or the mouse, and is only set when a
            // controller is not in use or a mouse is active.
            if (MathStuff.CheckPointCollision(true, Location + Offset, MouseOverFramel.scale, MouseOverFramel.DrawRect.Width, MouseOverFramel.DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                if (GameFlags.IsUsingController == false || GameFlags.IsUsingMouse == true)
                {
                    MouseOver = true;
                }

            }
            else if (MathStuff.CheckPointCollision(true, Location + Offset, MouseOverFramel.scale, MouseOverFramel.DrawRect.Width, MouseOverFramel.DrawRect.Height, Input.MouseStatus.MousePosition))
            {
                if (GameFlags.IsUsingController == false || GameFlags.IsUsingMouse == true)
                {
                    MouseOver = true;
                }

            }

            // The click test scales the frame height by ScreenRatioUpwardsMultiplier.Y, unlike the
            // hover test, and uses the release tap, so a click counts when the touch lifts.
            if (MathStuff.CheckPointCollision(true, Location + Offset, MouseOverFramel.scale, MouseOverFramel.DrawRect.Width, MouseOverFramel.DrawRect.Height*Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                return true;
            }
           
            return false;
        }

        public void DrawIAPButton(Vector2 Offset,IAPPageType Selected)
        {
           
           
            float TargetVScale = 1;
            Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch = AssetContainer.pointspritebatch03;
            Offset += this.Location;
            // MouseOver is cleared as it is used, so the hover frame shows only on frames where
            // the update set it again.
            if (MouseOver)
            {
                MouseOver = false;
                MouseOverFramel.fAlpha = TargetVScale;
                MouseOverFramel.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
            }
            else
            {
                MainFrame.fAlpha = TargetVScale;
                MainFrame.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
            }
            ICON.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);

            // Unselected tabs get a dark overlay at 0.6 alpha using the hover frame; its colour is
            // restored to white afterwards so the next hover draw is not darkened.
            if (Selected != iaptype)
            {
                MouseOverFramel.SetAllColours(0.2f, 0.2f, 0.2f);
                MouseOverFramel.fAlpha = 0.6f;
                MouseOverFramel.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
                MouseOverFramel.SetAllColours(1, 1, 1);
          
            }
            // A red light shows only on unlocked tabs, when the global Quantonium flag is set or
            // the tab is Cards.
            if (redlight != null)
            {
                if (IsLocked == false)
                {
                    if (PlayerDir.PlayerLiveStats.CanGetQ == true)
                    {
                        redlight.DrawRedLight(Offset, false);

                    }
                    else if (iaptype == IAPPageType.Cards)
                    {
                        redlight.DrawRedLight(Offset, false);
                    }
                }
           

            }
            if (specialofferbtn != null)
            {
                // The last argument tells the offer button whether this tab is unselected.
                specialofferbtn.DrawSpecialOfferButton(Offset, true,!(Selected==iaptype));
            }
            if (greentick != null)
            { 
                greentick.DrawGreenTick(spritebatch,Offset);
            }
        }



    }
}
