/*
 * Each frame raises the rigidbody's y velocity by a random integer rate per second, 1 to 49 or,
 * while ativardivinggg is true, 50 to 149, because the integer Random.Range excludes its maximum.
 */
using UnityEngine;

[System.Serializable]
public class NovaLamina : MonoBehaviour {
	
	public bool ativardivinggg;
	
	public void Start () {
	}
	
	public void Update () {
		
	
	
		
		if (ativardivinggg == false)
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y + Random.Range(1, 50) * Time.deltaTime, rigidbody.velocity.z);
	
		if (ativardivinggg == true)
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y + Random.Range( 50,150) * Time.deltaTime, rigidbody.velocity.z);
		
	}
	
	public void OnCollisionEnter(Collision collision) 
	{
      if(collision.gameObject.tag == "Player")
	  {
      	
		
      }
	}
	
	public void ac()
	{
		Debug.Log("!!!!!!!!!!!!!!");
	}
}
