/*
 * Plays the Applause sound when a collider whose root is tagged Player enters.
 */
using UnityEngine;

public class ApplauseScript : MonoBehaviour
{
    void OnTriggerEnter(Collider target)
    {
    	if ( target.transform.root.tag == "Player" )
        {
        	SoundManager.instance.PlaySound("Applause", true);
        }
    }
}
