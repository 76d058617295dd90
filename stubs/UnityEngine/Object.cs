// Stand-in for UnityEngine.Object: names, destroy (delayed in a frame), instantiate (deep clone) and load-survival.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		internal bool keepOnLoad;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0f); }

		public static void Destroy(Object o, float t)
		{
			if (!o) return;
			if (t > 0f || PlayerLoop.inFrame) PlayerLoop.destroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t));
			else o.DestroyNow();
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			if (go == null) throw new ArgumentException("Instantiate takes a GameObject here");
			return go.Clone(go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject;
			if (go == null) throw new ArgumentException("Instantiate takes a GameObject here");
			return go.Clone(position, rotation);
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		// Points the clone's fields that held originals at their clones, as Unity does inside a prefab.
		internal static void Remap(object target, Dictionary<Object, Object> map)
		{
			for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.DeclaringType.Namespace == "UnityEngine") continue;
					object v = f.GetValue(target);
					Object found;
					if (v is Object && map.TryGetValue((Object)v, out found)) f.SetValue(target, found);
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array copy = (Array)((Array)v).Clone();
						for (int i = 0; i < copy.Length; i++)
						{
							Object e = copy.GetValue(i) as Object;
							if (e != null && map.TryGetValue(e, out found)) copy.SetValue(found, i);
						}
						f.SetValue(target, copy);
					}
				}
			}
		}
	}
}
