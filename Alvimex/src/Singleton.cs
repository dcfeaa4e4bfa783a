using System;

/// <summary>
/// One lazily built instance of T per process; T may keep its constructor private.
/// </summary>
public static class Singleton<T> where T : class
{
    private static readonly Lazy<T> instance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

    public static T Instance => instance.Value;
}
