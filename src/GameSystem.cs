/*
 * Drives hotfix objects through their lifecycle callbacks and dispatches named events. The
 * constructor collects the hotfix types, creates an instance for each EventAttribute, and
 * registers it locally and with the model-side event system. AddSystem records an object by
 * InstanceId and queues it for each callback interface it implements. Each phase method drains its
 * enter queue into its active dictionary, then its exit queue, then calls every entry still
 * registered and not disposed. RemoveSystem drops the object at once but queues exits, so the
 * active sets change on that phase's next run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ETModel;

namespace ETHotfix
{
	public sealed class GameSystem
	{
		/// <summary>
		/// Every object added through AddSystem, keyed by InstanceId; phase loops skip ids missing
		/// here, so removal from this map alone stops callbacks before the exit queues are drained.
		/// </summary>
		readonly Dictionary<long, Object> objects = new Dictionary<long, Object>();
		readonly List<Type> types = new List<Type>();
		/// <summary>
		/// Event id to handlers in registration order; a null handler can be stored when a marked
		/// type is not an IEvent, and RunEvent skips it.
		/// </summary>
		readonly Dictionary<string, List<IEvent>> allEvents = new Dictionary<string, List<IEvent>>();

		/// <summary>
		/// Active per-phase sets; the constructor arguments are only initial capacities.
		/// </summary>
		private readonly Dictionary<long, object> updates = new Dictionary<long, object>(50);
		private readonly Dictionary<long, object> fixedUpdates = new Dictionary<long, object>(20);
		private readonly Dictionary<long, object> lateUpdates = new Dictionary<long, object>(20);
		private readonly Dictionary<long, object> onApplicationBackgrounds = new Dictionary<long, object>(3);
		private readonly Dictionary<long, object> onApplicationForegrounds = new Dictionary<long, object>(3);
		private readonly Dictionary<long, object> onApplicationQuits = new Dictionary<long, object>(3);

		/// <summary>
		/// Ids waiting for their single Start call; there is no active set for Start, so each
		/// AddSystem yields at most one Start.
		/// </summary>
		private Queue<long> startEnter = new Queue<long>(10);

		/// <summary>
		/// Enter and exit queues defer changes to the active sets, so a callback that creates or
		/// disposes objects never modifies a dictionary while its Keys are being enumerated.
		/// </summary>
		private Queue<long> updateEnter = new Queue<long>(10);

		private Queue<long> updateExit = new Queue<long>(10);

		private Queue<long> fixedUpdateEnter = new Queue<long>(10);

		private Queue<long> fixedUpdateExit = new Queue<long>(10);

		private Queue<long> lateUpdateEnter = new Queue<long>(5);

		private Queue<long> lateUpdateExit = new Queue<long>(5);

		private Queue<long> onApplicationBackgroundEnter = new Queue<long>(3);
		private Queue<long> onApplicationBackgroundExit = new Queue<long>(3);

		private Queue<long> onApplicationForegroundEnter = new Queue<long>(3);
		private Queue<long> onApplicationForegroundExit = new Queue<long>(3);

		private Queue<long> onApplicationQuitEnter = new Queue<long>(3);
		private Queue<long> onApplicationQuitExit = new Queue<long>(3);

		public GameSystem()
		{
			this.types.Clear();
			foreach (Type type in ETModel.Game.Hotfix.GetHotfixTypes())
			{
				this.types.Add(type);
			}

			this.allEvents.Clear();
			foreach (Type type in this.types)
			{
				// A new instance is created per attribute, so a type carrying two EventAttributes
				// gets two separate handler objects.
				object[] attrs = type.GetCustomAttributes(typeof(ETModel.EventAttribute), false);

				foreach (object attr in attrs)
				{
					ETModel.EventAttribute aEventAttribute = (ETModel.EventAttribute)attr;

					object obj = Activator.CreateInstance(type);

					IEvent ievent = obj as IEvent;
					// A type that is not an IEvent is only logged; registration continues with a
					// null handler.
					if (ievent == null)
					{
						Log.Error($"{obj.GetType().Name} Does not inherit from IEvent.");
					}

					this.RegisterEvent(aEventAttribute.Type, ievent);

					// The closure lets the model-side system, which passes arguments as a list,
					// reach this handler through Handle.
					Action<List<object>> action = (list) =>
					{
						Handle(ievent, list);
					};
					
					ETModel.Game.System.RegisterEvent(aEventAttribute.Type, new ETModel.EventProxy(action));
				}
			}
		}

		/// <summary>
		/// Picks the Handle overload by argument count: a list of two items calls Handle(param[0],
		/// param[1]); four or more items are ignored without error.
		/// </summary>
		public static void Handle(IEvent iEvent, List<object> param)
		{
			switch (param.Count)
			{
				case 0:
				{
					iEvent.Handle();
					break;
				}
				case 1:
				{
					iEvent.Handle(param[0]);
					break;
				}
				case 2:
				{
					iEvent.Handle(param[0], param[1]);
					break;
				}
				case 3:
				{
					iEvent.Handle(param[0], param[1], param[2]);
					break;
				}
				default:
				{
					break;
				}
			}
		}

		public void RegisterEvent(string eventId, IEvent e)
		{
			// The list is created on first use of an id; registering the same handler twice makes
			// it run twice.
			if (!this.allEvents.ContainsKey(eventId))
			{
				this.allEvents.Add(eventId, new List<IEvent>());
			}

			this.allEvents[eventId].Add(e);
		}
		public List<Type> GetTypes()
		{
			return this.types;
		}
		
		

		/// <summary>
		/// Awake is called only if the object implements the IAwake variant for these argument
		/// types; otherwise nothing happens and no error is raised.
		/// </summary>
		public void Awake<T>(T obj) where T : Object
		{
			if (obj is IAwake awakeObj)
			{
				awakeObj.Awake();
				return;
			}
		}

		public void Awake<T, A>(T obj, A a) where T : Object
		{
			if (obj is IAwake<A> awakeObj)
			{
				awakeObj.Awake(a);
				return;
			}
		}

		public void Awake<T, A, B>(T obj, A a, B b) where T : Object
		{
			if (obj is IAwake<A, B> awakeObj)
			{
				awakeObj.Awake(a, b);
				return;
			}
		}

		public void Awake<T, A, B, C>(T obj, A a, B b, C c) where T : Object
		{
			if (obj is IAwake<A, B, C> awakeObj)
			{
				awakeObj.Awake(a, b, c);
				return;
			}
		}

		public void AddSystem(Object obj)
		{
			long id = obj.InstanceId;

			// Dictionary.Add throws on a duplicate InstanceId, so an object must be removed before
			// it is added again.
			this.objects.Add(id, obj);

			// The checks are independent; an object implementing both IUpdate and ILateUpdate is
			// queued for both phases.
			if(obj is IStart){
				this.startEnter.Enqueue(id);
			}
			if(obj is IUpdate){
				this.updateEnter.Enqueue(id);
			}
			if(obj is ILateUpdate){
				this.lateUpdateEnter.Enqueue(id);
			}
			if(obj is IFixedUpdate){
				this.fixedUpdateEnter.Enqueue(id);
			}
			if (obj is IOnApplicationBackground) {
				this.onApplicationBackgroundEnter.Enqueue(id);
			}
			if (obj is IOnApplicationForeground) {
				this.onApplicationForegroundEnter.Enqueue(id);
			}
			if (obj is IOnApplicationQuit) {
				this.onApplicationQuitEnter.Enqueue(id);
			}
		}

		/// <summary>
		/// Only ids already in an active set get an exit entry. An object removed before its enter
		/// was drained leaves that enter pending, and the drain then drops it because the id is no
		/// longer in objects.
		/// </summary>
		public void RemoveSystem(Object obj)
		{
			long id = obj.InstanceId;

			if (this.objects.ContainsKey(id))
			{
				this.objects.Remove(id);
			}

			if(this.updates.ContainsKey(id))
			{
				this.updateExit.Enqueue(obj.InstanceId);
			}

			if(this.fixedUpdates.ContainsKey(id))
			{
				this.fixedUpdateExit.Enqueue(obj.InstanceId);
			}

			if(this.lateUpdates.ContainsKey(id)){
				this.lateUpdateExit.Enqueue(id);
			}

			if(this.onApplicationBackgrounds.ContainsKey(id)) {
				this.onApplicationBackgroundExit.Enqueue(id);
			}

			if(this.onApplicationForegrounds.ContainsKey(id)) {
				this.onApplicationForegroundExit.Enqueue(id);
			}

			if(this.onApplicationQuits.ContainsKey(id)) {
				this.onApplicationQuitExit.Enqueue(id);
			}
		}

		/// <summary>
		/// Calls Start once for each queued id that is still registered and not disposed. Update
		/// and FixedUpdate both call this first, so whichever runs first after AddSystem triggers
		/// it.
		/// </summary>
		public void Start()
		{
			while (this.startEnter.Count > 0)
			{
				long instanceid = this.startEnter.Dequeue();
				Object component;
				if(!this.objects.TryGetValue(instanceid, out component))
				{
					continue;
				}

				if (component.IsDisposed)
				{
					continue;
				}
				
				(component as IStart).Start();
			}
		}

		/// <summary>
		/// Order is pending starts, enter queue, exit queue, then callbacks. Example: if object 5
		/// is disposed during another object's Update, it leaves objects immediately and is skipped
		/// later in this loop, but it stays in updates until the exit is drained on the next
		/// Update.
		/// </summary>
		public void Update()
		{
			this.Start();

			while(this.updateEnter.Count > 0)
			{
				long instanceId = this.updateEnter.Dequeue();
				Object component;
				//这种时间复杂度为1（乘以系数常数 远小于Linq.FirstOrDefault线性遍历）
				if (!this.objects.TryGetValue(instanceId, out component))
				{
					continue;
				}
				// A duplicate enter is logged and skipped rather than throwing.
				if (this.updates.ContainsKey(component.InstanceId))
				{
					Log.Error("Update already exists");
					continue;
				}
				this.updates.Add(component.InstanceId, component);
			}

            while (this.updateExit.Count > 0)
            {
                long instanceId = this.updateExit.Dequeue();

				// An exit for an id not in updates is only logged.
				if(this.updates.ContainsKey(instanceId))
				{
					this.updates.Remove(instanceId);
				}
				else
				{
					Log.Error("Update miss");
				}
			}

			if(this.updates.Count > 0)
			{
				foreach(long iter in this.updates.Keys)
				{
					Object component;
					if(!this.objects.TryGetValue(iter, out component))
					{
						continue;
					}

					if (component.IsDisposed)
					{
						continue;
					}
					((this.updates[iter]) as IUpdate).Update();
				}
			}
		}

		/// <summary>
		/// Same sequence as Update over the fixed-update set, including the flush of pending
		/// starts; its log messages reuse the Update wording.
		/// </summary>
		public void FixedUpdate()
		{
			this.Start();

			while(this.fixedUpdateEnter.Count > 0)
			{
				long instanceId = this.fixedUpdateEnter.Dequeue();
				Object component;
				//这种时间复杂度为1（乘以系数常数 远小于Linq.FirstOrDefault线性遍历）
				if (!this.objects.TryGetValue(instanceId, out component))
				{
					continue;
				}
				if (this.fixedUpdates.ContainsKey(component.InstanceId))
				{
					Log.Error("Update already exists");
					continue;
				}
				this.fixedUpdates.Add(component.InstanceId, component);
			}

            while (this.fixedUpdateExit.Count > 0)
            {
                long instanceId = this.fixedUpdateExit.Dequeue();

				if(this.fixedUpdates.ContainsKey(instanceId))
				{
					this.fixedUpdates.Remove(instanceId);
				}
				else
				{
					Log.Error("Update miss");
				}
			}

			if(this.fixedUpdates.Count > 0)
			{
				foreach(long iter in this.fixedUpdates.Keys)
				{
					Object component;
					if(!this.objects.TryGetValue(iter, out component))
					{
						continue;
					}

					if(component.IsDisposed)
					{
						continue;
					}

					(this.fixedUpdates[iter] as IFixedUpdate).FixedUpdate();
				}
			}
		}

		public void LateUpdate()
		{
			// LateUpdate does not run Start first, so an object created during Update gets its
			// first LateUpdate that frame, before its Start on the next Update or FixedUpdate.
			while (this.lateUpdateEnter.Count > 0) {
				long instanceId = this.lateUpdateEnter.Dequeue();
				Object component;
				//这种时间复杂度为1（乘以系数常数 远小于Linq.FirstOrDefault线性遍历）
				if (!this.objects.TryGetValue(instanceId, out component)) {
					continue;
				}

				if (this.lateUpdates.ContainsKey(component.InstanceId)) {
					Log.Error("Update already exists");
					continue;
				}

				this.lateUpdates.Add(component.InstanceId, component);
			}

			while (this.lateUpdateExit.Count > 0) {
				long instanceId = this.lateUpdateExit.Dequeue();

				if (this.lateUpdates.ContainsKey(instanceId)) {
					this.lateUpdates.Remove(instanceId);
				} else {
					Log.Error("LateUpdate miss");
				}
			}

			if (this.lateUpdates.Count > 0) {
				foreach (long iter in this.lateUpdates.Keys) {
					Object component;
					if (!this.objects.TryGetValue(iter, out component)) {
						continue;
					}

					if (component.IsDisposed) {
						continue;
					}

					(this.lateUpdates[iter] as ILateUpdate).LateUpdate();
				}
			}
		}
		
		//程序进入后台
		public void OnApplicationBackground() {
			// Same enter, exit and call pattern as the frame phases, run once per background
			// notification; pending starts are not flushed here.
			while (this.onApplicationBackgroundEnter.Count > 0) {
				long instanceid = this.onApplicationBackgroundEnter.Dequeue();
				Object component;
				if (!this.objects.TryGetValue(instanceid, out component)) {
					continue;
				}

				if (this.onApplicationBackgrounds.ContainsKey(component.InstanceId)) {
					Log.Error("OnApplicationBackground already exists");
					continue;
				}

				this.onApplicationBackgrounds.Add(component.InstanceId, component);
			}

			while (this.onApplicationBackgroundExit.Count > 0) {
				long instanceid = this.onApplicationBackgroundExit.Dequeue();

				if (this.onApplicationBackgrounds.ContainsKey(instanceid)) {
					this.onApplicationBackgrounds.Remove(instanceid);
				}else {
					Log.Error("OnApplicationBackground miss");
				}
			}

			if (this.onApplicationBackgrounds.Count > 0) {
				foreach (long iter in this.onApplicationBackgrounds.Keys) {
					Object component;
					if (!this.objects.TryGetValue(iter, out component)) {
						continue;
					}

					if (component.IsDisposed) {
						continue;
					}
					(this.onApplicationBackgrounds[iter] as IOnApplicationBackground).OnApplicationBackground();
				}
			}
		}

		//程序进入前台
		public void OnApplicationForeground() {
			// Mirrors OnApplicationBackground for the foreground set.
			while(this.onApplicationForegroundEnter.Count > 0) {
				long instanceid = this.onApplicationForegroundEnter.Dequeue();
				Object component;
				if(!this.objects.TryGetValue(instanceid, out component)) {
					continue;
				}

				if(this.onApplicationForegrounds.ContainsKey(component.InstanceId)) {
					Log.Error("OnApplicationForeground already exists");
					continue;
				}

				this.onApplicationForegrounds.Add(component.InstanceId, component);
			}
		
			while(this.onApplicationForegroundExit.Count > 0) {
				long instanceid = this.onApplicationForegroundExit.Dequeue();
		
				if(this.onApplicationForegrounds.ContainsKey(instanceid)) {
					this.onApplicationForegrounds.Remove(instanceid);
				} else {
					Log.Error("OnApplicationForeground miss");
				}
			}

			if(this.onApplicationForegrounds.Count > 0) {
				foreach(long iter in this.onApplicationForegrounds.Keys) {
					Object component;
					if(!this.objects.TryGetValue(iter, out component)) {
						continue;
					}

					if(component.IsDisposed) {
						continue;
					}
					(this.onApplicationForegrounds[iter] as IOnApplicationForeground).OnApplicationForeground();
				}
			}
		}

		//程序退出
		public void OnApplicationQuit() {
			// Mirrors the other application hooks for the quit set.
			while (this.onApplicationQuitEnter.Count > 0) {
				long instanceid = this.onApplicationQuitEnter.Dequeue();
				Object component;
				if (!this.objects.TryGetValue(instanceid, out component)) {
					continue;
				}

				if (this.onApplicationQuits.ContainsKey(component.InstanceId)) {
					Log.Error("onApplicationQuit already exists");
					continue;
				}

				this.onApplicationQuits.Add(component.InstanceId, component);
			}

			while (this.onApplicationQuitExit.Count > 0) {
				long instanceid = this.onApplicationQuitExit.Dequeue();

				if (this.onApplicationQuits.ContainsKey(instanceid)) {
					this.onApplicationQuits.Remove(instanceid);
				} else {
					Log.Error("onApplicationQuit miss");
				}
			}

			if (this.onApplicationQuits.Count > 0) {
				foreach (long iter in this.onApplicationQuits.Keys) {
					Object component;
					if (!this.objects.TryGetValue(iter, out component)) {
						continue;
					}

					if (component.IsDisposed) {
						continue;
					}
					(this.onApplicationQuits[iter] as IOnApplicationQuit).OnApplicationQuit();
				}
			}
		}

		public void RunEvent(string type)
		{
			List<IEvent> iEvents;
			// Unknown event ids return silently.
			if (!this.allEvents.TryGetValue(type, out iEvents))
			{
				return;
			}
			
			foreach (IEvent ievent in iEvents)
			{
				if (ievent == null)
				{
					continue;
				}
				
				// Each handler runs in its own try, so one that throws is logged and the remaining
				// handlers still run.
				try
				{
					ievent.Handle();
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		/// <summary>
		/// Same as the parameterless form, forwarding a to each handler.
		/// </summary>
		public void RunEvent<A>(string type, A a)
		{
			List<IEvent> iEvents;
			if (!this.allEvents.TryGetValue(type, out iEvents))
			{
				return;
			}
			
			foreach (IEvent ievent in iEvents)
			{
				if (ievent == null)
				{
					continue;
				}
				
				try
				{
					ievent.Handle(a);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		/// <summary>
		/// Same pattern with two arguments.
		/// </summary>
		public void RunEvent<A, B>(string type, A a, B b)
		{
			List<IEvent> iEvents;
			if (!this.allEvents.TryGetValue(type, out iEvents))
			{
				return;
			}
			
			foreach (IEvent ievent in iEvents)
			{
				if (ievent == null)
				{
					continue;
				}
				
				try
				{
					ievent.Handle(a, b);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		/// <summary>
		/// Same pattern with three arguments; there is no overload for more.
		/// </summary>
		public void RunEvent<A, B, C>(string type, A a, B b, C c)
		{
			List<IEvent> iEvents;
			if (!this.allEvents.TryGetValue(type, out iEvents))
			{
				return;
			}
			
			foreach (IEvent ievent in iEvents)
			{
				if (ievent == null)
				{
					continue;
				}
				
				try
				{
					ievent.Handle(a, b, c);
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

	}
}
