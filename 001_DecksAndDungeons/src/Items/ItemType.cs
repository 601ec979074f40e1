/*
 * Lists every kind of item that can be placed in the world, 36 before Count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Tutorials.Special;
using Microsoft.Xna.Framework.Audio;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Dungeon.Conponents;
using DecksAndDungeons.GamePlay.Items.IComponents;


namespace DecksAndDungeons.Items
{
        //The items that can be in the world
        internal enum ItemType
        {
            /// <summary>
            /// PoisonPuddle is 0, so an unset ItemType reads as PoisonPuddle.
            /// </summary>
            PoisonPuddle, BrownClayPot, WoodenCrateOne, Apple,Chicken,Banana,Bread,FloorSpikes,
            Fire,Bomb,
            /// <summary>
            /// Bomb tiers run from Normal, at 10, to Legendary, at 13, with no Common tier, while
            /// the traps below start at Common; the bare Bomb at 9 stands apart from them.
            /// </summary>
            NormalBomb, RareBomb, EpicBomb, LegendaryBomb,
            CommonTrap, NormalTrap, RareTrap, EpicTrap, LegendaryTrap,CoinCrate,MouldImmunity,Barrel,EnergyWell,
            RogueExit,ElementalFire,FireGas,
            FloorMine,SwitchSpikes,Teleport,
            Switch,TimedSwitch,FloorDirectionalSlide, ExplodingBarrel, Turret,SwitchableFire,
            CinderPit,
            /// <summary>
            /// Count is 36 and comes last, so every item lies in 0 to 35.
            /// </summary>
            Count}
}
