/*
 * Builds and runs the level-select map: one background map plus one tag per dungeon, with optional
 * PVP and daily tags added after the five dungeons. Each update first moves a controller cursor
 * with left/right repeats, then lets every tag test for taps. A tapped tag, or the one the cursor
 * or the initial auto-pick points at, becomes the single selected tag. The selected index is cast
 * straight to DungeonName, so for an extra tag SelectedDungeon is an index past the dungeons, and
 * PVPSelected and DailySelected say which extra was chosen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SpringIAP;
using Spring.Comms;
using BrasaVel;
using GalvoVio;
using DecksAndDungeons.Characters;
using GalvoVio.Buttons;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Cards;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Items;
using DecksAndDungeons.FriendMonster;

namespace DecksAndDungeons.LevelSelect
{
    class MapManager
    {
        DungeonTag[] dungeonselects;
        DungeonMap dungeonmap;
        public DungeonName SelectedDungeon;
        public bool PVPSelected;
        ButtonRepeater repeater;
        public bool DailySelected;
        int ControllerSelected;
        /// <summary>
        /// Index of the tag to select automatically on the next update, where -1 means none. It is
        /// cleared as soon as a tag is handled.
        /// </summary>
        int AutoSelect = -1;
        public MapManager(Player player)
        {
            repeater = new ButtonRepeater();
            player.stats.CheckUnlockedDaily();
            // DungeonName.Count marks that nothing has been chosen yet.
            SelectedDungeon = DungeonName.Count;
            dungeonmap = new DungeonMap();
            int extras = 0;
            if(DebugFlags.HasPVP)
            {
                extras = 1;
            }
            if(DebugFlags.HasDailyLootDungeon)
            {
                extras++;
            }
            // Five dungeon tags come first, then the extras. With both flags there are 7 slots,
            // where index 5 is PVP and 6 is daily. With only the daily flag there are 6 slots, and
            // index 5 is daily.
            dungeonselects = new DungeonTag[5+extras];
            for(int loop=0;loop<dungeonselects.Length-extras; loop++)
            {
                int ThreatLevel;
                dungeonselects[loop] = new DungeonTag(dungeonmap.scale, loop,!player.stats.dungeonProgress.GetIsThisUnlocked((DungeonName)loop,player), player.stats.dungeonProgress.GetPercentageComplete((DungeonName)loop,player,true, out ThreatLevel),player);
                
            }

            if(DebugFlags.HasPVP)
            {
                dungeonselects[dungeonselects.Length -extras] = new DungeonTag(dungeonmap.scale, 0, false, 0,player,true);
            }
            if(DebugFlags.HasDailyLootDungeon)
            {
                dungeonselects[dungeonselects.Length -1] = new DungeonTag(dungeonmap.scale, 0, false, 0, player,false,true);
            }
            // Pre-selects the furthest unlocked of the second to fifth dungeons, or the first when
            // none of them is unlocked. The pick is applied on the first update.
            AutoSelect = 0;
            if(player.stats.dungeonProgress.GetIsThisUnlocked(DungeonName._02_TheUnderGarden,player))
            {
                AutoSelect = 1;
            }
            if(player.stats.dungeonProgress.GetIsThisUnlocked(DungeonName._03_TheFrozenCollapse, player))
            {
                AutoSelect = 2;
            }
            if (player.stats.dungeonProgress.GetIsThisUnlocked(DungeonName._04_AridTower, player))
            {
                AutoSelect = 3;
            }
            if (player.stats.dungeonProgress.GetIsThisUnlocked(DungeonName._05_TheTowerOfForesight, player))
            {
                AutoSelect = 4;
            }
            ControllerSelected = AutoSelect;
        }
        public Vector2 GetSelectedIconLocation(DungeonName selected)
        {
            // Indexes the tags by the dungeon's enum value and adds the map location to give the
            // tag's screen position.
            return dungeonselects[(int)selected].vLocation + dungeonmap.vLocation;
        }
        public bool UpdateMapManager(Player player, float DeltaTime, ref Vector2 _Location, ref float _Scale)
        {
            bool ValidTouchPress = false;
            if(GameFlags.IsUsingController)
            {
                if(ControllerSelected==-1)
                {
                    ControllerSelected = 0;
                    AutoSelect = 0;
                }
            }
            DirectionPressed pressed;
            if (repeater.UpdateMenuRepeats(DeltaTime, out pressed, false, false, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft], false))
            {
                // In the full layout, right follows the tags' x order on the map. Index 6 (daily,
                // x 199) lies between 4 (x 105) and 5 (PVP, x 250), so right goes 4 to 6 to 5 and
                // stops at 5, and left walks the same route back.
                if (pressed == DirectionPressed.Right)
                {
                    if (ControllerSelected == 4)
                    {
                        ControllerSelected = 6;
                        AutoSelect = ControllerSelected;
                    }
                    else if (ControllerSelected == 6)
                    {
                        ControllerSelected = 5;
                        AutoSelect = ControllerSelected;
                    }
                    else
                    {
                        if (ControllerSelected != 5)
                        {
                            if (ControllerSelected < dungeonselects.Length - 1)
                            {
                                ControllerSelected++;
                                AutoSelect = ControllerSelected;
                            }
                        }
                    }
                    
                }
                else
                {
                    if (ControllerSelected == 5)
                    {
                        ControllerSelected = 6;
                        AutoSelect = ControllerSelected;
                    }
                    else if (ControllerSelected == 6)
                    {
                        ControllerSelected = 4;
                        AutoSelect = ControllerSelected;
                    }
                    else
                    {
                        if (ControllerSelected > 0)
                        {
                            ControllerSelected--;
                            AutoSelect = ControllerSelected;
                        }
                    }
                }
            }
            dungeonmap.UpdateDungeonMap(player, DeltaTime);
            for(int loop=0;loop<dungeonselects.Length; loop++)
            {
                // Every tag is updated each frame so its lerp keeps easing. Only an
                // already-selected tag writes position and zoom into the ref arguments, so a tag
                // selected here first writes them on the next frame.
                if(dungeonselects[loop].UpdateDungeonTag(dungeonmap.vLocation, player, DeltaTime, ref _Location, ref _Scale) ||loop==AutoSelect )
                {
                    AutoSelect = -1;
                    ValidTouchPress = true;
                    // A hit on the already-selected tag resets the flag, so true is returned only
                    // when some tag becomes newly selected this frame.
                    if (dungeonselects[loop].Selected)
                    {
                        if(ValidTouchPress)
                        {
                            ValidTouchPress = false;
                        }
                    }
                    else
                    {
                        DailySelected = dungeonselects[loop].IsDaily;
                        PVPSelected = dungeonselects[loop].PVP;
                        // Clears every tag before marking this one so that only one stays
                        // selected. SelectedDungeon takes the raw index, e.g. 5 for the PVP tag in
                        // the full layout.
                        for (int loop2 = 0; loop2 < dungeonselects.Length; loop2++)
                        {
                            dungeonselects[loop2].Selected = false;
                        }
                        dungeonselects[loop].Selected = true;
                        SelectedDungeon = (DungeonName)loop;
                    }
                }
            }
            return ValidTouchPress;
        }
        public void DrawMapManager()
        {
            dungeonmap.DrawDungeonMap();
            for (int loop = 0; loop < dungeonselects.Length; loop++)
            {
                // Tags are drawn after the map and offset by the map location, so they appear on
                // top of it.
                dungeonselects[loop].DrawDungeonTag(dungeonmap.vLocation);
            }
        }
    }
}
