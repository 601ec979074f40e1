/*
 * Chooses the tile beside RealTimeController.Hiro where a monster pen would be bought, and keeps
 * the overworld selection on it. The tile is Hiro's current tile plus an offset taken from
 * directionoffsets by the integer value of his facing. Pressing the two directions perpendicular
 * to that facing nudges the offset sideways within fixed limits. Each update re-runs SetUpForBuy
 * and sets OverworldSelectManager.SelectedTile only when the offset, facing or Hiro's tile
 * changed. It then animates the selection, which DrawArcadePenBuilder draws.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.Audio;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Overworld.OverworldSelection;
using GalvoVio;
using Microsoft.Xna.Framework;
using GalvoVio.Buttons;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.Overworld.RealTimeController.BuildPen
{
    /// <summary>
    /// Create it while Hiro exists, then call the update every frame and the draw after it.
    /// </summary>
    class ArcadePenBuilder
    {
        SelectedTileInOverworld selectedtileinoverworld;
        /// <summary>
        /// Hiro's tile as of the last recomputation, compared each frame to detect movement.
        /// </summary>
        Vector2Int LastLocation;
        /// <summary>
        /// Facing as of the last recomputation. It indexes directionoffsets.
        /// </summary>
        DirectionPressed lastfacing;
        /// <summary>
        /// One tile offset per facing. GetFacingOffset indexes it with (int)lastfacing, so the
        /// facing's value must be 0 to 3.
        /// </summary>
        Vector2Int[] directionoffsets;


        public ArcadePenBuilder(Player player)
        {
            LastLocation= TileMath.GetWorldSpaceToTile(RealTimeController.Hiro.vLocation);
            selectedtileinoverworld = new SelectedTileInOverworld(TileType.MonsterPen, false);
            lastfacing = RealTimeController.Hiro.FacingThisWay;
            directionoffsets = new Vector2Int[4];

            // For example, facing up from tile (10, 10), the offset (4, 1) selects tile (14, 11).
            directionoffsets[0] = new Vector2Int(1, -1);//left
            directionoffsets[1] = new Vector2Int(4, 1);//up
            directionoffsets[2] = new Vector2Int(1, 4);//right
            directionoffsets[3] = new Vector2Int(-1, 1);//down


            // Set up immediately so the selection is visible before the first update.
            selectedtileinoverworld.SetUpForBuy(TileType.MonsterPen, LastLocation + GetFacingOffset(), player);
            OverworldSelectManager.SelectedTile = LastLocation + GetFacingOffset();
        }
        public void UpdateArcadePenBuilder(float DeltaTime,Player player)
        {
            bool CanIAnecesaryUpdate = false;
            // Facing up or down, left and right nudge the Y of that facing's offset. Facing left
            // or right, up and down nudge X.
            if (lastfacing == DirectionPressed.Down || lastfacing== DirectionPressed.Up)
            {
                if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyLeft] || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyRight])
                {
                    if (lastfacing == DirectionPressed.Down)
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyRight])
                        {
                            // Y stays within -1 to 2: right lowers it until -1, and left raises it
                            // until 2. Facing down, the starting (-1, 1) can become (-1, 0), (-1,
                            // -1) or (-1, 2).
                            if ((directionoffsets[3].Y <=-1)==false)
                            {
                                directionoffsets[3].Y --;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                        else
                        {
                            if ((directionoffsets[3].Y >=2)==false)
                            {
                                directionoffsets[3].Y ++;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                    }
                    else
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyRight])
                        {
                            // Same -1 to 2 range for the up offset, which starts at (4, 1).
                            if ((directionoffsets[1].Y <=-1)==false)
                            {
                                directionoffsets[1].Y --;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                        else
                        {
                            if ((directionoffsets[1].Y >=2)==false)
                            {
                                directionoffsets[1].Y ++;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                    }
                }
            }
            else if (lastfacing == DirectionPressed.Left || lastfacing == DirectionPressed.Right)
            {
                if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyUp] || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyDown])
                {
                    if (lastfacing == DirectionPressed.Left)
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyUp])
                        {
                            // X stays within 0 to 3: up lowers it and down raises it, from a
                            // starting value of 1.
                            if ((directionoffsets[0].X <= 0)==false)
                            {
                                directionoffsets[0].X --;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                        else
                        {
                            if ((directionoffsets[0].X >=3)==false)
                            {
                                directionoffsets[0].X ++;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                    }
                    else
                    {
                        if (player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyUp])
                        {
                            // Same 0 to 3 range for the right offset, which starts at (1, 4).
                            if ((directionoffsets[2].X <=0)==false)
                            {
                                directionoffsets[2].X --;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                        else
                        {
                            if ((directionoffsets[2].X >= 3) == false)
                            {
                                directionoffsets[2].X ++;
                                CanIAnecesaryUpdate = true;
                            }
                        }
                    }
                }
            }
     
          
            // Recomputing only on change keeps SetUpForBuy from running every frame. Facing and
            // tile are re-read so the next comparison uses fresh values.
            if (CanIAnecesaryUpdate || lastfacing != RealTimeController.Hiro.FacingThisWay || LastLocation.CompareMatches(TileMath.GetWorldSpaceToTile(RealTimeController.Hiro.vLocation)) == false)
            {
                lastfacing = RealTimeController.Hiro.FacingThisWay;
                LastLocation = TileMath.GetWorldSpaceToTile(RealTimeController.Hiro.vLocation);
                selectedtileinoverworld.SetUpForBuy(TileType.MonsterPen, LastLocation + GetFacingOffset(), player);
                OverworldSelectManager.SelectedTile = LastLocation + GetFacingOffset();
            }
            // The selection animates every frame whether or not it moved.
            selectedtileinoverworld.UpdateSelectedTileInOverworld(DeltaTime);
        }

        /// <summary>
        /// Reads lastfacing rather than Hiro's live facing, so call it only after lastfacing is
        /// refreshed.
        /// </summary>
        private Vector2Int GetFacingOffset()
        {
            return directionoffsets[(int)lastfacing];
        }
        public void DrawArcadePenBuilder()
        {
            selectedtileinoverworld.DrawSelectedTileInOverworld();
        }
    }
}
