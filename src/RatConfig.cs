/// <summary>
/// Holds an unsigned Count, which cannot go negative, and a float DmgFactor.
/// </summary>
public struct RatConfig
{
    public uint Count;
    public float DmgFactor;
}
