using GalvoVio;
using Microsoft.Xna.Framework;

using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.PlayerDir.Mnstr;

namespace DecksAndDungeons.Basement.Monsters
{
    /// <summary>
    /// One basement pet standing on its own floor tile. The basement room is 11 tiles wide, so
    /// column 0 of a row sits on tile X 1, inside the wall, and row 1 on tile Y 1.
    /// </summary>
    class BasementMonster
    {
        public MonsterPet Ref_MonsterPet;
        public Vector2Int localtion;
        public SimpleEnemyRenderer simpleenemy;

        public BasementMonster( MonsterPet pet, int IndexToDraw, int Row )
        {
            Ref_MonsterPet = pet;
            localtion = new Vector2Int( IndexToDraw + 1, Row );

            simpleenemy = new SimpleEnemyRenderer( pet.monster, true, pet.Skin );
            simpleenemy.vLocation = TileMath.GetTileToWorldSpace( localtion );
        }

        public void AddCrown()
        {
            simpleenemy.AddCrown();
        }

        public void UpdateBasementMonster( float DeltaTime )
        {
            simpleenemy.UpdateSimpleEnemyRenderer( DeltaTime );
        }

        public void DrawBasementMonster()
        {
            simpleenemy.WorldDrawSimpleEnemyRenderer( AssetContainer.pointspritebatch03 );
        }
    }
}
