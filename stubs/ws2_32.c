/* Stand-in for Winsock (ws2_32) where libc does not fit as it is: WSAStartup, WSASocketW, setsockopt
   with a Winsock receive timeout, and select and __WSAFDIsSet on a Windows fd_set (a count and an
   array of sockets). send, recv, connect, inet_addr and htons go to libc (CybeFen.dll.config). */
#include <poll.h>
#include <signal.h>
#include <stdint.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>

typedef struct {
    uint32_t fd_count;
    uint32_t fd_array[64];
} win_fd_set;

typedef struct {
    int32_t tv_sec;
    int32_t tv_usec;
} win_timeval;

int WSAStartup(unsigned short version, void *data)
{
    memset(data, 0, 400);
    memcpy(data, &version, 2);
    signal(SIGPIPE, SIG_IGN);  /* a Winsock send to a closed peer fails; it does not signal */
    return 0;
}

unsigned WSASocketW(int af, int type, int protocol, void *info, unsigned group, unsigned flags)
{
    return (unsigned)socket(af, type, protocol);  /* -1 is INVALID_SOCKET */
}

/* setsockopt (mapped here by CybeFen.dll.config): SOL_SOCKET 0xffff, SO_RCVTIMEO 0x1006 in milliseconds */
int winsock_setsockopt(unsigned s, int level, int name, const char *value, int length)
{
    uint32_t milliseconds;
    if (level != 0xffff || name != 0x1006 || length != 4)
        return -1;  /* SOCKET_ERROR */
    memcpy(&milliseconds, value, 4);
    struct timeval wait = { milliseconds / 1000, (milliseconds % 1000) * 1000 };
    return setsockopt((int)s, SOL_SOCKET, SO_RCVTIMEO, &wait, sizeof wait);
}

static int add_set(struct pollfd *polls, int n, win_fd_set *set, short events)
{
    for (uint32_t i = 0; set && i < set->fd_count; i++) {
        polls[n].fd = (int)set->fd_array[i];
        polls[n].events = events;
        polls[n++].revents = 0;
    }
    return n;
}

/* Keeps in the set only the sockets that are ready; returns how many it kept. */
static int keep_ready(struct pollfd *polls, int *n, win_fd_set *set, short events)
{
    uint32_t kept = 0;
    for (uint32_t i = 0; set && i < set->fd_count; i++, (*n)++) {
        if (polls[*n].revents & (events | POLLHUP | POLLERR))
            set->fd_array[kept++] = set->fd_array[i];
    }
    if (set)
        set->fd_count = kept;
    return (int)kept;
}

/* select (CybeFen.dll.config maps it here, leaving libc's select alone) */
int winsock_select(int nfds, win_fd_set *readfds, win_fd_set *writefds, win_fd_set *exceptfds, win_timeval *timeout)
{
    struct pollfd polls[192];
    int n = add_set(polls, 0, readfds, POLLIN);
    n = add_set(polls, n, writefds, POLLOUT);
    n = add_set(polls, n, exceptfds, POLLPRI);
    int wait = timeout ? timeout->tv_sec * 1000 + timeout->tv_usec / 1000 : -1;
    if (poll(polls, (nfds_t)n, wait) < 0)
        return -1;  /* SOCKET_ERROR */
    int at = 0;
    int ready = keep_ready(polls, &at, readfds, POLLIN);
    ready += keep_ready(polls, &at, writefds, POLLOUT);
    return ready + keep_ready(polls, &at, exceptfds, POLLPRI);
}

int __WSAFDIsSet(unsigned fd, win_fd_set *set)
{
    for (uint32_t i = 0; i < set->fd_count; i++) {
        if (set->fd_array[i] == fd)
            return 1;
    }
    return 0;
}
