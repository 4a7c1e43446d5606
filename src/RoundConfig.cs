/// <summary>
/// Pairs an unsigned RoundNr with the GameState value for that round.
/// </summary>
public struct RoundConfig
{
    public uint RoundNr;
    public GameState State;
}
