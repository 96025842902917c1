// Stand-in for the steering library's FootprintComponent (library not available here): an obstacle footprint that scripts switch on and off; nothing is simulated.
using UnityEngine;

public class FootprintComponent : MonoBehaviour
{
}
