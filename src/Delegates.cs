namespace Migrant
{
    /// <summary>
    /// 无参数的方法。
    /// </summary>
    public delegate void Action();
    /// <summary>
    /// 两个参数的方法。
    /// </summary>
    public delegate void Action<T1, T2>(T1 argument1, T2 argument2);
    /// <summary>
    /// 三个参数的方法。
    /// </summary>
    public delegate void Action<T1, T2, T3>(T1 argument1, T2 argument2, T3 argument3);
    /// <summary>
    /// 四个参数的方法。
    /// </summary>
    public delegate void Action<T1, T2, T3, T4>(T1 argument1, T2 argument2, T3 argument3, T4 argument4);
    /// <summary>
    /// 五个参数的方法。
    /// </summary>
    public delegate void Action<T1, T2, T3, T4, T5>(T1 argument1, T2 argument2, T3 argument3, T4 argument4, T5 argument5);
    /// <summary>
    /// 无参数有返回值的方法。
    /// </summary>
    public delegate R Func<R>();
    /// <summary>
    /// 一个参数有返回值的方法。
    /// </summary>
    public delegate R Func<T, R>(T argument);
}
