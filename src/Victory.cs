/*
 * Calls gm.Victory each physics step for as long as an object tagged Player stays inside this
 * trigger.
 */
using UnityEngine;

public class Victory : MonoBehaviour
{

    public GameManager gm;
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
           gm.Victory();
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
