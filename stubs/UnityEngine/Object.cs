// Stand-in for the engine's objects: game objects that hold components, and the components the scripts use.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Frees what the object holds at once.
		/// </summary>
		public static void DestroyImmediate(Object _obj)
		{
			_obj.Release();
		}

		internal virtual void Release() { }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// The first component of type T, or null.
		/// </summary>
		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>
		/// Calls the named method, private ones too, on every script of this object, as the engine
		/// delivers its messages.
		/// </summary>
		public void SendMessage(string _methodName)
		{
			foreach (Component component in components)
			{
				if (!(component is MonoBehaviour))
					continue;
				MethodInfo method = component.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }

	/// <summary>
	/// Lightmap index -1 means not lightmapped; the scale and offset start at identity.
	/// </summary>
	public class Renderer : Component
	{
		public int lightmapIndex = -1;
		public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
	}

	public class Terrain : Component
	{
		public int lightmapIndex = -1;
		public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
	}
}
