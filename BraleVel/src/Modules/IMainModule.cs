namespace BraleVel.Modules
{
	/// <summary>
	/// Marks the main form that hosts the modules; modules are looked up in its namespace.
	/// </summary>
	public interface IMainModule
	{
	}
}
