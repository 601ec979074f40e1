/*
 * Turns a monster choice into a short text payload and reads it back. GetFriendMonsterSerializer
 * writes 'a', the character index, ',', the level, '!', the skin and '+'; for example character 3,
 * level 12 and skin 0 give "a3,12!0+". DeserializeMonster collects characters until a delimiter
 * and assigns the field that delimiter closes. Payloads are compared as whole strings elsewhere,
 * so the format has to stay stable.
 */
using System;

namespace DecksAndDungeons.FriendMonster
{
    internal class FriendMonsterSerializer
    {
        internal static string GetFriendMonsterSerializer(Characters.CharacterType character,int Level,int Skin)
        {
            string Front;
            Front = "a";
            Front += ((int)character).ToString();
            Front += ",";
            Front += Level.ToString();
            Front += "!";
            Front += Skin.ToString();
            Front += "+";


            return Front;
        }
        internal static void DeserializeMonster(string PayLoad, out Characters.CharacterType monster, out int Level, out int Skin,out bool NeedToUpdate)
        {
            // Any field whose closing delimiter is missing keeps its default: Count for the
            // monster and -1 for level and skin.
            NeedToUpdate = false;

            monster = Characters.CharacterType.Count;
            Skin = -1;
            Level = -1;


            // Index 0 is read unconditionally, so PayLoad must be non-empty. A first character
            // other than 'a' only raises NeedToUpdate; parsing still goes on.
            if(PayLoad[0]!='a')
            {
                NeedToUpdate = true;
            }


            string OrStr = "";
            // Starts at index 1 to skip the leading marker. For "a3,12!0+": "3" closes at ','
            // giving monster 3, "12" closes at '!' giving Level 12, and "0" closes at '+' giving
            // Skin 0. Non-numeric text, or a delimiter with nothing before it, makes
            // Convert.ToInt32 throw a FormatException.
            for (int i = 1; i < PayLoad.Length; i++)
            {


                if(PayLoad[i]==',')
                {
                    monster = (Characters.CharacterType)Convert.ToInt32(OrStr);
                    OrStr = "";
                }
                else if(PayLoad[i]=='!')
                {
                    Level = Convert.ToInt32(OrStr);
                    OrStr = "";
                }
                else if (PayLoad[i] == '+')
                {
                    Skin = Convert.ToInt32(OrStr);
                    OrStr = "";
                }
                else
                {
                    OrStr += PayLoad[i].ToString();
                }

            }
        }
    }
}
