// Replacement of the FrimaEngine library's marker for the managers the engine creates, written
// from the scripts' use.
using System;

namespace FrimaEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class FrimaManagerAttribute : Attribute
	{
	}
}
