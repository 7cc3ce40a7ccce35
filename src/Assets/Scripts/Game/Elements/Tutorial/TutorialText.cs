using UnityEngine;
using UnityEngine.UI;

public class TutorialText : MonoBehaviour
{
    public Text text;

    public void StartScale()
    {
        gameObject.SetActive(true);
        transform.localScale = Vector3.one;
    }

    public void StartReverseScale()
    {
        transform.localScale = Vector3.zero;
        gameObject.SetActive(false);
    }
}
