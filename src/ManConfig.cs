/// <summary>
/// Value-type struct holding a single float field, SpeedFactor; copies are independent.
/// </summary>
public struct ManConfig
{
    public float SpeedFactor;
}
