// The host's part: a scene, ten seconds of frames, then the knight's triggers.
using UnityEngine;
using UnityEngine.Rendering;

// AddComponent runs Awake at once, so GameManager.Instance is set before the knight exists.
var manager = new GameObject().AddComponent<GameManager>();
var knight = new GameObject();
var sorting = knight.AddComponent<SortingGroup>();
knight.AddComponent<MovementBehavior>().checkpoints = new Vector3[] { new(5, 0), new(5, 5), new(0, 5), new(0, 10) }
    .Select(point => new GameObject { transform = { position = point } }).ToArray();
// Forty quarter-second frames make ten seconds, and printing on every fourth frame gives one line
// per second.
for (int frame = 1; frame <= 40; frame++)
{
    Engine.Frame(0.25f);
    if (frame % 4 == 0)
    {
        Console.WriteLine($"{Time.time} s: {knight.transform.position.x:0.#}, {knight.transform.position.y:0.#}, scale {knight.transform.localScale.x}");
    }
}
foreach (string tag in new[] { "Untagged", "KnightSortChanger", "KnightWinZone" })
{
    // Each collider sits on a fresh GameObject carrying the tag under test, and SendMessage
    // reaches every knight component that defines OnTriggerEnter2D.
    knight.SendMessage("OnTriggerEnter2D", new GameObject { tag = tag }.AddComponent<Collider2D>());
    Console.WriteLine($"{tag}: layer {sorting.sortingLayerName}, game {manager.round.State}");
}
