/// <summary>
/// Screen-corner and edge positions, with None as the zero default.
/// </summary>
public enum Alignment
{
    None = 0 ,
    LeftTop = 1 ,
    RightTop = 2 ,
    LeftBot = 3 ,
    RightBot = 4 ,
    MiddleTop = 5 ,
    MiddleBot = 6 ,
}
