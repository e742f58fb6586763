/// <summary>
/// Names four states as enum values: Idle, Patrol, Attacking and TurnPosition.
/// </summary>
public enum AIState
{
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}
