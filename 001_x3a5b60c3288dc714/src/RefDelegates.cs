/// <summary>
/// Two internal generic delegates in the global namespace: each returns TResult and takes its last
/// argument by ref, so the target can also change the caller's variable.
/// </summary>
internal delegate TResult ProcessWithRef<T1, T2, T3, T4, T5, T6, T7, TRef, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, ref TRef value);

internal delegate TResult ConvertWithRef<T1, T2, T3, T4, TRef, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, ref TRef value);
