namespace TorleLia
{
	/// <summary>
	/// Base of every command: Execute takes the request data and returns a ResponseResult.
	/// </summary>
	public abstract class ICommand
	{
		#region ICommand Methods
		/// <summary>
		/// Execute the following task.
		/// </summary>
		public abstract ResponseResult Execute(InformationData iArgs);
		#endregion
	}
}
