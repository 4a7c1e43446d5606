/// <summary>
/// Lists three states: Playing, RatKingProposal and GameOver, with RoundConfig storing one.
/// </summary>
public enum GameState 
{
    Playing,
    RatKingProposal,
    GameOver
}
