namespace RaltaLia
{
	/// <summary>
	/// A rule that a setting's new value must pass before it is accepted.
	/// </summary>
	public interface IValidater
	{
		/// <summary>
		/// Tells whether <paramref name="value"/> passes the rule.
		/// </summary>
		bool Validate(object value);
	}
}
