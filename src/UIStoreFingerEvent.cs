/*
 * Turns the object around its vertical axis as a finger drags horizontally across the screen,
 * using FingerGestures events. Handlers are subscribed while the component is enabled and removed
 * when it is disabled. Only the drag-begin and drag-move handlers do anything, and they share the
 * last seen finger position in prePos.
 */
using UnityEngine;

public class UIStoreFingerEvent : MonoBehaviour
{
	/// <summary>
	/// Screen position of the finger at the previous drag event; each move rotates by the change
	/// since this point.
	/// </summary>
	private Vector2 prePos;
	
	void OnEnable()
	{
		// register gesture events
		FingerGestures.OnFingerDown += OnFingerDown;
		FingerGestures.OnFingerUp += OnFingerUp;
		FingerGestures.OnFingerDragBegin += OnFingerDragBegin;
		FingerGestures.OnFingerDragMove += OnFingerDragMove;
		FingerGestures.OnFingerDragEnd += OnFingerDragEnd;
		FingerGestures.OnFingerSwipe += OnFingerSwipe;
		FingerGestures.OnFingerTap += OnFingerTap;
		FingerGestures.OnFingerStationaryBegin += OnFingerStationaryBegin;
		FingerGestures.OnFingerStationary += OnFingerStationary;
		FingerGestures.OnFingerStationaryEnd += OnFingerStationaryEnd;
		FingerGestures.OnFingerLongPress += OnFingerLongPress;
		
	}
	
	/// <summary>
	/// Unsubscribing mirrors OnEnable, so the static FingerGestures events stop calling this
	/// component once it is disabled.
	/// </summary>
	void OnDisable()
	{
		// unregister gesture events
		FingerGestures.OnFingerDown -= OnFingerDown;
		FingerGestures.OnFingerUp -= OnFingerUp;
		FingerGestures.OnFingerDragBegin -= OnFingerDragBegin;
		FingerGestures.OnFingerDragMove -= OnFingerDragMove;
		FingerGestures.OnFingerDragEnd -= OnFingerDragEnd;
		FingerGestures.OnFingerSwipe -= OnFingerSwipe;
		FingerGestures.OnFingerTap -= OnFingerTap;
		FingerGestures.OnFingerStationaryBegin -= OnFingerStationaryBegin;
		FingerGestures.OnFingerStationary -= OnFingerStationary;
		FingerGestures.OnFingerStationaryEnd -= OnFingerStationaryEnd;
		FingerGestures.OnFingerLongPress -= OnFingerLongPress;
		
	}
	
	void OnFingerDown( int fingerIndex, Vector2 fingerPos )
	{
	}
	
	void OnFingerUp( int fingerIndex, Vector2 fingerPos, float timeHeldDown )
	{
	
	}
	
	void OnFingerDragBegin( int fingerIndex, Vector2 fingerPos, Vector2 startPos )
	{
		// Seeding prePos here keeps the first move from measuring against a position left over
		// from an earlier drag.
		prePos = fingerPos;
	}
	
	void OnFingerDragEnd( int fingerIndex, Vector2 fingerPos )
	{
	}
	
	void OnFingerDragMove( int fingerIndex, Vector2 fingerPos, Vector2 delta )
	{
		// Yaw changes by -0.5 degrees per pixel of horizontal travel: a move from x=100 to x=140
		// turns the object by -20 degrees. Vertical travel and the delta argument play no part.
		transform.eulerAngles += new Vector3(0,-(fingerPos.x-prePos.x)*0.5f,0);
		prePos = fingerPos;
	}
	
	void OnFingerSwipe( int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity )
	{
	}
	
	void OnFingerTap( int fingerIndex, Vector2 fingerPos, int tapCount )
	{
	}
	
	void OnFingerStationaryBegin( int fingerIndex, Vector2 fingerPos )
	{
	}
	
	void OnFingerStationary( int fingerIndex, Vector2 fingerPos, float elapsedTime )
	{
	}
	
	void OnFingerStationaryEnd( int fingerIndex, Vector2 fingerPos, float elapsedTime )
	{
	}
	
	void OnFingerLongPress( int fingerIndex, Vector2 fingerPos )
	{
	}
	
	Vector3 GetWorldPos( Vector2 screenPos )
	{
		Camera cam = Camera.main;
		
		// The depth passed is the absolute z distance between this object and the main camera, so
		// the point lands on the object's plane: object z=5 and camera z=-10 give depth 15.
		return cam.ScreenToWorldPoint( new Vector3( screenPos.x, screenPos.y, Mathf.Abs( transform.position.z - cam.transform.position.z ) ) );
	}
}
