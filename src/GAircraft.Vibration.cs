public partial class GAircraft
{
	void Awake()
	{
		singleton = this;
		vibratorsRnd = new System.Random();
		vibrators = new VibratorDesc[vibratorCount];
		for(int i = 0; i < vibratorCount; i++)
		{
			int subvibratorCount = vibratorDefault_subvibratorCount;
			if(i == 0) { subvibratorCount = vibrator0_subvibratorCount; }
			else if(i == 1) { subvibratorCount = vibrator1_subvibratorCount; }
			else if(i == 2) { subvibratorCount = vibrator2_subvibratorCount; }
			else if(i == 3) { subvibratorCount = vibrator3_subvibratorCount; }
			vibrators[i] = new VibratorDesc(subvibratorCount);
		}
	}

	/// <summary>
	/// Advances the vibrator by deltaTime. Once its values have been held for vibratorsRndValidFor
	/// seconds, each subvibrator draws a new value in [-1, 1]. Returns their mean times globalVolume.
	/// </summary>
	public float vibration(int vibratorid, float deltaTime)
	{
		VibratorDesc vibrator = vibrators[vibratorid];
		vibrator.heldFor += deltaTime;
		if(vibrator.heldFor >= vibratorsRndValidFor)
		{
			vibrator.heldFor = 0;
			for(int i = 0; i < vibrator.subvibrators.Length; i++)
			{
				vibrator.subvibrators[i] = (float)(vibratorsRnd.NextDouble() * 2.0 - 1.0);
			}
		}
		float sum = 0;
		foreach(float value in vibrator.subvibrators)
		{
			sum += value;
		}
		return sum / vibrator.subvibrators.Length * globalVolume;
	}
}
