/*
 * Copies the x, z and rotation of the object tagged Player onto this object every frame while
 * keeping its own y. The target is looked up once in Start.
 */
using UnityEngine;

[System.Serializable]
public class ParentiadorSemY : MonoBehaviour {
	
	
	
	public Transform target;
	
	public void Start () {
		
		target = GameObject.FindWithTag("Player").transform;
		
	}
	
	public void Update () {
		
		
	gameObject.transform.position = new Vector3(target.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
	gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, target.transform.position.z);
	  	gameObject.transform.rotation = target.transform.rotation;
		}
}
