/*
 * Exposes the last awakened manager as Instance and writes new game states into its round.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public RoundConfig round;

    void Awake()
    {
        Instance = this;
    }

    public void UpdateGameState(GameState newState)
    {
        round.State = newState;
    }
}
