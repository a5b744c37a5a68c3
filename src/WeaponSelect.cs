/*
 * Keys 1 and 2 switch the active weapon. Key 1 shows both drill meshes and enables their colliders
 * and hides the gem mesh. Key 2 does the reverse. Each choice also stores weaponNumber on
 * GameManager, and Shooting throws gems only while that value is 2. Start caches the renderers and
 * colliders and hides the gem mesh, so the first key press depends on those cached references.
 */
using UnityEngine;

public class WeaponSelect : MonoBehaviour
{
    public GameObject drill1;
    public GameObject drill2;
    public GameObject singleGem;

    private MeshRenderer dr1;
    private MeshRenderer dr2;
    private MeshRenderer sg;

    private MeshCollider dr2c;
    private BoxCollider dr1c;
    private GameManager _gm;
    // Start is called before the first frame update
    void Start()
    {
        _gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        dr1 = drill1.GetComponent<MeshRenderer>();
        dr2 = drill2.GetComponent<MeshRenderer>();
        sg = singleGem.GetComponent<MeshRenderer>();
        dr1c = drill1.GetComponent<BoxCollider>();
        dr2c = drill2.GetComponent<MeshCollider>();
        sg.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Because of the else, a frame where both keys go down selects only the drill.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            ChooseDrill();
        }

        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            ChooseSingleGem();
        }
    }

    void ChooseDrill()
    {
        dr1.enabled = true;
        dr2.enabled = true;
        dr1c.enabled = true;
        dr2c.enabled = true;
        sg.enabled = false;
        _gm.weaponNumber = 1;
    }

    void ChooseSingleGem()
    {
        dr1.enabled = false;
        dr2.enabled = false;
        dr1c.enabled = false;
        dr2c.enabled = false;
        sg.enabled = true;
        _gm.weaponNumber = 2;
    }
}
