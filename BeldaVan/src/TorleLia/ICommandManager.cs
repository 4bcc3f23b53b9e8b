namespace TorleLia
{
	/// <summary>
	/// Init must run before ExecuteRequest; the flag lets subclasses note that it has run.
	/// </summary>
	public abstract class ICommandManager
	{

		/// <summary>
		/// Call this function before calling everything else in the FrontController.
		/// </summary>
		public abstract void Init();

		/// <summary>
		/// Excute a Command Request
		/// </summary>
		/// <returns>The command object</returns>
		/// <param name="iType">Command type</param>
		/// <param name="iArgs">Information Data container</param>
		public abstract ResponseResult ExecuteRequest(CommandType.COMMANDREQUEST iType, InformationData iArgs);

		protected bool m_bAlreadyInit;
	}
}
