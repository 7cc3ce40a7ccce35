/*
 * When the player's object enters this trigger and state is FINISHED, it finishes the tutorial of
 * the configured type. Other states do nothing.
 */
using UnityEngine;

public class IngameTutorialStateChanger:MonoBehaviour{
	public OldIngameTutorialTypes type;
	public IngameTutorialState state;

	public virtual void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject == Singleton<PlayerController>.Instance.gameObject){
			if(state == IngameTutorialState.FINISHED){
				OldIngameTutorial.FinishTutorial(type);
			}
		}
	}
}
