/// <summary>
/// Receives one untyped value through OnEvent; the implementer decides what that value means.
/// </summary>
public interface IEventSink
{
	void OnEvent(object value);
}
