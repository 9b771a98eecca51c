/*
 * Spins this object about its Y axis with a horizontal mouse drag, or a first-touch drag, while
 * Fire1 is held; on release, rotSpeed eases toward 0.75, so the object keeps turning slowly.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse drag Orbit with zoom")]
public class OrbitCamera : MonoBehaviour {
	
	public float speed = 10.0f;

	private float rotSpeed;

    void Start(){
		
	}
	void Update() {
		float deltaX = Input.GetAxis("Mouse X");
		float deltaY = Input.GetAxis("Mouse Y");

		if (Input.touchCount > 0) {
			
			deltaX = Input.touches[0].deltaPosition.x;
			deltaY = Input.touches[0].deltaPosition.y;
		}

		if (Input.GetButton ("Fire1")) {
			transform.Rotate (new Vector3 (0f, deltaX, 0f) * Time.deltaTime * speed);
			rotSpeed = deltaX * Time.deltaTime * speed;
		} else {
			rotSpeed = Mathf.Lerp (rotSpeed, 0.75f, Time.deltaTime);
			transform.Rotate (new Vector3 (0f, rotSpeed, 0f) * Time.deltaTime * speed);
		}
	}
}
