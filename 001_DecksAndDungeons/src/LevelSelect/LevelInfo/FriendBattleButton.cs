/*
 * Provides the button that opens the friend-monster setup screen from level select. It slides in
 * from the right as its lerp eases from 1 to 0 and accepts a tap only once it is fully in place.
 * Its sprite frame depends on whether the player has friends and whether today's friend check-in
 * has been claimed.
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
using BrasaVel.Friends;
using GalvoVio;
using DecksAndDungeons.Characters;
using GalvoVio.Buttons;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Cards;
using DecksAndDungeons.TitleScreen;
using DecksAndDungeons.Items;
using DecksAndDungeons.FriendMonster;
using SpringAdvert;

namespace DecksAndDungeons.LevelSelect.LevelInfo
{
    class FriendBattleButton : GameObject
    {
        LerpHandler_Float lerper;
        public FriendBattleButton(Player player)
            : base()
        {
            // The white-pixel rect only serves the first origin call. Every branch below replaces
            // it, which is why the origin is recomputed at the end of the constructor.
            DrawRect = Game1.WhitePixelRect;
            scale = 2f * Galvovio.UltraWideSreenDownardsMultiplier;
            SetDrawOriginToCentre();
            vLocation = new Vector2(940f, 650f);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f, false);

            bool HasFriends;
           PartyList list = player.socialmanager.GetUser().Partylists.GetThisParty(PartyType.Friends, out HasFriends);
            // No friends party, or one with zero players, selects the first frame. Otherwise the
            // frame depends on whether today's check-in has been claimed.
            if (!HasFriends || list.GetPlayerCount() == 0)
            {
                    DrawRect = new Rectangle(770, 328, 50, 46);
                
            }
            else
            {
            

                if (player.friendmonsterinfo.dailychekin.HasBeenClaimed(Game1.timemanager))
                {
                    DrawRect = new Rectangle(695, 977, 45, 43);
                }
                else
                {
                    DrawRect = new Rectangle(649, 977, 45, 43);
                }
            }
            SetDrawOriginToCentre();
        }
        public void UpdateFriendBattleButton(float DeltaTime,Player player)
        {
            if(DebugFlags.BlockFriendMonsterFeatures)
            {
                return;
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // Taps are ignored while the button slides. Setting the next state and forcing the
            // switch changes screen on the same frame as the tap.
            if (lerper.Value == 0f)
            {
                if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                    Game1.SetNextGameState(GAMESTATE.FriendMonsterSetUp);
                    Game1.ForceSwitchToNextGameState = true;
                }
            }
        }
        public void DrawFriendBattleButton()
        {
            if (DebugFlags.BlockFriendMonsterFeatures)
            {
                return;
            }
            // A lerp of 1 puts the button 900 pixels to the right of its place, and a lerp of 0
            // puts it in place.
            Vector2 Offset = new Vector2(lerper.Value * (900f), 0f);
            Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset);
        }
    }
}
