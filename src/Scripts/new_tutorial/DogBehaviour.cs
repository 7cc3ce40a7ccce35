using System;
using UnityEngine;

public enum MovementState
{
    IDLE, WALK, DIG
}

public class DogBehaviour : MonoBehaviour
{
    public static Vector3 DOG_POS_IN_CURRENT_FRAME;
    public static event Action<MovementState> OnStateChange;

    private MovementState state;
    public MovementState State
    {
        get { return state; }
        set
        {
            state = value;
            if (OnStateChange != null)
                OnStateChange(value);
        }
    }

    void Update()
    {
        DOG_POS_IN_CURRENT_FRAME = transform.position;
    }
}
