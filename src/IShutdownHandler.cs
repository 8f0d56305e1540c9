/// <summary>
/// Implemented by types that carry out their own teardown when Shutdown is called.
/// </summary>
internal interface IShutdownHandler
{
	void Shutdown();
}
