/*
 * Defines the states of the friend-monster screen, one value for each situation it can be in.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.Server.SeverQueue.UploadMonsters;
using DecksAndDungeons.Server.SeverQueue;
using DecksAndDungeons.Server;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.FriendMonster
{
        internal enum FriendMonsterScreenState
        {
            /// <summary>
            /// Count takes the value 5, one past the last real state, DisplayingFriends at 4.
            /// </summary>
            HasPixID_NoFriends, DoesNotHavePixID, WaitingForServer, InternetError, DisplayingFriends, Count
        }
}
