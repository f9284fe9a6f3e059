using System;
using System.Reflection;


namespace LitJson
{
	/// <summary>
	/// Wrapper class to extend System.Reflection.MemberInfo
	/// </summary>
	internal struct PropertyMetadata {
		public MemberInfo Info;
		public bool       IsField;
		public Type       Type;
	}
}
