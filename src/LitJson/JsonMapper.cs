/*
 * Declares delegate shapes for exporting values, importing values and creating wrappers, along
 * with a member metadata record and an enumeration of parse contexts.
 */
using System;
using System.Reflection;

namespace LitJson
{
	internal delegate void ExporterFunc (object obj,JsonWriter writer);
	public delegate void ExporterFunc<T> (T obj, JsonWriter writer);

	internal delegate object ImporterFunc (object input);
	public delegate TValue ImporterFunc<TJson, TValue> (TJson input);

	public delegate IJsonWrapper WrapperFactory ();

	struct PropertyMetadata {
		public MemberInfo Info;
		public bool       IsField;
		public Type       Type;
	}

	enum Condition {
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
