// Stand-in for the car physics package (not the package): its components hold only the fields the
// game's scripts set; no car is simulated.
using UnityEngine;

public class Drivetrain : MonoBehaviour
{
	public int gear;
	public float maxTorque;
}

public class MobileCarController : MonoBehaviour
{
	public bool brakeButton;
	public bool handbrakeButton;
}

public class CarDynamics : MonoBehaviour
{
	public Transform centerOfMass;
}

public class CarCameras : MonoBehaviour
{
	public Transform target;
	public bool camWarp;
}
