/*
 * Component that only exposes an inspector-assigned array of coin sound clips.
 */
using UnityEngine;

public class StoreEventLinstener : MonoBehaviour {

	public AudioClip[] coinClips;
	
}
