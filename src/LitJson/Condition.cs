/*
 * Internal enum naming JSON contexts: inside an array or object, at a property, or a value.
 */
namespace LitJson
{
	internal enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
