using UnityEngine;

public abstract class AbstractItem : MonoBehaviour
{
}
