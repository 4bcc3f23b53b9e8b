/*
 * Abstract base for local commands; adds nothing beyond ICommand.Execute.
 */
namespace TorleLia
{
	public abstract class ILocalRequestCommand : ICommand
	{
		public ILocalRequestCommand()
		{
		}
	}
}
