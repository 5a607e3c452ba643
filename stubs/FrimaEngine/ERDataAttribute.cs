// Replacement of the FrimaEngine library's resource path attribute, written from its callers: an
// enum member's resource folder, name and type.
using System;

namespace FrimaEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ERDataAttribute : Attribute
	{
		public string Folder { get; }
		public string Name { get; }
		public Type Type { get; }

		public ERDataAttribute(string a_Folder, string a_Name, Type a_Type)
		{
			Folder = a_Folder;
			Name = a_Name;
			Type = a_Type;
		}
	}
}
