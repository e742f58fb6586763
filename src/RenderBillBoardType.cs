/// <summary>
/// Three billboard orientations as enum values: Normal, Horizontal and Vertical.
/// </summary>
public enum RenderBillBoardType
{
	Normal,
	Horizontal,
	Vertical
}
