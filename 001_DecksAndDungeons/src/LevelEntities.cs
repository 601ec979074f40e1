/*
 * Stores a level's colliders in three lists: static solid colliders, death drops, and death drops
 * that apply even over the nav mesh. Callers register colliders with AddItem or AddDeathDrop and
 * then query them per agent. CheckAgentAgainstCollision hands each overlap to the static
 * collider's HandleCollision, while the two death-drop checks return true at the first hit.
 * Removal only touches the static list.
 */
using Assets.Code.GalvoVio.Collision;
using System.Collections.Generic;

class LevelEntities
{
    private List<S_SimpleCollider> StaticCollision;
    private List<S_SimpleCollider> DeathDrops;
    private List<S_SimpleCollider> DeathDrops_NavMeshOverride;

    public LevelEntities()
    {
        DeathDrops_NavMeshOverride = new List<S_SimpleCollider>();
        StaticCollision = new List<S_SimpleCollider>();
        DeathDrops = new List<S_SimpleCollider>();
    }

    // COLLISION FUNCTIONS ///////////////////////////////////////////////////////////////////////////

    public void AddDeathDrop(S_SimpleCollider collider, bool AllowFallThroughNavMesh)
    {
        // The flag picks which list the drop goes into, so each call stores it in exactly one
        // list. Nothing checks for duplicates, so adding the same collider twice stores it twice.
        if (AllowFallThroughNavMesh)
        {
            DeathDrops_NavMeshOverride.Add(collider);
        }
        else
        {
            DeathDrops.Add(collider);
        }
    }
    public void AddItem(S_SimpleCollider collider)
    {
        StaticCollision.Add(collider);
    }
    public void RemoveThisCollision(GalvoVio.Vector2Int Location)
    {
        // Walking backwards keeps the indices valid after RemoveAt, so every static collider on
        // that tile is removed, not just the first one. Death drops are left in place.
        for (int a = StaticCollision.Count - 1; a > -1; --a)
        {
            if (StaticCollision[a].TileLocation.CompareMatches(Location))
            {
                StaticCollision.RemoveAt(a);
            }
        }
    }
    public void RemoveThis(S_SimpleCollider collider)
    {
        // List.Remove drops only the first matching entry and does nothing if the collider is
        // absent.
        StaticCollision.Remove(collider);
    }
    public void CheckAgentAgainstCollision(S_SimpleCollider collider, Microsoft.Xna.Framework.Vector2 StartLocation)
    {
        for (int a = 0; a < StaticCollision.Count; ++a)
        {
            // If it is not the agents collider we are checking do the collision check
            if (StaticCollision[a] != collider && !StaticCollision[a].IsDisabled)
            {
                // Disabled colliders are skipped as well, and StartLocation is passed to
                // HandleCollision unchanged.
                StaticCollision[a].HandleCollision(collider, StartLocation);
            }
        }
    }
    public bool CheckAgentIsOverDeathDropIgnoreNav(S_SimpleCollider collider)
    {
        // Returns on the first overlap, so an empty list gives false.
        for (int a = 0; a < DeathDrops_NavMeshOverride.Count; ++a)
        {
            if (DeathDrops_NavMeshOverride[a].SimpleCheckAgentAgainstCollision(collider))
            {
                return true;
            }
        }
        return false;
    }
    public bool SimpleCheckAgentAgainstCollision_DeathDrops(S_SimpleCollider collider)
    {
        for (int a = 0; a < DeathDrops.Count; ++a)
        {
            if (DeathDrops[a].SimpleCheckAgentAgainstCollision(collider))
            {
                return true;
            }
        }
        return false;
    }
    // Draws a rectangle around all the objects colliders. Used for debugging.				
    public void DrawCollision()
    {
        for (int a = 0; a < StaticCollision.Count; ++a)
        {
            StaticCollision[a].DrawCollision();
        }
    }
}
