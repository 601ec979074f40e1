using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Assets.Code.GalvoVio.Collision
{

/// <summary>
/// A collision shape centred on Location: an axis-aligned box (Width by Height) or a circle
/// (Radius). Static colliders push a moving agent collider back out of themselves.
/// </summary>
public class S_SimpleCollider
{
	public Vector2 Location;
	public Vector2Int TileLocation;
	public bool IsDisabled;
	float Width;
	float Height;
	float Radius;
	bool IsCircle;

	/// <summary>
	/// Set both to see DrawCollision's outlines; it draws nothing without them.
	/// </summary>
	public static SpriteBatch DebugSpriteBatch;
	public static Texture2D DebugPixel;

	/// <summary>
	/// A box. Owner and Rotation are accepted for the callers that pass them; the box stays
	/// axis-aligned.
	/// </summary>
	public S_SimpleCollider(Vector2 _Location,float _Width,float _Height,object Owner=null,Quaternion Rotation=default)
	{
		Location = _Location;
		Width = _Width;
		Height = _Height;
	}

	public S_SimpleCollider(Vector2 _Location,float _Radius,Vector2Int _TileLocation=null)
	{
		Location = _Location;
		Radius = _Radius;
		Width = Radius*2;
		Height = Radius*2;
		IsCircle = true;
		TileLocation = _TileLocation;
	}

	/// <summary>
	/// True when the two shapes overlap; shapes that only touch do not.
	/// </summary>
	public bool SimpleCheckAgentAgainstCollision(S_SimpleCollider agent)
	{
		if(IsCircle&&agent.IsCircle)
		{
			float Reach = Radius+agent.Radius;
			return Vector2.DistanceSquared(Location,agent.Location)<Reach*Reach;
		}
		if(!IsCircle&&!agent.IsCircle)
		{
			return Math.Abs(Location.X-agent.Location.X)<(Width+agent.Width)*0.5f&&Math.Abs(Location.Y-agent.Location.Y)<(Height+agent.Height)*0.5f;
		}
		S_SimpleCollider box = IsCircle?agent:this;
		S_SimpleCollider circle = IsCircle?this:agent;
		Vector2 Half = new Vector2(box.Width,box.Height)*0.5f;
		Vector2 Closest = Vector2.Clamp(circle.Location,box.Location-Half,box.Location+Half);
		return Vector2.DistanceSquared(Closest,circle.Location)<circle.Radius*circle.Radius;
	}

	/// <summary>
	/// If the agent, now at its proposed Location, overlaps this collider, it keeps as much of its
	/// move from StartLocation as it can: first the X move alone (sliding along the collider),
	/// then the Y move alone, and if both still overlap it goes back to StartLocation.
	/// </summary>
	public void HandleCollision(S_SimpleCollider agent,Vector2 StartLocation)
	{
		if(!SimpleCheckAgentAgainstCollision(agent))
		{
			return;
		}
		Vector2 Proposed = agent.Location;
		agent.Location = new Vector2(Proposed.X,StartLocation.Y);
		if(!SimpleCheckAgentAgainstCollision(agent))
		{
			return;
		}
		agent.Location = new Vector2(StartLocation.X,Proposed.Y);
		if(!SimpleCheckAgentAgainstCollision(agent))
		{
			return;
		}
		agent.Location = StartLocation;
	}

	/// <summary>
	/// Debug view: outlines the collider's bounding box on screen.
	/// </summary>
	public void DrawCollision()
	{
		if(DebugSpriteBatch==null||DebugPixel==null)
		{
			return;
		}
		float Zoom = Galvovio.WorldOriginandScale.Z;
		Vector2 TopLeft = RenderMath.TranslateWorldSpaceToScreenSpace(Location-new Vector2(Width,Height)*0.5f);
		int X = (int)TopLeft.X;
		int Y = (int)TopLeft.Y;
		int W = (int)(Width*Zoom);
		int H = (int)(Height*Zoom);
		DebugSpriteBatch.Draw(DebugPixel,new Rectangle(X,Y,W,1),Color.Red);
		DebugSpriteBatch.Draw(DebugPixel,new Rectangle(X,Y+H,W,1),Color.Red);
		DebugSpriteBatch.Draw(DebugPixel,new Rectangle(X,Y,1,H),Color.Red);
		DebugSpriteBatch.Draw(DebugPixel,new Rectangle(X+W,Y,1,H),Color.Red);
	}
}
}
