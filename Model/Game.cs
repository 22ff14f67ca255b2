/*
 * Holds the model's process-wide singletons and the bridge to the Hotfix assembly. Game creates
 * each singleton on first access and keeps it; Scene is the root entity whose Update the frame
 * loop drives. Hotfix loads the assembly by name and invokes its static ETHotfix.Init.Start, after
 * which the model calls whatever delegates the hotfix stored in its hook fields. EventManager keys
 * delegates by string id and ModelEventSystem keeps per-id lists of EventProxy, both filled at run
 * time; the attributes and constants mark and name classes and events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ETModel
{
    public static class Game
    {
        private static ModelScene scene;
        private static ModelEventSystem system;
        private static EventManager eventManager;
        private static Hotfix hotfix;

        /// <summary>
        /// The first read builds the instance; later reads return the same one.
        /// </summary>
        public static ModelScene Scene => scene ?? (scene = new ModelScene());
        public static ModelEventSystem System => system ?? (system = new ModelEventSystem());
        public static EventManager EventManager => eventManager ?? (eventManager = new EventManager());
        public static Hotfix Hotfix => hotfix ?? (hotfix = new Hotfix());
    }

    /// <summary>The root entity of the model (Game.Scene).</summary>
    public sealed class ModelScene : Entity
    {
    }

    /// <summary>Keeps the events the hotfix registers, so the model can raise them by id.</summary>
    public sealed class ModelEventSystem
    {
        private readonly Dictionary<string, List<EventProxy>> events = new Dictionary<string, List<EventProxy>>();

        public void RegisterEvent(string eventId, EventProxy e)
        {
            // Lists per id keep registration order and allow the same proxy twice.
            if (!this.events.TryGetValue(eventId, out List<EventProxy> list))
            {
                this.events.Add(eventId, list = new List<EventProxy>());
            }
            list.Add(e);
        }
    }

    public class EventProxy
    {
        public EventProxy(Action<List<object>> action)
        {
            this.Action = action;
        }

        public Action<List<object>> Action { get; }
    }

    /// <summary>The hotfix assembly and the hooks it sets, which the model calls every frame.</summary>
    public sealed class Hotfix
    {
        private Assembly assembly;

        public Action Update;
        public Action FixedUpdate;
        public Action LateUpdate;
        public Action OnApplicationBackground;
        public Action OnApplicationForeground;
        public Action OnApplicationQuit;

        public void LoadHotfixAssembly()
        {
            // Must run before GotoHotfix or GetHotfixTypes, which read this field.
            this.assembly = Assembly.Load("Hotfix");
        }

        /// <summary>Calls the hotfix entry point, ETHotfix.Init.Start().</summary>
        public void GotoHotfix()
        {
            // Start must be public and static with no parameters, since it is looked up by name
            // and invoked with a null target and no arguments.
            this.assembly.GetType("ETHotfix.Init").GetMethod("Start").Invoke(null, null);
        }

        public List<Type> GetHotfixTypes() => this.assembly.GetTypes().ToList();
    }

    /// <summary>A string-keyed publish/subscribe bus with typed one-argument handlers.</summary>
    public class EventManager
    {
        private readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate>();

        public void AddEventHandler(string eventId, Action handler) => this.Add(eventId, handler);
        public void AddEventHandler<T>(string eventId, Action<T> handler) => this.Add(eventId, handler);
        public void RemoveEventHandler(string eventId, Action handler) => this.Remove(eventId, handler);
        public void RemoveEventHandler<T>(string eventId, Action<T> handler) => this.Remove(eventId, handler);

        private void Add(string eventId, Delegate handler)
        {
            this.handlers.TryGetValue(eventId, out Delegate existing);
            // Combine with a missing (null) entry returns the handler itself; Delegate.Combine
            // throws if the delegates differ in type, so all handlers under one id must share a
            // type.
            this.handlers[eventId] = Delegate.Combine(existing, handler);
        }

        private void Remove(string eventId, Delegate handler)
        {
            if (this.handlers.TryGetValue(eventId, out Delegate existing))
            {
                // When the last handler is removed the entry stays with a null value, which both
                // broadcast methods tolerate.
                this.handlers[eventId] = Delegate.Remove(existing, handler);
            }
        }

        public void BroadcastEvent(string eventId)
        {
            // Only a parameterless Action list runs; handlers stored as Action<T> under the id
            // make the cast yield null and nothing is called.
            if (this.handlers.TryGetValue(eventId, out Delegate handler))
            {
                (handler as Action)?.Invoke();
            }
        }

        public void BroadCastEvent<T>(string eventId, T arg)
        {
            if (!this.handlers.TryGetValue(eventId, out Delegate handler) || handler == null)
            {
                return;
            }
            // Each target runs in order: Action<T> gets arg, Action gets nothing, any other
            // delegate goes through DynamicInvoke, which throws if its parameters do not accept a
            // T. An exception stops the remaining targets.
            foreach (Delegate d in handler.GetInvocationList())
            {
                switch (d)
                {
                    case Action<T> typed:
                        typed(arg);
                        break;
                    case Action untyped:
                        untyped();
                        break;
                    default:
                        d.DynamicInvoke(arg);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// AllowMultiple lets one class carry several event types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EventAttribute : Attribute
    {
        public EventAttribute(string type)
        {
            this.Type = type;
        }

        public string Type { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MessageHandlerAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UIFactoryAttribute : Attribute
    {
        public UIFactoryAttribute(string type)
        {
            this.Type = type;
        }

        public string Type { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigAttribute : Attribute
    {
    }

    /// <summary>Marks a field that is left out of JSON.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NoToJsonAttribute : Attribute
    {
    }

    /// <summary>Event ids of the model's own event bus (Game.EventManager).</summary>
    public static class EventIdType
    {
        public const string UI_JOYSTICK_DOWN = "UI_JOYSTICK_DOWN";
        public const string UI_JOYSTICK_UP = "UI_JOYSTICK_UP";
        public const string UI_JOYSTICK_VALUE = "UI_JOYSTICK_VALUE";
    }

    public enum E_SDK
    {
        /// <summary>
        /// Members take the default values 0, 1 and 2 in order.
        /// </summary>
        BF,
        UpLown,
        Sdk_Dalm,
    }

    public interface ISDKComponent
    {
    }

    public static class Define
    {
        /// <summary>Scenes load asynchronously, over frames.</summary>
        public static bool IsAsync => true;

        /// <summary>False: the zone list keeps the even zone ids.</summary>
        public static bool IsProps => false;
    }
}
