/*
 * Enum of the kinds a decorator can mark: power, toughness, color, type.
 */
namespace GreClient.Rules
{
	public enum DecoratorType
	{
		Power,
		Toughness,
		Color,
		Type
	}
}
