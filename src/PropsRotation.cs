using UnityEngine;

public class PropsRotation : MonoBehaviour {
	float rotateSpeed = 190;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(0, rotateSpeed * Time.deltaTime, 0, Space.Self);
	}
}
