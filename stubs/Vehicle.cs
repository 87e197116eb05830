// Stand-ins for the vehicle package's car controller and chase camera: the fields the game sets,
// with no driving or camera work behind them.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl;
	public bool useAccelerometerForSteer;
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
	public float distance;
	public float height;
}
