// Stand-in for the Unity engine's GameObject: its components, its messages and its active state,
// as the engine keeps them. No scene, no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		readonly List<Component> m_Components = new List<Component>();
		bool m_ActiveSelf = true;

		public GameObject(string a_Name)
		{
			name = a_Name;
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		/// <summary>
		/// Active when it and every parent are.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool a_Value)
		{
			m_ActiveSelf = a_Value;
		}

		/// <summary>
		/// Leaves the new component as Unity's serializer does: its serialized lists and
		/// [Serializable] objects are made, never null.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T l_Component = new T();
			l_Component.name = name;
			l_Component.gameObject = this;
			for (Type l_Type = typeof(T); l_Type != typeof(Component); l_Type = l_Type.BaseType)
			{
				foreach (FieldInfo l_Field in l_Type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type l_FieldType = l_Field.FieldType;
					bool l_Serialized = l_Field.IsPublic || l_Field.IsDefined(typeof(SerializeField));
					bool l_Made = l_FieldType.IsGenericType && l_FieldType.GetGenericTypeDefinition() == typeof(List<>)
						|| l_FieldType.IsClass && l_FieldType.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(l_FieldType) && l_FieldType != typeof(string);
					if (l_Serialized && l_Made && l_Field.GetValue(l_Component) == null)
					{
						l_Field.SetValue(l_Component, Activator.CreateInstance(l_FieldType));
					}
				}
			}
			m_Components.Add(l_Component);
			return l_Component;
		}

		public T GetComponent<T>()
		{
			foreach (Component l_Component in m_Components)
			{
				if (l_Component is T l_Found)
				{
					return l_Found;
				}
			}
			return default(T);
		}

		public void SendMessage(string a_MethodName)
		{
			Send(a_MethodName, new object[0]);
		}

		public void SendMessage(string a_MethodName, object a_Value)
		{
			Send(a_MethodName, new object[] { a_Value });
		}

		/// <summary>
		/// Calls the named method, private ones too, on each component that has one taking these
		/// arguments.
		/// </summary>
		void Send(string a_MethodName, object[] a_Args)
		{
			foreach (Component l_Component in m_Components.ToArray())
			{
				foreach (MethodInfo l_Method in l_Component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					ParameterInfo[] l_Params = l_Method.GetParameters();
					if (l_Method.Name == a_MethodName && l_Params.Length == a_Args.Length
						&& (a_Args.Length == 0 || a_Args[0] == null || l_Params[0].ParameterType.IsInstanceOfType(a_Args[0])))
					{
						l_Method.Invoke(l_Component, a_Args);
						break;
					}
				}
			}
		}
	}
}
