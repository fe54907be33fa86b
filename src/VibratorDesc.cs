/// <summary>
/// One vibrator: the last value drawn for each of its subvibrators, and how long those values have
/// been held.
/// </summary>
public class VibratorDesc
{
	public float[] subvibrators;
	public float heldFor;

	public VibratorDesc(int subvibratorCount)
	{
		subvibrators = new float[subvibratorCount];
	}
}
