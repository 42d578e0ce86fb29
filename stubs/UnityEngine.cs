// A plain stand-in for the Unity engine, not Unity itself: only the members that src/ calls,
// and Engine, which does the engine's part of a frame. Nothing is drawn; text is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static Object FindObjectOfType(Type type) => Engine.objects.FirstOrDefault(type.IsInstanceOfType);
		/// <summary>
		/// Does nothing here; Unity keeps the object through scene loads, and this stub never loads
		/// a scene.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		/// <summary>
		/// Unlike Unity, child GameObjects under its transform are not destroyed with it; only its
		/// own components are.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject gameObject) gameObject.components.ForEach(Engine.Remove);
			Engine.Remove(obj);
		}
	}
#pragma warning restore 660, 661

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component
		{
			Engine.constructing = true;
			T component;
			try { component = (T)Activator.CreateInstance(typeof(T), true); } finally { Engine.constructing = false; }
			component.gameObject = this;
			components.Add(component);
			Engine.objects.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.pending.Add(new Engine.Pending { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
		public void CancelInvoke(string methodName) => Engine.pending.RemoveAll(p => p.owner == this && p.method == methodName);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class Screen
	{
		// As in Unity, a component's constructor and field initializers may not read the screen.
		static int Read(int value) => Engine.constructing ? throw new InvalidOperationException("The screen is read in a MonoBehaviour constructor; read it in Awake or Start.") : value;
		/// <summary>
		/// Fixed sizes here; Unity gives the real screen's.
		/// </summary>
		public static int width => Read(640);
		public static int height => Read(1136);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only; Unity writes PlayerPrefs to disk, so values here are lost when the
		/// process ends.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
		public static void Quit() { Console.WriteLine("Application quits"); Engine.hasQuit = true; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
	}

	public static class GUILayout
	{
		public static void Label(string text) => Console.WriteLine(text);
		public static bool Button(string text) { Console.WriteLine("[" + text + "]"); return text == Engine.clicked; }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}

	// The engine's part: the frame loop and the messages it sends to the behaviours.
	public static class Engine
	{
		internal class Pending { public MonoBehaviour owner; public IEnumerator routine; public string method; public float at, rate; }

		internal static readonly List<Object> objects = new List<Object>();
		internal static readonly List<Pending> pending = new List<Pending>();
		internal static KeyCode[] keys = new KeyCode[0];
		internal static string clicked;
		internal static bool constructing;
		public static bool hasQuit { get; internal set; }

		// Advances the time; sends Start once before a behaviour's first Update, then Update;
		// then runs the coroutines that were due before it, and the invokes that are due.
		public static void Frame(float deltaTime, params KeyCode[] keysPressed)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			keys = keysPressed;
			List<Pending> due = pending.Where(p => p.routine != null && p.at <= Time.time).ToList();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started)) { behaviour.started = true; Send(behaviour, "Start"); }
			foreach (MonoBehaviour behaviour in Behaviours()) if (behaviour) Send(behaviour, "Update");
			due.AddRange(pending.Where(p => p.routine == null && p.at <= Time.time));
			foreach (Pending p in due.Where(pending.Contains))
			{
				if (p.routine != null) { pending.Remove(p); Step(p.owner, p.routine); }
				else { p.at += p.rate; Send(p.owner, p.method); }
			}
			keys = new KeyCode[0];
		}

		public static void Pause(bool paused) => Behaviours().ForEach(b => Send(b, "OnApplicationPause", paused));

		// One GUI pass; clickedButton is the text of the button the player clicks in it, if any.
		public static void Gui(string clickedButton = null)
		{
			clicked = clickedButton;
			Behaviours().ForEach(b => Send(b, "OnGUI"));
			clicked = null;
		}

		// Starts the app anew: no objects, saved values, time or cached ads are left.
		public static void Reset()
		{
			objects.ToList().ForEach(Remove);
			PlayerPrefs.ints.Clear();
			Time.time = 0;
			hasQuit = false;
			Prime31.Chartboost.cached.Clear();
			Prime31.AdMob.interstitialReady = false;
		}

		// A destroyed object's coroutines and invokes stop with it.
		internal static void Remove(Object obj)
		{
			obj.destroyed = true;
			objects.Remove(obj);
			pending.RemoveAll(p => ReferenceEquals(p.owner, obj));
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
			pending.Add(new Pending { owner = owner, routine = routine, at = Time.time + wait });
		}

		// Messages reach private methods too; one without the message's parameter is called without it.
		internal static void Send(Object target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(target, method.GetParameters().Length == 0 ? null : args);
		}

		static List<MonoBehaviour> Behaviours() => objects.OfType<MonoBehaviour>().ToList();
	}
}
