using UnityEngine;

namespace ExEvent
{
    public class UIEvents
    {
        public class WindowEvent<T> : BaseEvent where T : WindowEvent<T>, new()
        {
            public MonoBehaviour type;

            public static void Call(MonoBehaviour window)
            {
                CallSync(new T { type = window });
            }
        }

        public class OnWindowShow : WindowEvent<OnWindowShow> { }

        public class OnWindowHide : WindowEvent<OnWindowHide> { }
    }
}
