/**
 * 事件委托 模型和界面的事件类型
 */
public delegate void EventType();
/// <summary>
/// Handler shape for events that pass one value, such as the adventure state.
/// </summary>
public delegate void EventType<T>(T arg);
public delegate void EventType<T1, T2>(T1 arg1, T2 arg2);
