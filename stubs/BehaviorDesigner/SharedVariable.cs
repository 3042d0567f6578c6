// Stands in for Behavior Designer's SharedVariable base types (the Shared* subclasses live in src/).
namespace BehaviorDesigner.Runtime
{
	public abstract class SharedVariable
	{
		public abstract void SetValue(object value);
	}

	public abstract class SharedVariable<T> : SharedVariable
	{
		public T Value { get; set; }
		public override void SetValue(object value) => Value = (T)value;
	}
}
