using ExEvent;

public class FrameTutorialWindow : Singleton<FrameTutorialWindow>
{
    void OnEnable()
    {
        UIEvents.OnWindowShow.Call(this);
    }

    void OnDisable()
    {
        UIEvents.OnWindowHide.Call(this);
    }
}
