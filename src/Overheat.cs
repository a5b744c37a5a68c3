/*
 * Puts the drill into a timed overheated state when GetOverheated is called: it swaps in the
 * overheated material, disables the DrillRotate on this object, pauses the drill sound and plays a
 * one-shot clip. Update later undoes the material and rotation change. Start must run first
 * because it caches the renderer and audio source.
 */
using UnityEngine;

public class Overheat : MonoBehaviour
{
    public Material overheatedMaterial;
    public Material normalMaterial;
    public bool isOverheated;
    public float overheatedTime = 2f;
    private float _timer;
    private MeshRenderer _mr;
    public DrillRotate Drillrotate;
    private AudioSource _audio;
    public AudioClip overHeatSFX;
    // Start is called before the first frame update
    void Start()
    {
        _mr = gameObject.GetComponent<MeshRenderer>();
        _audio = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // _timer holds the end time, so a call at Time.time 10 with overheatedTime 2 sets 12, and
        // recovery happens on the first frame past 12.
        if (_timer - Time.time < 0 && isOverheated)
        {
            _mr.material = normalMaterial;
            gameObject.GetComponent<DrillRotate>().enabled = true;
            isOverheated = false;
        }
    }

    public void GetOverheated()
    {
        _mr.material = overheatedMaterial;
        gameObject.GetComponent<DrillRotate>().enabled = false;
        isOverheated = true;
        _timer = Time.time + overheatedTime;
        Drillrotate.drillSound.Pause();
        _audio.PlayOneShot(overHeatSFX);
    }
}
