/*
 * An empty MonoBehaviour that defines no fields and handles no messages.
 */
using UnityEngine;

public class SpeechBubbleBehavior : MonoBehaviour
{
}
