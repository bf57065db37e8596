/*
 * Stand-in for User32's MsgWaitForMultipleObjects, which has no entry point under Mono.
 * DropDownEditorService's modal loop calls it to wait briefly for input; this waits the given
 * milliseconds and reports a time-out (WAIT_TIMEOUT). stubs/ixleVik.dll.config maps the call here;
 * ixleVik.csproj builds it as libUser32Stub.so.
 */
#include <unistd.h>

int MsgWaitForMultipleObjects(int nCount, void *pHandles, short bWaitAll, int dwMilliseconds, int dwWakeMask)
{
    usleep((useconds_t)dwMilliseconds * 1000);
    return 258;
}
