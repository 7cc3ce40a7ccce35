/*
 * When a Player-tagged object enters, it finishes its tutorial type and destroys itself if that
 * succeeds. On Start, it removes itself if that type is already finished.
 */
using UnityEngine;

public class IngameTutorialTrigger : MonoBehaviour {
public OldIngameTutorialTypes type;

public void OnTriggerEnter2D(Collider2D other){
    if(other.gameObject.tag == "Player"){
        if(OldIngameTutorial.FinishTutorial(type)){
            Destroy(gameObject);
        }
    }
}

private void Start(){
    if(OldIngameTutorial.instance != null && OldIngameTutorial.GetKey(type) == IngameTutorialState.FINISHED){
        Destroy (gameObject);
    }
}
}
