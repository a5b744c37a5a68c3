using UnityEngine;

/// <summary>
/// Spins the drill about its own axis; Overheat disables it to stop.
/// </summary>
public class DrillRotate : MonoBehaviour
{
    public AudioSource drillSound;
    public float speed = 360f;

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 0, speed * Time.deltaTime);
    }
}
