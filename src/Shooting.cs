/*
 * While GameManager reports gems above zero and weapon number 2 is selected, a left click spawns
 * the gem prefab and launches it forward. It then takes one gem from the count and plays the throw
 * clip through the Player's Controller.
 */
using UnityEngine;

public class Shooting : MonoBehaviour
{
    private GameManager _gm;
    public GameObject singleGem;

    public float shootSpeed;
    public float yoffset;
    public float xoffset;

    public AudioClip mThrow;
    // Start is called before the first frame update
    void Start()
    {
        _gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (_gm.gems > 0)
        {
            if (Input.GetMouseButtonDown(0) && _gm.weaponNumber == 2)
            {
                Shoot(singleGem);
                _gm.gems --;
                GameObject.FindGameObjectWithTag("Player").GetComponent<Controller>().PlayOneShot(mThrow);
            }
        }
    }

    void Shoot(GameObject prefab)
    {
        // The spawn point is one unit ahead along forward, then shifted by minus xoffset and minus
        // yoffset on the world axes.
        GameObject g = Instantiate(prefab, transform.position + transform.forward + new Vector3(-xoffset, -yoffset, 0), transform.rotation);
        g.GetComponent<Rigidbody>().AddForce(transform.forward * shootSpeed, ForceMode.VelocityChange);
    }
}
