/*
 * Turns scroll wheel movement into a value that decays over the following frames. Each new wheel
 * movement restarts an ease-out SinLerper from half the movement toward 0, and MovementThisFrame
 * follows the lerper.
 */
using Microsoft.Xna.Framework;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework.Input;
using GalvoVio.Buttons;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio.Input
{
	public class MomentumMouseWheel
	{
		public float MovementThisFrame;
		public MomentumMouseWheel ()
		{

		}
		SinLerper lerper=new SinLerper ();
		public void UpdateMomentumMouseWheel (float DeltaTime)
		{
			// Wheel movement is ignored while the pointer's X is beyond 1024.
			if (MouseStatus.ScrollWheelMovementThisFrame != 0 && MouseStatus.MousePosition.X<=1024f) {


				MovementThisFrame =  (MouseStatus.ScrollWheelMovementThisFrame * 0.5f);
				lerper.SetLerp(SinCurveType.EaseOut,0.2f,MovementThisFrame,0,true);

			}
			// Read before the lerper advances, so the value lags the update by one step.
			MovementThisFrame = lerper.CurrentValue;
			lerper.UpdateSinLerper (DeltaTime);


		}


	}
}
