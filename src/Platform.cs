/// <summary>
/// Store platform identifiers with explicit nonzero values, so zero is not a named platform.
/// </summary>
public enum Platform
{
    Google = 41 ,
    Apple = 42 ,
    Amazon = 43 ,
}
