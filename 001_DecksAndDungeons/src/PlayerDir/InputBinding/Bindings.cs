namespace DecksAndDungeons.PlayerDir.InputBinding
{
        /// <summary>
        /// The keyboard bindings a player can change, in the order UserKeyBindings sets their
        /// defaults. Count is last and sizes the saved key table.
        /// </summary>
        internal enum Bindings { Left,Right,Up,Down,
            Z_AlterView1,Z_AlterView2,Z_AlterView3,Z_AlterView4,
            X_ResetView,X_2,C_SelectPrimary,V_SelectSecondary,
            Shift_Down,Control_Up,Escape_MenuControl,
            Count}
}
