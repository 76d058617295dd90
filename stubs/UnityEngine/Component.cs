// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the Unity 4 shortcuts, enabled, coroutines, print.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;
		internal bool awoken, started;

		internal void Attach(GameObject go) { owner = go; awoken = false; started = false; }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Animation animation { get { return owner.animation; } }
		public Camera camera { get { return owner.camera; } }
		public AudioSource audio { get { return owner.audio; } }
		public Collider collider { get { return owner.collider; } }
		public Light light { get { return owner.light; } }

		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			// Destroying a Transform takes its whole object down here; Unity refuses and logs an
			// error instead.
			if (this is Transform) { owner.DestroyNow(); return; }
			if (owner.activeInHierarchy && this is Behaviour && ((Behaviour)this).enabled) PlayerLoop.Call(this, "OnDisable", null);
			PlayerLoop.Call(this, "OnDestroy", null);
			owner.components.Remove(this);
			destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (gameObject != null && gameObject.activeInHierarchy && this is MonoBehaviour)
				{
					if (value) PlayerLoop.Wake(this);
					else PlayerLoop.Call(this, "OnDisable", null);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)PlayerLoop.Call(this, methodName, null), methodName);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine(routine, methodName);
			coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines) if (c.name == methodName) c.done = true;
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
