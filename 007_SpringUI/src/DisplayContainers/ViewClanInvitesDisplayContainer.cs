/*
 * Keeps a clan invites table from TableConstructor.MakeViewClanInvites and reports which invite
 * row was tapped. Update returns the row UID and column-0 text only for a press in column 1 on a
 * row after index 0. Init must come before Update or Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.DragHandlers;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Containers;
using Spring.UI.Colour;
using Spring.UI.Column;

using BrasaVel;

namespace Spring.UI.DisplayContainers
{
	//This class defines common functions (get string etc) for use only in the CompLobby, frmeChallengeLarge and FrameAddFriends
	internal class ViewClanInvitesDisplayContainer
	{
		private DisplayContainer container;
		
		public void Init(
						float tableWidth,
						UserData user,
						PartyType type,
						TableColourData colourData,
						Rectangle rect,
						Vector2 topLeftDragZone,
						Vector2 dragZone
						)
		{			
			container = TableConstructor.MakeViewClanInvites(tableWidth, user, type, colourData, rect, topLeftDragZone, dragZone);
		}
		
		public void Update(
						GalvoVio.Player.Player player,
						Vector2 offset,
						float deltaTime,
						out int rowPressed, 
						out int colPressed,
						out string rowUID, 
						out string rowText
						)
		{
			rowPressed = colPressed = -1;
			// When nothing qualifies, the strings come back empty rather than null.
			rowUID = rowText = string.Empty;
			
			container.UpdateDisplayContainer(player,deltaTime,offset, out rowPressed, out colPressed);
			
			// Row 0 and every column except 1 are ignored. For example, row 3 column 1 returns row
			// 3's UID, while row 3 column 0 returns empty strings.
			if(rowPressed > 0 && colPressed == 1)
			{
				rowUID = container.GetRowUID(rowPressed);
				// The text always comes from column 0, whichever column was pressed.
				rowText = container.GetCurrentDisplayString(rowPressed,0);
			}
		}
		
		public void Draw(Vector2 offset, float BottomOftableForButtons,Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			container.DrawDisplayContainer(offset, BottomOftableForButtons, spritesheet, springfont, spritebatch);
		}
		
		public void SetPositionsOnRotate()
		{
			if(container != null)
			{
				container.SetPositionsOnRotate();
			}
		}
	}
}
