/*
 * Sequential-layout struct holding a member's reflection info, whether it is a field, and its
 * type.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace LitJson
{
	[StructLayout (LayoutKind.Sequential)]
	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public bool       IsField;
		public Type       Type;
	}
}
