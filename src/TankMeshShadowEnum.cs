/// <summary>
/// Shadow levels, which GlobalPersistanceData stores as ints: low 0, high 1.
/// </summary>
public enum TankMeshShadowEnum{
	low,
	high,
}
