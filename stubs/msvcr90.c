/* Stand-in for the Visual C++ runtime (msvcr90): operator new and delete, pointer encoding, the
   runtime's exit work, its invalid-parameter handler and _itoa_s, as Module1 calls them.
   operator new hands out memory below 2 GB, as the 32-bit heap did: the module keeps pointers in
   32-bit fields. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>
#include "stubs.h"

#define ARENA_SIZE (256u << 20)

static pthread_mutex_t heap_lock = PTHREAD_MUTEX_INITIALIZER;
static char *arena;
static size_t arena_used;
static void *free_blocks[32];   /* freed blocks by size class: 16 << class bytes */

static char *reserve_arena(void)
{
    for (uintptr_t base = 0x10000000u; base + ARENA_SIZE <= 0x80000000u; base += ARENA_SIZE) {
        void *p = mmap((void *)base, ARENA_SIZE, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (p != MAP_FAILED)
            return p;
    }
    fputs("operator new: no room below 2 GB\n", stderr);
    abort();
}

/* Each block starts with 16 bytes that hold its size class. */
void *new(unsigned bytes)
{
    unsigned cls = 0;
    while ((16ul << cls) < (unsigned long)bytes + 16)
        cls++;
    pthread_mutex_lock(&heap_lock);
    if (!arena)
        arena = reserve_arena();
    char *block = free_blocks[cls];
    if (block) {
        free_blocks[cls] = *(void **)(block + 16);
    } else {
        if (arena_used + (16ul << cls) > ARENA_SIZE) {
            fputs("operator new: out of memory\n", stderr);
            abort();
        }
        block = arena + arena_used;
        arena_used += 16ul << cls;
    }
    pthread_mutex_unlock(&heap_lock);
    *(unsigned *)block = cls;
    return block + 16;
}

void delete(void *pointer)
{
    if (!pointer)
        return;
    char *block = (char *)pointer - 16;
    unsigned cls = *(unsigned *)block;
    pthread_mutex_lock(&heap_lock);
    *(void **)(block + 16) = free_blocks[cls];
    free_blocks[cls] = block;
    pthread_mutex_unlock(&heap_lock);
}

static uintptr_t pointer_cookie(void)
{
    static uintptr_t cookie;
    if (!cookie)
        cookie = ((uintptr_t)getpid() << 17) ^ (uintptr_t)&cookie ^ 0x5a5a5a5au;
    return cookie;
}

void *_encode_pointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ pointer_cookie());
}

void *_decode_pointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ pointer_cookie());
}

/* The runtime's exit work without ending the process. */
void _cexit(void)
{
    fflush(NULL);
}

/* The default handler ends the process. */
void _invalid_parameter_noinfo(void)
{
    fputs("Invalid parameter passed to a C runtime function.\n", stderr);
    _exit(255);
}

int _itoa_s(int value, char *buffer, unsigned count, int radix)
{
    if (!buffer || radix != 10)
        return 22;  /* EINVAL */
    if ((unsigned)snprintf(buffer, count, "%d", value) >= count) {
        if (count)
            buffer[0] = 0;
        return 34;  /* ERANGE */
    }
    return 0;
}
