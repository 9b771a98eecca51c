/*
 * Orbits the camera around target. Drag input and optional auto-rotation add to yaw and pitch
 * velocities, which LateUpdate turns into clamped angles and a position at distance from the
 * target, then damps. Update runs before LateUpdate each frame, so its key toggles take effect in
 * the same frame. R toggles auto-rotation, holding LeftShift forces fast auto-rotation, and
 * autoRotateReverse flips its direction.
 */
using UnityEngine;

public class garagecamer : MonoBehaviour {

    public Transform target;

    public bool autoRotateOn, autoRotateReverse;
    private float originalAutoRotateSpeed;

    public float autoRotateSpeed = 1f, autoRotateSpeedFast = 5f;
    private float autoRotateValue = 1f;
    private float rotationYAxis = 0.0f;
    private float rotationXAxis = 0.0f;

    private float velocityX = 0.0f;
    private float velocityY = 0.0f;

    private bool faster;
    private bool rkeyActive;

    public float distance = 1.5f;
    public float currentHeight = 1.5f;
    public float xSpeed = 1.0f;
    public float ySpeed = 1.0f;

    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    public float distanceMin = 1f;
    public float distanceMax = 3f;

    public float smoothTime = 2f;

    // for auto rotation timer
    public float autoTimer = 5f;









    // Use this for initialization

    private void Awake()
    {

    }

    void Start()
    {
        // rkeyActive records whether auto-rotation was wanted apart from LeftShift, so releasing
        // Shift knows whether to switch it back off.
        rkeyActive = autoRotateOn;
        autoRotateValue = 1f;
        Vector3 angles = transform.eulerAngles;
        rotationYAxis = angles.y;
        rotationXAxis = angles.x;
        // The inspector speed is saved here because LeftShift overwrites autoRotateSpeed, and
        // releasing Shift restores this value.
        originalAutoRotateSpeed = autoRotateSpeed;

        // Make the rigid body not change rotation
        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    void Update()
    {
        if (autoRotateOn)
        {
            velocityX += autoRotateSpeed * autoRotateValue * Time.deltaTime;
        }
        if (Input.GetKeyUp(KeyCode.R) && autoRotateOn == false)
        {
            autoRotateOn = true;
            rkeyActive = true;
        }
        else if (Input.GetKeyUp(KeyCode.R) && autoRotateOn == true)
        {
            autoRotateOn = false;
            rkeyActive = false;
        }

       

        if (Input.GetKeyDown(KeyCode.LeftShift) && faster == false)
        {
            faster = true;
            autoRotateSpeed = autoRotateSpeedFast;
            autoRotateOn = true;
        }
        if (Input.GetKeyUp(KeyCode.LeftShift) && faster == true)
        {
            faster = false;
            autoRotateSpeed = originalAutoRotateSpeed;

            if (!rkeyActive)
            {
                autoRotateOn = false;

            }
        }



        if (autoRotateReverse)
        {
            autoRotateValue = -1f;

        }
        else
        {
            autoRotateValue = 1f;
        }

    }

    void LateUpdate()
    {

        if (target != null)
        {
            float X = Input.GetAxis("Mouse X");
            float Y = Input.GetAxis("Mouse Y");
			if (Input.touchCount > 0) {

				if (MainMenu.menu.iscamerclicked == true) {
				


					// Touch deltas are in pixels, so they are quartered; they replace the mouse
					// axes only while MainMenu.menu.iscamerclicked is true.
					X = Input.touches [0].deltaPosition.x/4.0f ;
					Y = Input.touches [0].deltaPosition.y/4.0f ;
					print ("check");
				}
			}
			if (Input.GetMouseButton(0) && MainMenu.menu.iscamerclicked == true)
            {
				
				velocityX += xSpeed * X * 0.05f ;
				velocityY += ySpeed * Y * 0.02f ;
				print ("check1");
            }



			rotationYAxis += velocityX;
			rotationXAxis -= velocityY;
			
			rotationXAxis = ClampAngle(rotationXAxis, yMinLimit, yMaxLimit);
			
			Quaternion rotation = Quaternion.Euler (rotationXAxis, rotationYAxis, 0); 
			           
			

			Vector3 negDistance = new Vector3 (0.0f, 0.0f, -distance);
			// Rotating (0,0,-distance) places the camera behind the target along the view
			// direction; with zero angles and distance 1.5, it sits 1.5 units toward -Z from the
			// target.
			Vector3 position = rotation * negDistance + target.position;

			transform.rotation = rotation;
			transform.position = position;

			// Lerp toward zero keeps about 1 - deltaTime*smoothTime of the velocity each frame,
			// for example 96% at 0.02 s with smoothTime 2, so a drag coasts to a stop.
			velocityX =  Mathf.Lerp (velocityX, 0f ,Time.deltaTime * smoothTime); 
			velocityY = Mathf.Lerp (velocityY, 0f, Time.deltaTime * smoothTime);



			
		}else{
			
		}
	
		// LookAt replaces the rotation assigned above, aiming one unit above the target while
		// keeping the orbit position.
		if (target != null)
			transform.LookAt (new Vector3 (target.position.x, target.position.y + 1, target.position.z));
		
	}




    /// <summary>
    /// Wraps the angle by one turn only when it lies beyond ±360, then clamps it; for example, 370
    /// becomes 10, and with limits -20 and 80 it stays 10.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }



	 
}
