/*
 * Wraps a table display container for browsing clans. Update forwards input to it, and a press in
 * column 1 makes that column a single choice and reports the chosen row. Draw and the rotation and
 * buffer helpers only forward; the latter two return quietly when there is no container.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using BrasaVel;



namespace Spring.UI
{
	class BrowseClanManager
	{
		Containers.DisplayContainer displayContainer;

		public void Update(Player player, Vector2 Offset, float DeltaTime,  out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText)
		{
			// Out values start at -1 and null, and buttonPressed is never changed afterwards.
			rowPressed = columnPressed = buttonPressed = -1;
			rowUID = rowText = null;

			displayContainer.UpdateDisplayContainer (player, DeltaTime, Offset, out rowPressed, out columnPressed);
			if (rowPressed > -1)
			{
				if(columnPressed == 1)
				{
					// Clear every tick in column 1, then tick the pressed row, so at most one row
					// stays selected; that row's UID and its column-0 text are returned.
					displayContainer.SetAllCheckBoxesForThisColumn (1, false);
					displayContainer.SetCheckBoxForThisColumn (rowPressed, columnPressed, true);
					rowUID = displayContainer.GetRowUID (rowPressed);
					rowText = displayContainer.GetCurrentDisplayString (rowPressed, 0);
				}
			}
		}
		
		public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			displayContainer.DrawDisplayContainer (Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}
		
		public void SetPositionsOnRotate()
		{
			if(displayContainer != null)
			{
				displayContainer.SetPositionsOnRotate();
			}
		}

		public Vector2 GetDisplayBuffer()
		{
			if (displayContainer != null) 
			{
				return displayContainer.GetBuffer ();
			}

			return Vector2.Zero;
		}
	}
}
