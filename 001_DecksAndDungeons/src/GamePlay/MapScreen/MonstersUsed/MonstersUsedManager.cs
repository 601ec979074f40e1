/*
 * Shows the player's next unused captured monster under a "Next Monster" heading, with a
 * question-mark button beside it. The constructor keeps at most one monster, the first one not
 * marked as used; if there is none, nothing is updated or drawn and the update always returns
 * false. The update reports whether the question-mark button was pressed.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using GalvoVio;
using DecksAndDungeons.GamePlay.MapScreen.TemInventory;

using DecksAndDungeons.GenericUI;
namespace DecksAndDungeons.GamePlay.MapScreen.MonstersUsed
{
	internal class MonstersUsedManager
	{
		private TempMonsters tempmonsters;
		private List<Tmonster> monsters;
		private Vector2 Location;
		private QuestionMarkButton question;
		private GameObject Heading;
		public MonstersUsedManager(Player player)
		{
			Heading = new GameObject();
			Heading.SetAllColours(ColourData.Gold);
			monsters = new List<Tmonster>();
			// The break stops at the first unused capture, so the list holds zero or one entries.
			for (int a = 0; a < player.livestats.capturedmonsters.Count; a++) {
				if (!player.livestats.capturedmonsters[a].HasBeenUsed) {
					monsters.Add(new Tmonster(player.livestats.capturedmonsters[a].charactertype, player.livestats.capturedmonsters[a].Skin));
					break;
				}
			}
			Location = new Vector2(750, 650);
			question = new QuestionMarkButton();
			question.vLocation = new Vector2(100, 50);
			question.scale = RenderMath.GetPixelSizeBestMatch(1f);
			question.vLocation = new Vector2(70, 0);
		}
		/// <summary>
		/// Both methods add the same Location, so the button is hit-tested where it is drawn.
		/// </summary>
		public bool UpdateMonstersUsedManager(Vector2 Offset, Player player)
		{
			if (monsters.Count > 0)
			{
				Offset += Location;
				if (question.UpdateQuestionMarkButton(Offset, player))
				{
					return true;
				}
			}
			return false;
		}
		public void DrawMonstersUsedManager(Vector2 Offset)
		{
			if (monsters.Count > 0)
			{
				Offset += Location;
			TextFunctions.DrawJustifiedText("Next Monster", 0.4f, Offset, Heading.GetColour(), Heading.fAlpha, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false, true);
				question.DrawQuestionMarkButton(Offset, 1f, AssetContainer.pointspritebatch05);
				// The monster is drawn 50 units below the heading and the button.
				Offset.Y += 50;
				for (int a = 0; a < monsters.Count; a++)
				{
					monsters[a].DrawTmonster(Offset, AssetContainer.pointspritebatch05, 1f);
				}
			}
		}
	}
}
