/*
 * Runs a set of LerpHandler_Float instances together with staggered starts. The constructor sets
 * each lerper from Start to End and gives lerper i a start delay of i × DelayBetweemStarts.
 * UpdateArrayLerpers counts that delay down before updating the lerper. LerpOff instead sets each
 * lerper's own Delay field, with one index optionally held for a separate time. IsComplete is true
 * when every Value equals its TargetValue.
 */
using GalvoVio.Lerp;

namespace GalvoVio.Lerp
{

public class LerpHandler_FloatArray
{
	public LerpHandler_Float[] arrayoflerpers;
	float[] Delays;
	public LerpHandler_FloatArray(int NumberOfLerpers,float DelayBetweemStarts,float Start,float End,float Speed=3)
	{
		arrayoflerpers = new LerpHandler_Float[NumberOfLerpers];
		Delays = new float[NumberOfLerpers];

		for(int i=0;i<NumberOfLerpers;i++)
		{
			Delays[i] = DelayBetweemStarts * i;
			arrayoflerpers[i] = new LerpHandler_Float();
			arrayoflerpers[i].SetLerp(true,Start,End,Speed,false);
		}
	}
	public void ForceComplete()
	{
		for(int i=0;i<arrayoflerpers.Length;i++)
		{
			// Snaps each lerper by setting its start and end to its current target.
			arrayoflerpers[i].SetLerp(true,arrayoflerpers[i].TargetValue,arrayoflerpers[i].TargetValue,3,false);
		}
	}
	public void LerpOff(float DelayBetweenEach,int HoldThisButton=-1,float HoldThisForThisLong=-1,float Target=1.0f,float SpeedOff=3.5f)
	{
		int j=0;
		for(int i=0;i<arrayoflerpers.Length;i++)
		{
				arrayoflerpers[i].SetLerp(false,0,Target,SpeedOff,true);
				if(HoldThisButton!=i)
				{
					// j counts only the lerpers that are not held, so the held one leaves no gap:
					// hold index 1 with 0.1 spacing gives delays 0, held, 0.1, 0.2.
					arrayoflerpers[i].Delay = j*DelayBetweenEach;
					j++;
				}
				else
				{
					arrayoflerpers[i].Delay = HoldThisForThisLong;
				}
		}
	}

	public bool IsComplete() {
		bool checker = true;
		for (int i = 0; i < arrayoflerpers.Length; i++) {
			if (arrayoflerpers [i].TargetValue != arrayoflerpers [i].Value) {
				checker = false;
			}
		}
		return checker;
	}

	public void UpdateArrayLerpers(float DeltaTime)
	{
		for(int i=0;i<arrayoflerpers.Length;i++)
		{
			// LerpOff never touches Delays, so once the first stagger runs out, later timing comes
			// only from each lerper's Delay field.
			if(Delays[i]<=0)
				arrayoflerpers[i].UpdateLerpHandler(DeltaTime);
			else
				Delays[i]-=DeltaTime;
		}
	}



}
}
