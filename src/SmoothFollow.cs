using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public	Transform	target;
	public	float	distance = 10f;
	public	float	height = 5f;
	public	float	heightDamping = 2f;
	public	float	rotationDamping = 3f;
			
	/// <summary>
	/// Runs in LateUpdate so the target has already moved this frame.
	/// </summary>
	public	void  LateUpdate (){
		// Without a target the camera stays where it is.
		if (!target)
			return;
			
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Offsets backward along the damped yaw only, so target pitch and roll never tilt the
		// camera.
		transform.position -= currentRotation * Vector3.forward * distance;
	
		// Set the height of the camera
		var position = transform.position;
		// Height is replaced after the offset, so distance is measured on the horizontal plane
		// only.
		position.y = currentHeight;
		transform.position = position;
		
		// Always look at the target
		transform.LookAt (target);
	}
}
