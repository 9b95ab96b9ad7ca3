/* Stand-in for Win32 kernel32: the console's mutex (recursive, as a Win32 mutex is) and Sleep. */
#include <pthread.h>
#include <stdlib.h>
#include <unistd.h>

void *CreateMutexW(void *attributes, int initialOwner, const void *name)
{
    pthread_mutexattr_t kind;
    pthread_mutex_t *mutex = malloc(sizeof *mutex);
    pthread_mutexattr_init(&kind);
    pthread_mutexattr_settype(&kind, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(mutex, &kind);
    pthread_mutexattr_destroy(&kind);
    if (initialOwner)
        pthread_mutex_lock(mutex);
    return mutex;
}

/* Module1 waits without a time limit. */
unsigned WaitForSingleObject(void *handle, unsigned milliseconds)
{
    pthread_mutex_lock(handle);
    return 0;  /* WAIT_OBJECT_0 */
}

int ReleaseMutex(void *handle)
{
    return pthread_mutex_unlock(handle) == 0;
}

void Sleep(unsigned milliseconds)
{
    usleep(milliseconds * 1000u);
}
