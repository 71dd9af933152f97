// Stand-in for the Unity engine, which can't run here: a GameObject that holds components, and
// the MonoBehaviour they derive from. Only what the project calls; not Unity itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class GameObject
	{
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}
}
