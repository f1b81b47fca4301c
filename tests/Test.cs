/// <summary>
/// Drives _bstr_t copy and destroy over a mapped block whose count sits eight bytes in; the exit
/// code counts failures.
/// </summary>
internal static class Test {

    [System.Runtime.InteropServices.DllImport("libc")]
    static extern System.IntPtr mmap(long a, long n, int prot, int flags, int fd, long off);

    static unsafe int Main() {
        // A page below 2 GB, as the handle is 4 bytes.
        int b = (int)mmap(0x10000000, 4096, 3, 0x22, -1, 0);
        int* count = (int*)(b + 8);
        *count = 1;
        int f = 7, i = b, z = 0;
        _bstr_t.Copy((_bstr_t*)&f, (_bstr_t*)&i);
        // Copying from i shares the block: f takes its address and the count rises to 2.
        bool copy = f == b && *count == 2;
        _bstr_t.Copy((_bstr_t*)&i, (_bstr_t*)&z);
        copy &= i == 0 && *count == 2;
        _bstr_t.Destroy((_bstr_t*)&f);
        bool destroy = f == 0 && *count == 1;
        // Destroying the now-zero f again must not touch the count.
        _bstr_t.Destroy((_bstr_t*)&f);
        destroy &= *count == 1;
        int failed = (copy ? 0 : 1) + (destroy ? 0 : 1);
        System.Console.WriteLine((2 - failed) + " passed, " + failed + " failed");
        return failed;
    }
}
