/*
 * Finishes its assigned tutorial step when a collider with a PlayerController enters this 2D
 * trigger.
 */
using UnityEngine;

public class TutorialTrigger : MonoBehaviour {

    public TutorialTypes type;

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.GetComponent<PlayerController>())
        {
            TutorialController.FinishTutorial(type);
        }
    }
}
