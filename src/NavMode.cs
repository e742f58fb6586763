/// <summary>
/// Lists three view modes as enum values: Third, Cockpit and None.
/// </summary>
public enum NavMode
{
	Third,
	Cockpit,
	None
}
