using UnityEngine;

public class SimpleAnimatorTrigger : MonoBehaviour
{
    public Animator animator;
    public string parameter;
    protected bool wasTriggered;

    void Start()
    {
        SleepController.OnWakeUp += SleepControllerOnOnWakeUp;
        DogBehaviour.OnStateChange += DogBehaviourOnOnStateChange;
    }

    void OnDestroy()
    {
        SleepController.OnWakeUp -= SleepControllerOnOnWakeUp;
        DogBehaviour.OnStateChange -= DogBehaviourOnOnStateChange;
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        wasTriggered = true;
        animator.SetBool(parameter, wasTriggered);
    }

    protected virtual void SleepControllerOnOnWakeUp()
    {
        animator.SetBool(parameter, wasTriggered);
    }

    protected virtual void DogBehaviourOnOnStateChange(MovementState movementState)
    {
        animator.SetBool(parameter, wasTriggered);
    }
}
