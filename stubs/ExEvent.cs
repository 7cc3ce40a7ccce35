// Stand-in for the ExEvent plug-in: live EventBehaviours get the events their marked methods ask for.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace ExEvent
{
    public class EventBehaviour : MonoBehaviour
    {
        internal static readonly List<EventBehaviour> all = new List<EventBehaviour>();

        public EventBehaviour() => all.Add(this);
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ExEventHandler : Attribute
    {
        public readonly Type type;

        public ExEventHandler(Type type, bool unused) => this.type = type;
    }

    public class BaseEvent
    {
        public static void CallSync(BaseEvent e)
        {
            foreach (var behaviour in EventBehaviour.all.FindAll(b => b))
                foreach (var method in behaviour.GetType().GetMethods())
                    if (method.GetCustomAttribute<ExEventHandler>()?.type == e.GetType())
                        method.Invoke(behaviour, new object[] { e });
        }
    }
}
