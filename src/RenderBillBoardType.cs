/// <summary>
/// Billboard render modes, where Normal is 0, Horizontal 1 and Vertical 2.
/// </summary>
public enum RenderBillBoardType
{
    Normal = 0,
    Horizontal,
    Vertical
}
