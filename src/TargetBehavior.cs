/// <summary>
/// Three target kinds by movement: Static, Moving and Flying.
/// </summary>
public enum TargetBehavior
{
	Static,
	Moving,
	Flying
}
