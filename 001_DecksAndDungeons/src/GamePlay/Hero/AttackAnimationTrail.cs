/*
 * Keeps a pool of fading copies of a parent object to draw an attack trail. Each update fades the
 * active copies and frees faded ones, then fills a free slot, growing the list only when none is
 * free. Drawing runs at most once per update.
 */
using DecksAndDungeons.GamePlay.HUD;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

using GalvoVio;

using Microsoft.Xna.Framework;

namespace DecksAndDungeons.GamePlay.Hero
{
  class AttackAnimationTrail
  {
    private bool HasDrawn;
    private List<GameObject> Trails;
    public AttackAnimationTrail()
    {
      Trails = new List<GameObject>();
    }
    public void Reset()
    {
      for (int i = 0; i < Trails.Count; i++)
      {
        Trails[i].bActive = false;
      }
    }

    /// <summary>
    /// Only one copy is added per call: the first inactive slot, or a new entry. A copy is freed
    /// when its alpha is exactly 0.
    /// </summary>
    public void UpdateAttackAnimationTrail(float DeltaTime, bool AddNow, GameObject Parent, Vector2 CurrentLocation)
    {
      HasDrawn = false;
      for (int i = 0; i < Trails.Count; i++)
      {
        if (Trails[i].bActive == false)
        {
          if (AddNow)
          {
            AddNow = false;
            SetTrail(i, Parent, CurrentLocation);
          }
        }
        else
        {
          Trails[i].UpdateColours(DeltaTime);
          if (Trails[i].fAlpha == 0f)
          {
            Trails[i].bActive = false;
          }
        }
      }

      if (AddNow)
      {
        Trails.Add(new GameObject(Parent));
        SetTrail(Trails.Count - 1, Parent, CurrentLocation);
      }
    }

    /// <summary>
    /// Copies the parent's draw rectangle and origin, with the given position, into the slot and
    /// makes it active.
    /// </summary>
    private void SetTrail(int Index, GameObject Parent, Vector2 CurrentLocation)
    {
      Trails[Index].DrawRect = Parent.DrawRect;

      Trails[Index].SetAlpha(false, 1.4f, 1f, 0f);

      Trails[Index].vLocation = CurrentLocation;
      Trails[Index].DrawOrigin = Parent.DrawOrigin;
      Trails[Index].bActive = true;
    }

    /// <summary>
    /// HasDrawn is reset by each update, so extra draw calls in between do nothing.
    /// </summary>
    public void DrawAttackAnimationTrail(Texture2D Parenttexture)
    {
      if (!HasDrawn)
      {
        HasDrawn = true;
        for (int i = 0; i < Trails.Count; i++)
        {
          if (Trails[i].bActive == true)
          {
            Trails[i].WorldOffsetDraw(AssetContainer.pointBlendBatch02, Parenttexture);
          }
        }
      }
    }
  }
}
