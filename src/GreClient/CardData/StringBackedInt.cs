using System;

namespace GreClient.CardData
{
	/// <summary>
	/// A power or toughness: its number and the text it is shown as, such as "*" or "1+*". Two
	/// values are equal when both the number and the text are.
	/// </summary>
	public readonly struct StringBackedInt : IEquatable<StringBackedInt>
	{
		public readonly int Value;

		private readonly string _text;

		public StringBackedInt(int value, string text = null)
		{
			Value = value;
			_text = text;
		}

		/// <summary>
		/// Without a text of its own, the number's text.
		/// </summary>
		public string Text => _text ?? Value.ToString();

		public bool Equals(StringBackedInt other)
		{
			return Value == other.Value && Text == other.Text;
		}

		public override bool Equals(object obj)
		{
			return obj is StringBackedInt other && Equals(other);
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(Value, Text);
		}
	}
}
