/*
 * Shows a read-only clan summary table built by TableConstructor.MakeViewClanSummary. Update runs
 * the container's drag and hit testing but returns nothing. Draw and GetDisplayBuffer pass
 * straight through to the container. Call Init before the others, because only
 * SetPositionsOnRotate checks for a null container.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.UI.Cell;
using Spring.UI.Containers;
using Spring.UI.Colour;
using Spring.UI.Column;

using BrasaVel;
using BrasaVel.Friends;

namespace Spring.UI.DisplayContainers
{
	//This class defines common functions (get string etc) for use only in the CompLobby, frmeChallengeLarge and FrameAddFriends
	internal class ViewClanInfoDisplayContainer
	{
		private DisplayContainer container;
		public void Init(
						float tableWidth, 
						PartyList partylist, 
						int memberCount,
						TableColourData colourData,
						Rectangle pixelRect,
						Vector2 TopLeftDragZone,
						Vector2 DragZone
						)
		{
			container = TableConstructor.MakeViewClanSummary(tableWidth, partylist, memberCount, colourData, pixelRect, TopLeftDragZone, DragZone);
		}
		
		public void Update(
						GalvoVio.Player.Player player, 
						Vector2 offset, 
						float deltaTime
						)
		{
			int rowPressed, colPressed;
			
			// Row and column presses are ignored; the call is kept so the table still
			// drag-scrolls.
			container.UpdateDisplayContainer(player,deltaTime,offset, out rowPressed, out colPressed);
		}
		
		public void Draw(Vector2 offset, float BottomOfTableForButtons,Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			container.DrawDisplayContainer(offset, BottomOfTableForButtons, spritesheet, springfont, spritebatch);
		}
		
		public Vector2 GetDisplayBuffer()
		{
			return container.GetBuffer();
		}
		
		public void SetPositionsOnRotate()
		{
			// The null check lets rotation happen safely before Init has built the table.
			if(container != null)
			{
				container.SetPositionsOnRotate();
			}
		}
	}
}
