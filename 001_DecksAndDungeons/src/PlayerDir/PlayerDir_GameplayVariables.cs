/*
 * Declares the logical button inputs, plus the game type and cut-scene location enums.
 */
namespace DecksAndDungeons.PlayerDir
{
        //all the different btn types 
        internal enum ButtonPressed { Confirm,Back,StartPause,
            MenuDownWithStick,MenuUpWithStick,MenuLeftWithStick,MenuRightWithStick,
            MenuDown,MenuUp,MenuLeft,MenuRight,
            XBXAButton,XBXBButton,XBXXButton,XBXYButton,
            RotateLeft,RotateUp,RotateRight,RotateDown,
            SelectCard1,SelectCard2,SelectCard3,SelectCard4,
            MoveLeft,MoveUp,MoveRight,MoveDown,
            AnyButton,
            CenterMouse,
            AnyLeft,AnyRight,AnyUp,AnyDown
            ,CardCycle_Right,CardCycle_Left,
            Info_Map,Toggle,
            /// <summary>
            /// Count is 37, one past Toggle at 36.
            /// </summary>
            Count}


        /// <summary>
        /// Normal is 0 and therefore the default game type.
        /// </summary>
        internal enum GameType { Normal, PVP,PVPTest,DailyVault }
        /// <summary>
        /// None is 0, so an unset cut-scene location reads as None.
        /// </summary>
        internal enum CutSceneLocation { None, BossZone, NewFloor,CHallengeIntro, HeroPondering}



        
    
}
