/*
 * Handles trigger contacts on this object. A WATER-tagged collider freezes the rigidbody found on
 * the Player-tagged object and shows waiting for three seconds, then moves Player to a random
 * entry of positions with its rotation reset. A cube-tagged collider pushes this object's own
 * rigidbody forward by speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class respwan : MonoBehaviour
{
    [SerializeField]
    private Transform Player;
    [SerializeField]
    private Transform respwanPoint;
    public Vector3[] positions;
    private int randomnumber;
    private bool executing;

    public GameObject waiting;
    private Rigidbody RB;

    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        RB = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider col)
    { 
        // executing stays true for the whole wait, so further water contacts start no extra
        // coroutine until the respawn finishes.
        if (col.gameObject.tag == "WATER" && !executing )
        {
            StartCoroutine("waittimer",3f );
        }
        if(col.gameObject.tag == "cube")
        {
            GetComponent<Rigidbody>().AddForce(transform.forward * speed, ForceMode.Acceleration);
            Debug.Log("m collided");
        }
    }
    IEnumerator waittimer(float timedelay)
    {
        waiting.SetActive(true);
        RB.isKinematic = true;
        executing = true;
        Debug.Log("fell into water");

        yield return new WaitForSeconds(timedelay);
        randomnumber = Random.Range(0, positions.Length);
        Player.transform.position = positions[randomnumber];
        Player.rotation = Quaternion.identity;
            
        executing = false;
        waiting.SetActive(false);
        RB.isKinematic = false;
    
    
    }

}
