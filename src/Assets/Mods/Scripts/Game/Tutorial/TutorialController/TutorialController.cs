using System.Linq;
using UnityEngine;

public class TutorialController : MonoBehaviour
{
    private const string KEY = "Tutorial";

    public static TutorialController instance;

    public TutorailEntry[] tutorial;

    private TutorailEntry current;

    public TutorialController()
    {
        instance = this;
    }

    void Start()
    {
        StartTutorial((TutorialTypes)PlayerPrefs.GetInt(KEY));
    }

    void StartTutorial(TutorialTypes type)
    {
        PlayerPrefs.SetInt(KEY, (int)type);
        PlayerPrefs.Save();
        current = tutorial.FirstOrDefault(entry => entry.type == type && type != TutorialTypes.END);
        if (current != null && current.arrow != null)
            current.arrow.SetActive(true);
    }

    public static void FinishTutorial(TutorialTypes type)
    {
        TutorailEntry entry = instance.current;
        if (entry == null || entry.type != type)
            return;

        if (entry.arrow != null)
            entry.arrow.SetActive(false);

        if (entry.secondArrow != null)
            entry.secondArrow.SetActive(false);

        instance.StartTutorial(type + 1);
    }

    public static bool IsTableTutorialNow()
    {
        return instance.current != null && instance.current.type == TutorialTypes.GO_SELL_ITEM;
    }
}
