/// <summary>
/// Holds one 4-byte handle: Copy shares it and calls InterlockedIncrement at handle plus 8, while
/// Destroy calls Release on a nonzero handle and clears it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(((ushort)(64)))]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct _bstr_t {
    
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe void Copy(_bstr_t* f, _bstr_t* i) {
        int num = *((int*)i);
        *((int*)f) = num;
        // A zero handle is copied without an increment.
        if ((num != 0)) {
            Module.InterlockedIncrement((num + 8));
        }
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public static unsafe void Destroy(_bstr_t* f) {
        uint num = ((uint)(*((int*)f)));
        if ((num != 0)) {
            // Clearing the field afterward makes a repeated Destroy do nothing.
            Module.Release(num);
            *((int*)f) = 0;
        }
    }
}
