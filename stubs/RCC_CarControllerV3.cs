// Stand-in for the Realistic Car Controller asset's car: the speed, which the host sets, since no
// physics drives the car here.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
}
