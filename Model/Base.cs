/*
 * Runtime plumbing for the model: entities own components keyed by type, and a process-wide
 * counter gives each component its id, with 0 marking disposal, which Entity.Update and
 * Entity.Dispose check. TimerComponent files due callbacks in a SortMultiMap and runs them from
 * its Update, so WaitAsync completes only while the owning entity's Update is being driven. ETTask
 * continuations then run inline on that call, and async methods returning ETVoid are driven by
 * ETVoidMethodBuilder. The rest are clock, logging and JSON helpers and small map collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace ETModel
{
    /// <summary>The model's object tree: an entity holds one component of each type.</summary>
    public class Component : IDisposable
    {
        /// <summary>
        /// The counter starts at 0 and Increment returns the new value, so the first id is 1 and 0
        /// can mean disposed.
        /// </summary>
        public long InstanceId { get; private set; } = IdGenerater.GenerateInstanceId();

        public Entity Parent { get; internal set; }

        public bool IsDisposed => this.InstanceId == 0;

        /// <summary>Called once when the component is added to an entity.</summary>
        public virtual void Awake()
        {
        }

        /// <summary>Called once a frame while the component's entity is Game.Scene.</summary>
        public virtual void Update()
        {
        }

        public virtual void Dispose()
        {
            // Base disposal only clears the id; it does not remove the component from its parent's
            // map.
            this.InstanceId = 0;
        }
    }

    public class Entity : Component
    {
        private readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

        public K AddComponent<K>() where K : Component, new()
        {
            // Parent is set before Awake runs. A second component of the same type throws from
            // Dictionary.Add before the new one is awoken.
            K component = new K { Parent = this };
            this.components.Add(typeof(K), component);
            component.Awake();
            return component;
        }

        public K GetComponent<K>() where K : Component
        {
            // Lookup by exact type: a component added as a subclass is not found under its base
            // type.
            return this.components.TryGetValue(typeof(K), out Component component) ? (K)component : null;
        }

        public override void Update()
        {
            // ToList snapshots the values so components added or disposed during an Update do not
            // break enumeration; disposed ones are skipped.
            foreach (Component component in this.components.Values.ToList())
            {
                if (!component.IsDisposed)
                {
                    component.Update();
                }
            }
        }

        public override void Dispose()
        {
            // Clearing the id before disposing children makes a repeat or re-entrant call return
            // here.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            foreach (Component component in this.components.Values.ToList())
            {
                component.Dispose();
            }
            this.components.Clear();
        }
    }

    public static class IdGenerater
    {
        private static long instanceId;

        /// <summary>
        /// Thread-safe increment across the process.
        /// </summary>
        public static long GenerateInstanceId() => Interlocked.Increment(ref instanceId);
    }

    public static class TimeHelper
    {
        /// <summary>Milliseconds since the Unix epoch, by this machine's clock.</summary>
        public static long ClientNow() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        /// <summary>
        /// Integer division truncates: 1999 ms gives 1 s.
        /// </summary>
        public static long ClientNowSeconds() => ClientNow() / 1000;

        public static long Now() => ClientNow();
    }

    public static class Log
    {
        private static void Write(string level, object message) => Console.WriteLine($"[{level}] {message}");

        public static void Debug(object message) => Write("Debug", message);
        public static void Info(object message) => Write("Info", message);
        public static void Warning(object message) => Write("Warning", message);
        /// <summary>
        /// Only errors go to standard error; the colour variants below write as plain Debug.
        /// </summary>
        public static void Error(object message) => Console.Error.WriteLine($"[Error] {message}");
        public static void DebugBrown(object message) => Write("Debug", message);
        public static void DebugGreen(object message) => Write("Debug", message);
        public static void DebugYellow(object message) => Write("Debug", message);
        public static void DebugRed(object message) => Write("Debug", message);
        public static void DebugWhtie(object message) => Write("Debug", message);
    }

    public static class JsonHelper
    {
        public static string ToJson(this object obj) => LitJson.JsonMapper.ToJson(obj);

        public static T FromJson<T>(string str) => LitJson.JsonMapper.ToObject<T>(str);

        public static T ToObject<T>(this string str) => FromJson<T>(str);
    }

    /// <summary>An awaitable that completes when SetResult is called, on the frame loop's thread.</summary>
    public class ETTask : INotifyCompletion
    {
        private Action continuation;

        public bool IsCompleted { get; private set; }

        public ETTask GetAwaiter() => this;

        public void GetResult()
        {
        }

        public void OnCompleted(Action action)
        {
            // A continuation registered after completion runs at once, inline.
            if (this.IsCompleted)
            {
                action();
                return;
            }
            this.continuation += action;
        }

        public void SetResult()
        {
            // Completed is set before continuations run, so any registered during them run at
            // once; the field is cleared so a second SetResult calls nothing.
            this.IsCompleted = true;
            Action action = this.continuation;
            this.continuation = null;
            action?.Invoke();
        }

        public void Coroutine()
        {
        }
    }

    /// <summary>The return type of a fire-and-forget async method.</summary>
    [AsyncMethodBuilder(typeof(ETVoidMethodBuilder))]
    public struct ETVoid
    {
        public void Coroutine()
        {
        }
    }

    public struct ETVoidMethodBuilder
    {
        public static ETVoidMethodBuilder Create() => default;

        public ETVoid Task => default;

        /// <summary>
        /// Exceptions are logged, not rethrown, and no caller can observe them, since Task is a
        /// default ETVoid.
        /// </summary>
        public void SetException(Exception exception) => Log.Error(exception);

        public void SetResult()
        {
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            // The compiler uses this overload for awaiters that implement only INotifyCompletion,
            // such as ETTask.
            awaiter.OnCompleted(stateMachine.MoveNext);
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
                where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.UnsafeOnCompleted(stateMachine.MoveNext);
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            // The body runs synchronously up to its first pending await.
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    /// <summary>One-shot callbacks and awaitable waits, counted in the frame loop's milliseconds.</summary>
    public class TimerComponent : Component
    {
        public static TimerComponent Instance { get; private set; }

        private readonly SortMultiMap<long, Action> timers = new SortMultiMap<long, Action>();

        public override void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Game time since start in ms, scaled by Time.timeScale; 12.5 s gives 12500.
        /// </summary>
        private static long Now => (long)(UnityEngine.Time.time * 1000);

        public void RegisterTimeCallback(long ms, Action callback)
        {
            // Callbacks due at the same millisecond share one list and run in registration order:
            // at Now 12500, ms 300 is due at 12800.
            this.timers.Add(Now + ms, callback);
        }

        public ETTask WaitAsync(long ms)
        {
            ETTask task = new ETTask();
            this.RegisterTimeCallback(ms, task.SetResult);
            return task;
        }

        public override void Update()
        {
            // Earliest key first. The key is removed before its callbacks run, so a callback that
            // registers ms 0 creates a fresh key at Now that this loop runs in the same Update.
            while (this.timers.Count > 0)
            {
                KeyValuePair<long, List<Action>> first = this.timers.GetDictionary().First();
                if (first.Key > Now)
                {
                    return;
                }
                this.timers.Remove(first.Key);
                foreach (Action action in first.Value)
                {
                    // Each callback is isolated so one failure does not stop the rest of its list.
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
        }
    }

    public class DoubleMap<K, V>
    {
        private readonly Dictionary<K, V> kv = new Dictionary<K, V>();
        private readonly Dictionary<V, K> vk = new Dictionary<V, K>();

        public void Add(K key, V value)
        {
            // Null or already-present keys or values are ignored silently, keeping both directions
            // one to one.
            if (key == null || value == null || this.kv.ContainsKey(key) || this.vk.ContainsKey(value))
            {
                return;
            }
            this.kv.Add(key, value);
            this.vk.Add(value, key);
        }

        public bool ContainsKey(K key) => this.kv.ContainsKey(key);

        /// <summary>
        /// Missing values give default(K).
        /// </summary>
        public K GetKeyByValue(V value) => this.vk.TryGetValue(value, out K key) ? key : default;
    }

    public class MultiMap<K, V>
    {
        private readonly Dictionary<K, List<V>> dictionary = new Dictionary<K, List<V>>();

        /// <summary>
        /// Counts keys, not values.
        /// </summary>
        public int Count => this.dictionary.Count;

        public void Add(K key, V value)
        {
            if (!this.dictionary.TryGetValue(key, out List<V> list))
            {
                this.dictionary.Add(key, list = new List<V>());
            }
            list.Add(value);
        }

        public bool ContainsKey(K key) => this.dictionary.ContainsKey(key);

        /// <summary>
        /// A missing key yields a new empty list that is not stored, so adding to it changes
        /// nothing.
        /// </summary>
        public List<V> this[K key] => this.dictionary.TryGetValue(key, out List<V> list) ? list : new List<V>();
    }

    /// <summary>A multimap whose keys are kept in order.</summary>
    public class SortMultiMap<K, V>
    {
        private readonly SortedDictionary<K, List<V>> dictionary = new SortedDictionary<K, List<V>>();

        public int Count => this.dictionary.Count;

        /// <summary>
        /// Returns the live inner dictionary; keys sort by the default comparer, so First() is the
        /// smallest.
        /// </summary>
        public SortedDictionary<K, List<V>> GetDictionary() => this.dictionary;

        public List<V> this[K key] => this.dictionary.TryGetValue(key, out List<V> list) ? list : new List<V>();

        public void Add(K key, V value)
        {
            if (!this.dictionary.TryGetValue(key, out List<V> list))
            {
                this.dictionary.Add(key, list = new List<V>());
            }
            list.Add(value);
        }

        /// <summary>
        /// Removes the key with its whole list.
        /// </summary>
        public bool Remove(K key) => this.dictionary.Remove(key);
    }
}
