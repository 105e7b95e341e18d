/// <summary>
/// Serializable enum naming the three axes X, Y and Z as 0 to 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2,
}
