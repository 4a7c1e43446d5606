/*
 * Moves a knight along a looping list of checkpoints while it switches between timed walking and
 * idle phases. Start enters Walking, and each transition starts a coroutine that calls
 * TransitionToState again, so Walking lasts 5 seconds and Idle 2 seconds in an endless cycle.
 * Update moves the knight only while Walking, and trigger zones either end the game or change the
 * knight's sort layer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Rendering;

public class MovementBehavior : MonoBehaviour
{
    public GameObject[] checkpoints;
    SpeechBubbleBehavior speechBubble;
    int currentTargetIndex;

    public enum KnightState { Idle, Walking }
    KnightState currentState;
    bool isFlipped;
    public float speed = 5f;

    void Start()
    {
        TransitionToState(KnightState.Walking);
    }

    void Update()
    {
        
        switch(currentState)
        {
            case KnightState.Walking:
                Transform target = checkpoints[currentTargetIndex].transform;
                float distanceLeftToTravel = Vector2.Distance(transform.position, target.position);

                // MoveTowards lands exactly on the target once the step exceeds the remaining
                // distance, so the distance reaches zero and the index advances, wrapping by
                // modulo: with 4 checkpoints, index 3 goes back to 0.
                if (distanceLeftToTravel == 0)
                {
                    currentTargetIndex = (currentTargetIndex + 1) % checkpoints.Length;
                }

                // Once the index passes 2, the knight is mirrored by setting the x scale to -1,
                // and isFlipped keeps this to a single time.
                if (currentTargetIndex > 2 && isFlipped == false)
                {
                    isFlipped = true;
                    Vector3 localScale = transform.localScale;
                    localScale.x = -1f;
                    transform.localScale = localScale;
                }

                // The knight moves at most speed times deltaTime per frame: speed 5 at 60 fps is
                // about 0.083 units.
                transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
                break;
        }

        
    }

    // TransitionToState is a simple state machine that manages state transitions, given a new state.
    public void TransitionToState(KnightState newState)
    {
        // Each call starts one more coroutine, which later calls this method again, so the two
        // states keep alternating.
        switch(newState)
        {
            case KnightState.Idle:
                StartCoroutine(WaitForTransition(2f, KnightState.Walking));

                break;
            case KnightState.Walking:
                StartCoroutine(WaitForTransition(5, KnightState.Idle));    
                break;
        }

        currentState = newState;
    }

    // WaitForTransition runs a wait for a set amount of time, then transitions to a new state.
    IEnumerator WaitForTransition(float time, KnightState newState)
    {
        yield return new WaitForSeconds(time);
        TransitionToState(newState);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("KnightWinZone"))
        {
            GameManager.Instance.UpdateGameState(GameState.GameOver);
            // Returning here stops a win zone from also changing the sort layer.
            return;
        }

        if (other.CompareTag("KnightSortChanger"))
        {
            GetComponent<SortingGroup>().sortingLayerName = "KnightFront";
        }
    }
}
