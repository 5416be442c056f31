/// <summary>
/// Effect levels, stored in PlayerPrefs as ints: low 0, medium 1, high 2.
/// </summary>
public enum VFXEnum{
	low,
	medium,
	high,
}
