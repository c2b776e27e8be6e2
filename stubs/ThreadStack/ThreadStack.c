/* STAND-IN for the thread stack floor of the .NET Framework, which Mono on Linux lacks. The programs start most of
 * their worker threads with a stack of 1 KB or 10 KB (new Thread(start, 10240)); the .NET Framework gives such a
 * thread at least its minimum stack, Mono gives it about 128 KB, in which its JIT, compiling a large method on that
 * thread, overflows ("Stack overflow in unmanaged") and the process stops or hangs. Preloaded into mono
 * (LD_PRELOAD), this raises a thread stack asked below 1 MB to 1 MB; larger ones are left as asked. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>

#define STACK_FLOOR (1024 * 1024)

int pthread_attr_setstacksize(pthread_attr_t *attr, size_t size)
{
    static int (*next)(pthread_attr_t *, size_t);
    if (!next)
        next = (int (*)(pthread_attr_t *, size_t))dlsym(RTLD_NEXT, "pthread_attr_setstacksize");
    return next(attr, size < STACK_FLOOR ? STACK_FLOOR : size);
}
