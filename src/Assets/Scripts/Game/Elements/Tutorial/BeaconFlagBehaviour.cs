using UnityEngine;

public class BeaconFlagBehaviour : MonoBehaviour
{
    public GameObject Parent;
}
