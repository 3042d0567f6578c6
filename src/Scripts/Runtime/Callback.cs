/// <summary>
/// Callback delegates take zero to three arguments and return nothing; Function delegates return T.
/// </summary>
public delegate void Callback();
public delegate void Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);
public delegate void Callback<T, U, W>(T arg1, U arg2, W arg3);
public delegate T Function<T>();
public delegate T Function<T, U>(U arg1);
