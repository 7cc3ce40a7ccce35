using System;

public class SleepController : Singleton<SleepController>
{
    public static event Action OnWakeUp;

    public bool IsSleeping { get; private set; }

    public void Sleep()
    {
        IsSleeping = true;
    }

    public void WakeUp()
    {
        IsSleeping = false;
        if (OnWakeUp != null)
            OnWakeUp();
    }
}
