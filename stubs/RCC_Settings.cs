// Stand-in for the car controller's settings, not the car controller: it only keeps the two
// steering flags that GManager writes.
public class RCC_Settings {
	public static RCC_Settings instance = new RCC_Settings();
	public bool useSteeringWheelForSteering, useAccelerometerForSteering;
}
