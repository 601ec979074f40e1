/*
 * Holds one static list of tile colliders. AddThisToCollisionSet builds a box tagged with its
 * tile, RemoveThisCollision drops a tile's colliders, and CheckAgentAgainstCollision lets each
 * enabled collider push an agent back.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;

namespace Assets.Code.GalvoVio.Collision
{

/// <summary>
/// The shared set of tile colliders for the world map, each remembered by its tile.
/// </summary>
public static class CollisionSet
{
	static List<S_SimpleCollider> Colliders = new List<S_SimpleCollider>();

	public static void Reset()
	{
		Colliders.Clear();
	}

	public static S_SimpleCollider AddThisToCollisionSet(Vector2 Size,Vector2 Location,bool IsDisabled,Vector2Int TileLocation)
	{
		S_SimpleCollider collider = new S_SimpleCollider(Location,Size.X,Size.Y);
		collider.IsDisabled = IsDisabled;
		collider.TileLocation = TileLocation;
		Colliders.Add(collider);
		return collider;
	}

	public static void RemoveThisCollision(Vector2Int TileLocation)
	{
		// Removes every match, so duplicates added for one tile go together.
		Colliders.RemoveAll(c => c.TileLocation!=null&&c.TileLocation.CompareMatches(TileLocation));
	}

	public static void CheckAgentAgainstCollision(S_SimpleCollider agent,Vector2 StartLocation)
	{
		for(int i=0;i<Colliders.Count;i++)
		{
			// Skips the agent itself; colliders run in insertion order, each seeing the agent as
			// moved by earlier ones.
			if(Colliders[i]!=agent&&!Colliders[i].IsDisabled)
			{
				Colliders[i].HandleCollision(agent,StartLocation);
			}
		}
	}
}
}
