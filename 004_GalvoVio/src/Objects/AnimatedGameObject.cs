namespace GalvoVio
{

/// <summary>
/// A GameObject whose DrawRect steps along a row of equally sized frames on the sprite sheet.
/// </summary>
public class AnimatedGameObject : GameObject
{
	public int Frame;
	public bool IsAnimating;
	public bool PlayOnlyOnce;
	public bool AnimationFinished;

	int TotalFrames;
	float TimePerFrame;
	float Timer;
	int FirstFrameX;
	int FrameGap;

	/// <summary>
	/// Starts from the current DrawRect as frame 0; later frames lie to its right, FrameGap pixels apart.
	/// </summary>
	public void SetUpSimpleAnimation(int _TotalFrames, float _TimePerFrame, int _FrameGap = 1)
	{
		TotalFrames = _TotalFrames;
		TimePerFrame = _TimePerFrame;
		FrameGap = _FrameGap;
		FirstFrameX = DrawRect.X;
		Frame = 0;
		Timer = 0;
		IsAnimating = true;
		AnimationFinished = false;
	}

	/// <summary>
	/// As above, starting on a random frame so that several copies do not move in step.
	/// </summary>
	public void SetUpSimpleAnimation(int _TotalFrames, float _TimePerFrame, System.Random random)
	{
		SetUpSimpleAnimation(_TotalFrames, _TimePerFrame);
		Frame = random.Next(_TotalFrames);
		DrawRect.X = FirstFrameX + (DrawRect.Width + FrameGap) * Frame;
	}

	/// <summary>
	/// Moves on a frame each TimePerFrame while animating. Looping animations wrap round; a play-once
	/// animation stops on its last frame, and true is returned on the frame it finishes.
	/// </summary>
	public bool UpdateAnimation(float DeltaTime)
	{
		if (!IsAnimating || TotalFrames <= 0)
		{
			return false;
		}
		bool finished = false;
		Timer += DeltaTime;
		while (Timer >= TimePerFrame && !finished)
		{
			Timer -= TimePerFrame;
			Frame++;
			if (Frame >= TotalFrames)
			{
				if (PlayOnlyOnce)
				{
					Frame = TotalFrames - 1;
					IsAnimating = false;
					AnimationFinished = true;
					finished = true;
				}
				else
				{
					Frame = 0;
				}
			}
		}
		DrawRect.X = FirstFrameX + (DrawRect.Width + FrameGap) * Frame;
		return finished;
	}
}

}
