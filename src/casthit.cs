/// <summary>
/// Value struct pairing an index, a distance and a name; assignment copies it.
/// </summary>
internal struct casthit
{
    public int index;
    public float distance;
    public string name;
}
