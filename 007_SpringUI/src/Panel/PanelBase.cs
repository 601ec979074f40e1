/*
 * Represents a rectangular UI panel made of a background frame and a header bar, placed by its
 * centre point with a given width and height. Callers draw the frame and the header separately.
 * They pass input through UpdatePanel to the header to learn about close and back presses, and use
 * the getters to find the edges of the content area. After a screen rotation, SetPositionsOnRotate
 * replaces the frame and moves the header while keeping its back-button state.
 */
using Spring.UI.GenericUI.Background;
using GalvoVio;
using Spring.UI.Panel.Header;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Factory;

namespace Spring.UI.Panel
{
    class PanelBase
    {
        BackgroundFrame frame;

        PanelHeader header;

        /// <summary>
        /// Centre of the panel; the start and end getters subtract or add half the width or height
        /// from it.
        /// </summary>
        Vector2 vlocation;
        float Width;
        float Height;

        public PanelBase(string headerText, bool hasBackButton, Vector2 position, float width, float height)
        {
            Width = width;
            Height = height;
            vlocation = position;
            frame = FrameFactory.CreateBackgroundFrame(width, height, ColourData.PanelColour);
            frame.SetLocation(vlocation);

            // The header is centred horizontally on the panel, but its Y is fixed at half the
            // header height plus the first padding value, whatever the panel's own Y is.
            header = new PanelHeader(headerText, new Vector2(vlocation.X, UI.SpringUI_Info.HeaderPanelHeight * 0.5f + SpringUI_Main.Paddings[0]), Width, hasBackButton);


        }

        public void SetHeaderText(string headerText)
        {
            header.SetPanelHeaderText(headerText);
        }

        public void SetHeaderBackButtonActive(bool active)
        {
            header.SetBackButtonActive(active);
        }

        /// <summary>
        /// Both closePanel and backButtonPressed come from the header; the ref flag lets the header
        /// read and change the caller's existing value.
        /// </summary>
        public void UpdatePanel(GalvoVio.Player.Player player, float DeltaTime, Vector2 offset,out bool closePanel, ref bool backButtonPressed)
        {
            header.UpdatePanelHeader(player, DeltaTime, offset, out closePanel, ref backButtonPressed);
        }

        public void DrawPanelFrame(Vector2 offset, SpriteBatch spritebatch)
        {
            frame.DrawBackgroundFrame(offset, spritebatch);
        }

        public void DrawPanelHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            header.DrawPanelHeader(offset, springfont, spritebatch);
        }

        public virtual void SetPositionsOnRotate(Vector2 position, float width, float height)
        {
            // The back-button state is captured before anything is rebuilt and re-applied to the
            // header afterwards.
            bool BackButtonActive = header.HasBackButton();
            string headerText = header.GetPanelHeaderText();

            Width = width;
            Height = height;
            vlocation = position;
            // A new frame instance replaces the old one rather than the old one being resized.
            frame = FrameFactory.CreateBackgroundFrame(width, height, ColourData.PanelColour);
            frame.SetLocation(vlocation);

            header.SetBackButtonActive(BackButtonActive);
            float headerCenterY = UI.SpringUI_Info.HeaderPanelHeight * 0.5f + SpringUI_Main.Paddings[0];

            header.SetPositionsOnRotate(new Vector2(vlocation.X,  headerCenterY), Width);
            
        }

        public float GetPanelBorderLeftRightWidth()
        {
            return 0f;
        }

        public float GetPanelBorderTopBottomWidth()
        {
            return Height;
        }

        public float GetPanelCenterX()
        {
            return vlocation.X;
        }

        public float GetPanelCenterY()
        {
            // Shifted down by the header height, so this is not the geometric centre of the frame.
            return vlocation.Y + header.GetPanelHeight();
        }


        public float GetPanelStartX()
        {
            // For example, centre X 240 and width 480 give a start of 0 and an end of 480.
            return vlocation.X - Width * 0.5f;
        }

        public float GetPanelEndX()
        {
            return vlocation.X + Width * 0.5f;
        }

        public float GetPanelStartY()
        {
            // Content starts below the header: centre Y 400, height 600 and header 80 give 400 -
            // 300 + 80 = 180.
            return vlocation.Y - Height * 0.5f + header.GetPanelHeight();
        }

        public float GetPanelEndY()
        {
            // No header term here, so the content height is Height minus the header height.
            return vlocation.Y + Height * 0.5f;
        }

        public float GetHeaderHeight()
        {
            return header.GetPanelHeight();
        }

         public Vector2 GetPanelPosition()
         {
             return vlocation;
         }

        public Vector2 GetPanelSize()
        {
            return new Vector2(Width, Height);
        }

    }
}
