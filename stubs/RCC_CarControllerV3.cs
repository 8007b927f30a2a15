// Stand-in for the car-physics asset's controller: no driving here, only the switch the game
// sets to stop and start the car.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl = true;
}
