/// <summary>
/// Atomic reference counting on blocks given as integer addresses; the release counter sits eight
/// bytes in, and zero frees the block.
/// </summary>
internal class Module {
    
    public static unsafe int InterlockedIncrement(int p) {
        return System.Threading.Interlocked.Increment(ref *((int*)(p)));
    }
    
    public static unsafe void Release(uint p) {
        // The last share frees the block.
        if ((System.Threading.Interlocked.Decrement(ref *((int*)((p + 8)))) == 0)) {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(((System.IntPtr)(p)));
        }
    }
}
