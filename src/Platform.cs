/// <summary>
/// Abstract base whose subclasses must implement seven operations, each taking one string argument
/// except GetChannel, which takes an object.
/// </summary>
public abstract class Platform
{
	public abstract void Init(string param);

	public abstract void Login(string param);

	public abstract void LoginOut(string param);

	public abstract void Exit(string param);

	public abstract void Pay(string param);

	public abstract void GetChannel(object param);

	public abstract void UpdatePlayerInfo(string param);
}
