/* STAND-IN for the high-resolution counter of kernel32.dll, the Windows base API, which Mono on Linux lacks: only
 * QueryPerformanceCounter and QueryPerformanceFrequency, which 009's CCounter (DllImport "KERNEL32") calls to time the
 * grids' queries (054). The counter is the monotonic clock in nanoseconds, so its frequency is 10^9 per second. */
#include <stdint.h>
#include <time.h>

typedef int BOOL;

/* The current count of the monotonic clock, in nanoseconds. */
BOOL QueryPerformanceCounter(int64_t *count)
{
    struct timespec now;
    if (clock_gettime(CLOCK_MONOTONIC, &now) != 0)
        return 0;
    *count = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}

/* Counts per second of QueryPerformanceCounter. */
BOOL QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000;
    return 1;
}
