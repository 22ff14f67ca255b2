/*
 * Declares the contracts a type implements to take part in the hotfix side's lifecycle (Awake with
 * zero to three typed arguments, Start and the per-frame update hooks), in events with up to three
 * untyped arguments, in network message handling, in application quit and focus changes, and in UI
 * creation and visibility.
 */
using System;

namespace ETHotfix
{
    public interface IConfig
    {
        long Id { get; set; }
    }

    public interface IAwake
    {
        void Awake();
    }

    public interface IAwake<A>
    {
        void Awake(A a);
    }

    public interface IAwake<A, B>
    {
        void Awake(A a, B b);
    }

    public interface IAwake<A, B, C>
    {
        void Awake(A a, B b, C c);
    }

    public interface IStart
    {
        void Start();
    }

    public interface IUpdate
    {
        void Update();
    }

    public interface ILateUpdate
    {
        void LateUpdate();
    }

    public interface IFixedUpdate
    {
        void FixedUpdate();
    }

    public interface IEvent
    {
        void Handle();

        void Handle(object a);

        void Handle(object a, object b);

        void Handle(object a, object b, object c);
    }

    public interface IMHandler
    {
        /// <summary>
        /// The message comes in as object, so an implementer reaches its typed fields only by
        /// casting it; GetMessageType reports which type that is.
        /// </summary>
        void Handle(ETModel.Session session, object message);

        Type GetMessageType();
    }

    /// <summary>
    /// These three interfaces have no access modifier, so they are internal to their assembly,
    /// unlike the public ones.
    /// </summary>
    interface IOnApplicationQuit
    {
        void OnApplicationQuit();
    }

    interface IOnApplicationBackground
    {
        void OnApplicationBackground();
    }

    interface IOnApplicationForeground
    {
        void OnApplicationForeground();
    }

    public interface IUGUIFactory
    {
        UI Create();
    }

    public interface IUGUIStatus
    {
        void OnVisible();

        /// <summary>
        /// A call to OnVisible() with no arguments binds to the parameterless overload, not to this
        /// one with an empty array.
        /// </summary>
        void OnVisible(params object[] data);

        void OnInVisibility();
    }
}
