using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalvoVio.Input
{

/// <summary>
/// One frame of touch input. Every slot of the three arrays holds a screen position, or X below
/// 0 when that slot has nothing this frame. Without touches, the left mouse button acts as one
/// finger.
/// </summary>
public class TouchInput
{
	public const int MaxTouches = 5;
	static readonly Vector2 NoTouch = new Vector2 (-1, -1);

	/// <summary> Touches that went down this frame. </summary>
	public Vector2[] MultiTouchTapArray = new Vector2[MaxTouches];
	/// <summary> Touches that are down this frame, including new ones. </summary>
	public Vector2[] MultiTouchTouchLocations = new Vector2[MaxTouches];
	/// <summary> Touches that lifted this frame, where they lifted. </summary>
	public Vector2[] ReleaseTapArray = new Vector2[MaxTouches];
	public int TouchCount;

	/// <summary> True while the first finger is down; it moved by DragVectorThisFrame. </summary>
	public bool DragActive;
	public Vector2 DragVectorThisFrame;
	/// <summary> Distance the first finger has moved since it went down. </summary>
	public float TotalDragLength;
	public Vector2 TouchStartLocation;

	int DragTouchId = -1;
	Vector2 LastDragLocation;

	public TouchInput ()
	{
		EmptyTouchInput (true);
	}
	public void SetTouchInput (float DeltaTime)
	{
		MouseStatus.UpdateMouseStatus ();
		TouchCollection touches = TouchPanel.GetState ();
		if (touches.Count == 0) {
			touches = GetMouseAsTouch ();
		}
		SetTouchInput (touches);
	}
	public void SetTouchInput (TouchCollection touches)
	{
		// Each frame starts empty, but a finger still down keeps its drag.
		int DragId = DragTouchId;
		EmptyTouchInput (true);
		DragTouchId = DragId;
		int taps = 0;
		int releases = 0;
		foreach (TouchLocation touch in touches) {
			if (touch.State == TouchLocationState.Released) {
				if (releases < MaxTouches) {
					ReleaseTapArray [releases++] = touch.Position;
				}
				if (touch.Id == DragTouchId) {
					DragTouchId = -1;
				}
				continue;
			}
			if (TouchCount < MaxTouches) {
				MultiTouchTouchLocations [TouchCount++] = touch.Position;
			}
			if (touch.State == TouchLocationState.Pressed) {
				if (taps < MaxTouches) {
					MultiTouchTapArray [taps++] = touch.Position;
				}
				// The first finger down owns the drag; the drag length restarts with it.
				if (DragTouchId == -1) {
					DragTouchId = touch.Id;
					TouchStartLocation = touch.Position;
					LastDragLocation = touch.Position;
					TotalDragLength = 0;
				}
			} else if (touch.Id == DragTouchId) {
				DragVectorThisFrame = touch.Position - LastDragLocation;
				TotalDragLength += DragVectorThisFrame.Length ();
				LastDragLocation = touch.Position;
			}
		}
		DragActive = DragTouchId != -1;
	}
	/// <summary>
	/// Clears this frame's taps and releases, so nothing else reacts to them this frame. With
	/// IncludeHeldTouches, the touches held down and the drag are cleared too.
	/// </summary>
	public void EmptyTouchInput (bool IncludeHeldTouches=false)
	{
		for (int i = 0; i < MaxTouches; i++) {
			MultiTouchTapArray [i] = NoTouch;
			ReleaseTapArray [i] = NoTouch;
			if (IncludeHeldTouches) {
				MultiTouchTouchLocations [i] = NoTouch;
			}
		}
		if (IncludeHeldTouches) {
			TouchCount = 0;
			DragActive = false;
			DragVectorThisFrame = Vector2.Zero;
			DragTouchId = -1;
		}
	}
	static TouchCollection GetMouseAsTouch ()
	{
		TouchLocationState state;
		if (MouseStatus.LMouseClicked) {
			state = TouchLocationState.Pressed;
		} else if (MouseStatus.LMouseDown) {
			state = TouchLocationState.Moved;
		} else if (MouseStatus.LMouseReleased) {
			state = TouchLocationState.Released;
		} else {
			return new TouchCollection ();
		}
		return new TouchCollection (new TouchLocation[] { new TouchLocation (0, state, MouseStatus.MousePosition) });
	}
}
}
