/*
 * Plays a clip once through its own GameObject's AudioSource.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public void PlayOneShot(AudioClip clip)
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
