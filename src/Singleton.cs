/// <summary>
/// The first Instance access creates a T with new T(); later accesses return that same one.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T instance;

    public static T Instance => instance ??= new T();
}
