/*
 * Eight pet skills, values 0 to 7, closed by Count at 8.
 */
namespace DecksAndDungeons.MonstersKills
{
        internal enum PetSkill {ProtectiveArmor,ToughShell,Fluffy,Unguarded,SharingIsCaring,Symbiosis,SwiftStrike,Laceration,Count
               }
       
}
