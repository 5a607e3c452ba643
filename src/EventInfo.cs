using System;
using Object = UnityEngine.Object;

/// <summary>
/// A method called by name, through SendMessage, on the GameObject m_ScriptEvent.
/// </summary>
[Serializable]
public class EventInfo
{
	public Object m_ScriptEvent;

	public string m_CallMethod;

	public EventInfo(Object a_ScriptEvent, string a_CallMethod)
	{
		m_ScriptEvent = a_ScriptEvent;
		m_CallMethod = a_CallMethod;
	}
}
