/*
 * Keeps a UI arrow at distance range from the dog, in the direction of the target, and rotates it
 * to point outward every LateUpdate. Show(target) calls Start and LateUpdate right away, so the
 * arrow is placed on its first visible frame.
 */
using UnityEngine;

public class IngameTutorialScreenArrow : MonoBehaviour {
	private Transform target;
	public float range;
	Rigidbody2D dogRigidbody;
	RectTransform rectTransform;
	public RectTransform canvas ;
	public Camera camera;
	Vector3 pos;
	
	// Use this for initialization
	void Start () {
		if (dogRigidbody==null)
			dogRigidbody=Singleton<PlayerController>.Instance.rigidbody2D;
		if (rectTransform == null)
			rectTransform = GetComponent<RectTransform>();
	}

	public void Show(Transform target){
		this.target = target;
		gameObject.SetActive(true);
		Start();
		LateUpdate();
	}

	public void Show(){
		gameObject.SetActive(true);
		LateUpdate();
	}

	public void Hide(){
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void LateUpdate () {
		if (target!=null && dogRigidbody!=null){
			pos = DogBehaviour.DOG_POS_IN_CURRENT_FRAME + (target.position- DogBehaviour.DOG_POS_IN_CURRENT_FRAME).normalized*range;
			transform.position = pos;
			float angle = Vector3.Angle(pos-(Vector3)dogRigidbody.worldCenterOfMass,Vector3.right);
			// Vector3.Angle only returns 0 to 180 degrees. Negating it when the offset points
			// below horizontal gives a signed angle, so straight down becomes -90.
			if (Vector2.Angle(pos-(Vector3)dogRigidbody.worldCenterOfMass,new Vector2(0,-1))<90)
				angle=-angle;
			rectTransform.localRotation = Quaternion.Euler(0,0,angle);
		}
	}
}
