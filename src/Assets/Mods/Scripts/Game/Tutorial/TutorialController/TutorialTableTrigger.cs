/*
 * Limits an inherited animator trigger to the table tutorial: entries outside it are ignored, and
 * a set triggered flag is cleared once that tutorial is over.
 */
using UnityEngine;

public class TutorialTableTrigger : SimpleAnimatorTrigger
{
	public override void OnTriggerEnter2D(Collider2D other) {
		if(!TutorialController.IsTableTutorialNow()) {
			return;
		}
		base.OnTriggerEnter2D(other);
	}

	protected override void SleepControllerOnOnWakeUp() {
		// A set flag is rechecked before base handling.
		if(wasTriggered) {
			wasTriggered = TutorialController.IsTableTutorialNow();
		}
		base.SleepControllerOnOnWakeUp();
	}

	protected override void DogBehaviourOnOnStateChange(MovementState movementState)
	{
		if(wasTriggered) {
			wasTriggered = TutorialController.IsTableTutorialNow();
		}
		
		base.DogBehaviourOnOnStateChange(movementState);
	}
}
