/*
 * Pet special kinds; None is 0, so an unset value reads as None.
 */
namespace DecksAndDungeons.PlayerDir.PetSpecial
{
        internal enum PetSpecialType { None,SporeResist,IceResist,FireResist,AddXP,GiveEnergyOnDeath,AddDamageToWeapon }
}
