/*
 * Holds a vertical list of buttons inside a drag zone, stacks them from the top of a panel's
 * content area, and makes the list scrollable when the stack is taller than the zone.
 * SetPositionsOnRotate places each button and decides whether scrolling is on; until it runs,
 * scrolling stays off. Each update either follows a drag or tests touches, and reports the index
 * of the last touched button once the touch is released. Drawing adds the drag offset and skips
 * buttons outside the zone.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.DragHandlers;
using Spring.UI.ButtonNew;
using GalvoVio.Player;

using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Panel
{
    class PanelButtonsContainer
    {
        /// <summary>
        /// Vertical gap between stacked buttons; the first button also starts three gaps below the
        /// content top.
        /// </summary>
        static float ButtonSpacing = 20;

        SpringDrag_ZoneManager dragHandler;
        bool canScroll;
        List<newButtonBase> ButtonList;
        /// <summary>
        /// Index of the button last found under a held touch, kept across frames until a release
        /// reports it; -1 means none.
        /// </summary>
        int ButtonPressed = -1;

        public PanelButtonsContainer(Vector2 topLeftDragZone, Vector2 dragZone)
        {
            ButtonList = new List<newButtonBase>();
            dragHandler = new SpringDrag_ZoneManager( 0f,topLeftDragZone, dragZone, true);
        

        }

        public void AddButton(string text, float buttonWidth)
        {
            ButtonList.Add(Factory.ButtonFactory.CreateNewButton(text, Generic.DefaultButtonLength.COUNT, buttonWidth));
        }

        public void RemoveAllButtons()
        {
            ButtonList.Clear();
        }

        public void UpdatePanelButtonsContainer(Player player, float deltaTime, Vector2 offset, out int buttonPressed)
        {
            if (canScroll)
                dragHandler.UpdateSpringDrag_ZoneManager(player.touchinput, 100f);

            buttonPressed = -1;
            // While a drag is in progress no button is tested and the out value stays -1, so a
            // scroll gesture never presses a button.
            if (dragHandler.IsDragging)
                return;

            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].Update(deltaTime);
                // Touch tests are suppressed while a popup is active, and they use the scrolled
                // offset so hit areas move with the content.
                if (!Popup.PopupQueueManager.Singleton.PopupActive() && ButtonList[i].CheckTouch(player, offset + dragHandler.CurrentOffset,false,true))
                {
                    ButtonList[i].SetIsMouseOver(true);
                    ButtonPressed = i;
                }

            }

            // A release is signalled by a non-negative X in the first release slot. Only then is
            // the remembered index handed out and reset, so a press held over several frames is
            // reported once.
            if (player.touchinput.ReleaseTapArray[0].X >= 0)
            {
                buttonPressed = ButtonPressed;
                ButtonPressed = -1;
            }
      
        }

        public void DrawPanelButtonsContainer(Vector2 offset, SpriteBatch spritebatch)
        {
            

            for (int i = 0; i < ButtonList.Count;i++ )
            {
                Vector2 FinalOffset = offset + dragHandler.CurrentOffset;
                // A button is drawn only if its vertical span overlaps the zone. For example, with
                // zone top 100 and height 500, a button centred at 620 with height 60 has its top
                // at 590, which is below 600, so it is drawn.
                if (ButtonList[i].Location.Y + FinalOffset.Y + ButtonList[i].GetHeight() * 0.5f > dragHandler.GetTopLeftOfDragZone().Y &&
                    ButtonList[i].Location.Y + FinalOffset.Y - ButtonList[i].GetHeight() * 0.5f < dragHandler.GetTopLeftOfDragZone().Y + dragHandler.SizeOfZone.Y)
                    ButtonList[i].DrawButtonBase(FinalOffset, AssetContainer.Font, spritebatch);
            }

            
           
        }


        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
           
            float totalButtonHeight = rootPanel.GetPanelStartY() + ButtonSpacing*3;
            float buttonWidth = 0;
            float minY = 0;
            float maxY = 0;

            for (int i = 0; i < ButtonList.Count; i++)
            {
                ButtonList[i].SetPositionsOnRotate();
                ButtonList[i].SetLocation(new Vector2( rootPanel.GetPanelCenterX(), totalButtonHeight));
                float buttonGap = ButtonSpacing;
                if (GalvoVio.Orientation.IsLandscape)
                {
                    // In landscape the gap is scaled by the screen ratio multiplier.
                    buttonGap *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                }
                totalButtonHeight += ButtonList[i].GetHeight()+ buttonGap;

            }


            // This holds the height of the buttons below the panel's content start, not a width. It
            // is compared against the zone height.
            buttonWidth = totalButtonHeight - rootPanel.GetPanelStartY();

            // The zone is resized before the overflow test below uses its size.
            dragHandler.SizeOfZone = rootPanel.GetPanelSize();

            // Example: a stack ending 760 below the content start in a zone 600 high exceeds it by
            // 160, so minY is -160 and the content can be dragged up by 160 while maxY stays 0.
            if (buttonWidth > dragHandler.SizeOfZone.Y)
            {
                float amountToExceedMaxBy = buttonWidth - dragHandler.SizeOfZone.Y;
                minY = -amountToExceedMaxBy;
                canScroll = true;
            }
            else
            {
                canScroll = false;
            }

            // The limits are rewritten on each call, so a list that fits after rotation goes back
            // to a range of 0 to 0.
            dragHandler.OverWriteMinMax(minY,maxY);

        }

    }
}
