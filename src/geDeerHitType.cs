/// <summary>
/// Where a shot hit the animal.
/// </summary>
public enum geDeerHitType {
	BodyShot,
	LegShot
}
