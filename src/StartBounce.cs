using UnityEngine;

public class StartBounce : MonoBehaviour {
	public float speed = 10;

	// Use this for initialization
	public virtual void Start () {
		Vector2 circle = Random.insideUnitCircle;
		Vector3 heading = new Vector3(circle.x, 0, circle.y);
		heading.Normalize();
		gameObject.rigidbody.velocity = heading * 7;
	}
	public void Update(){
		Vector3 dir = gameObject.rigidbody.velocity;
		float length = dir.magnitude;
		dir.y = 0;
		dir.Normalize();
		Vector3 tilt = Vector3.zero;
		
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		
		float tiltSqrMagnitude = tilt.sqrMagnitude;
		
		// Strong tilt multiplies the current speed by its squared size, capped at 8, so a squared
		// tilt of 1.5 at speed 4 gives 6. Otherwise speed only gets a 0.2 floor.
		if(tiltSqrMagnitude > 1){
			if(tiltSqrMagnitude * length > 8)
				gameObject.rigidbody.velocity = dir * 8f;
			else
				gameObject.rigidbody.velocity = dir * tiltSqrMagnitude * length;
		}
		else{
			if(length < 0.2f)
				gameObject.rigidbody.velocity = dir * 0.2f;
		}
	}
}
