/* Stand-in for the DASH SDK (dsdk) and for the managed computer it talks to, which is a device and
   is not rebuilt. One computer per host name, made on first connection and kept for the process:
   one computer system (power state 8, off, until powered on), one active boot configuration over
   the computer's boot devices, one text redirection service (running until stopped; its console
   echoes what is sent to it) and one USB redirection service. The computer listens for the USB
   redirection stream on the session's address (this machine), reads the whole image through it and
   writes what it received back after the image's end. Each change is printed to stderr.
   Only the calls that Module1 makes are here. ConstructSubject takes the user name and password as
   its first two arguments; a connection with an empty user name is refused. */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <unistd.h>
#include "stubs.h"

#define USB_CHUNK 512u
#define USB_CHUNKS_A_READ 3u

static const char *const device_names[] = { "Hard Disk", "CD/DVD", "Network" };
#define DEVICES (int)(sizeof device_names / sizeof device_names[0])

typedef struct computer {
    struct computer *next;
    char *host;
    unsigned short power;
    int text_running;
    char console[256];
    size_t console_used;
    int boot_count;
    int boot[DEVICES * 2];
    unsigned usb_state;      /* 2 started, 3 stopped */
    int usb_listener;
    int usb_stream;
    pthread_t usb_device;
    char usb_image[4096];
} computer;

typedef struct { char *user; char *password; } subject;                        /* CSubject */
typedef struct { computer *computer; } client;                                  /* IClient, from new() */
typedef struct { computer *computer; char *host; char *port; client *client; } cim_map;  /* CCIMMAP */
typedef struct { computer *computer; int32_t index; int32_t unused; } sdk_item;  /* services, iterators */
typedef struct { computer *computer; int32_t device; int32_t unused; } boot_device;  /* CBootDevice */
typedef struct { uint8_t unused[12]; uint32_t first, last, end; } device_vector;    /* std::vector<CBootDevice> */

static pthread_mutex_t computers_lock = PTHREAD_MUTEX_INITIALIZER;
static computer *computers;

static computer *computer_of(const char *host)
{
    pthread_mutex_lock(&computers_lock);
    computer *c = computers;
    while (c && strcmp(c->host, host) != 0)
        c = c->next;
    if (!c) {
        c = calloc(1, sizeof *c);
        c->host = strdup(host);
        c->power = 8;
        c->text_running = 1;
        c->boot_count = DEVICES;
        for (int i = 0; i < DEVICES; i++)
            c->boot[i] = i;
        c->usb_state = 3;
        c->usb_listener = c->usb_stream = -1;
        c->next = computers;
        computers = c;
        fprintf(stderr, "dsdk: %s computer found, power state 8\n", host);
    }
    pthread_mutex_unlock(&computers_lock);
    return c;
}

subject *ConstructSubject(subject *self, std_string *user, const char *password, std_string *bootversion,
                          std_string *mgmtmacaddr, unsigned flags)
{
    self->user = strdup(GetBlockText(user));
    self->password = strdup(password);
    return self;
}

void DestroySubject(subject *self)
{
    free(self->user);
    free(self->password);
}

cim_map *ConstructCimMap(cim_map *self, std_string *host, std_string *port)
{
    memset(self, 0, 192);
    self->host = strdup(GetBlockText(host));
    self->port = strdup(GetBlockText(port));
    return self;
}

void DestroyCimMap(cim_map *self)
{
    free(self->host);
    free(self->port);
    delete(self->client);
}

client *GetCimClient(cim_map *self, subject *who)
{
    if (who->user[0] == 0) {
        fprintf(stderr, "dsdk: %s refused a connection with no user name\n", self->host);
        return NULL;
    }
    self->computer = computer_of(self->host);
    self->client = new(sizeof(client));
    self->client->computer = self->computer;
    return self->client;
}

/* Each computer has one service of each kind: an iterator is at 0 or at the end (-1). */
#define SERVICE(Single, Plural)                                                           \
    sdk_item *Enumerate##Plural(sdk_item *result, client *cui, _Bool follow_on)           \
    {                                                                                     \
        result->computer = cui->computer;                                                 \
        result->index = 0;                                                                \
        return result;                                                                    \
    }                                                                                     \
    sdk_item *End##Plural(sdk_item *result)                                               \
    {                                                                                     \
        result->computer = NULL;                                                          \
        result->index = -1;                                                               \
        return result;                                                                    \
    }                                                                                     \
    _Bool Single##IteratorNotEqual(sdk_item *self, sdk_item *that)                        \
    {                                                                                     \
        return self->index != that->index;                                                \
    }                                                                                     \
    sdk_item *Dereference##Single(sdk_item *self, sdk_item *that)                         \
    {                                                                                     \
        *that = *self;                                                                    \
        return that;                                                                      \
    }                                                                                     \
    sdk_item *Next##Single(sdk_item *self)                                                \
    {                                                                                     \
        self->index = -1;                                                                 \
        return self;                                                                      \
    }                                                                                     \
    void Destroy##Single(sdk_item *self) {}                                               \
    void Destroy##Single##Iterator(sdk_item *self) {}

SERVICE(ComputerSystem, ComputerSystems)
SERVICE(BootConfig, BootConfigs)
SERVICE(TextRedirection, TextRedirections)
SERVICE(UsbRedirection, UsbRedirections)

unsigned short GetPowerState(sdk_item *self)
{
    return self->computer->power;
}

int RequestPowerStateChange(sdk_item *self, unsigned short state)
{
    fprintf(stderr, "dsdk: %s power state %u -> %u\n", self->computer->host, self->computer->power, state);
    self->computer->power = state;
    return 0;
}

_Bool IsBootConfigActive(sdk_item *self)
{
    return self->index == 0;
}

device_vector *GetBootOrder(sdk_item *self, device_vector *that)
{
    computer *c = self->computer;
    boot_device *first = new((unsigned)(c->boot_count * sizeof(boot_device)));
    for (int i = 0; i < c->boot_count; i++) {
        first[i].computer = c;
        first[i].device = c->boot[i];
    }
    memset(that, 0, sizeof *that);
    that->first = (uint32_t)(uintptr_t)first;
    that->last = that->end = (uint32_t)(uintptr_t)(first + c->boot_count);
    return that;
}

int SetBootOrder(sdk_item *self, device_vector *order)
{
    computer *c = self->computer;
    boot_device *first = (boot_device *)(uintptr_t)order->first;
    int count = (int)((boot_device *)(uintptr_t)order->last - first);
    if (count > DEVICES * 2)
        return -1;
    c->boot_count = count;
    fprintf(stderr, "dsdk: %s boot order", c->host);
    for (int i = 0; i < count; i++) {
        c->boot[i] = first[i].device;
        fprintf(stderr, "%s %s", i ? "," : "", device_names[c->boot[i]]);
    }
    fputc('\n', stderr);
    return 0;
}

std_string *GetBootDeviceName(boot_device *self, std_string *that)
{
    return ConstructBlock(that, device_names[self->device]);
}

boot_device *CopyBootDevice(boot_device *self, boot_device *that)
{
    *self = *that;
    return self;
}

boot_device *AssignBootDevice(boot_device *self, boot_device *that)
{
    *self = *that;
    return self;
}

void DestroyBootDevice(boot_device *self) {}

void StopTextRedirection(sdk_item *self)
{
    if (self->computer->text_running)
        fprintf(stderr, "dsdk: %s text redirection running -> stopped\n", self->computer->host);
    self->computer->text_running = 0;
}

/* The console takes text while the redirection runs. */
void SendTextRedirection(sdk_item *self, std_string *text)
{
    computer *c = self->computer;
    size_t size = strlen(GetBlockText(text));
    if (c->text_running && c->console_used + size < sizeof c->console) {
        memcpy(c->console + c->console_used, GetBlockText(text), size);
        c->console_used += size;
    }
}

/* What the console echoed since the last call. */
std_string *ReceiveTextRedirection(sdk_item *self, std_string *that)
{
    computer *c = self->computer;
    c->console[c->console_used] = 0;
    c->console_used = 0;
    return ConstructBlock(that, c->console);
}

unsigned GetUsbRedirectionState(sdk_item *self)
{
    return self->computer->usb_state;
}

static int move_all(int stream, uint8_t *bytes, size_t size, _Bool sending)
{
    for (size_t done = 0; done < size;) {
        ssize_t n = sending ? send(stream, bytes + done, size - done, MSG_NOSIGNAL)
                            : recv(stream, bytes + done, size - done, 0);
        if (n <= 0)
            return -1;
        done += (size_t)n;
    }
    return 0;
}

static int request(computer *c, uint8_t op, uint32_t offset, uint32_t count, uint8_t *bytes)
{
    usb_header header = { op, 1, 0, offset, USB_CHUNK, count };
    if (move_all(c->usb_stream, (uint8_t *)&header, sizeof header, 1) != 0)
        return -1;
    return move_all(c->usb_stream, bytes, (size_t)count * USB_CHUNK, op == 3);
}

/* The computer's side of the redirection: reads the whole image, then writes it back after its end. */
static void *usb_device(void *argument)
{
    computer *c = argument;
    struct stat about;
    c->usb_stream = accept(c->usb_listener, NULL, NULL);
    if (c->usb_stream < 0 || stat(c->usb_image, &about) != 0)
        return NULL;
    uint32_t chunks = (uint32_t)((about.st_size + USB_CHUNK - 1) / USB_CHUNK);
    uint8_t *image = malloc((size_t)chunks * USB_CHUNK + 1);
    uint32_t done = 0;
    while (done < chunks) {
        uint32_t count = chunks - done < USB_CHUNKS_A_READ ? chunks - done : USB_CHUNKS_A_READ;
        if (request(c, 2, done * USB_CHUNK, count, image + (size_t)done * USB_CHUNK) != 0)
            break;
        done += count;
    }
    fprintf(stderr, "dsdk: %s usb redirection received %u bytes\n", c->host, done * USB_CHUNK);
    if (done == chunks && chunks && request(c, 3, chunks * USB_CHUNK, chunks, image) == 0)
        fprintf(stderr, "dsdk: %s usb redirection wrote them back at %u\n", c->host, chunks * USB_CHUNK);
    free(image);
    return NULL;
}

/* Serves image to the computer over a stream on address; returns the stream's port, -1 if refused. */
int StartUsbRedirection(sdk_item *self, std_string *image, std_string *address)
{
    computer *c = self->computer;
    struct sockaddr_in where = { .sin_family = AF_INET };
    socklen_t size = sizeof where;
    if (c->usb_state == 2 || inet_pton(AF_INET, GetBlockText(address), &where.sin_addr) != 1)
        return -1;
    c->usb_listener = socket(AF_INET, SOCK_STREAM, 0);
    if (bind(c->usb_listener, (struct sockaddr *)&where, sizeof where) != 0 || listen(c->usb_listener, 1) != 0
        || getsockname(c->usb_listener, (struct sockaddr *)&where, &size) != 0) {
        close(c->usb_listener);
        c->usb_listener = -1;
        return -1;
    }
    snprintf(c->usb_image, sizeof c->usb_image, "%s", GetBlockText(image));
    c->usb_state = 2;
    pthread_create(&c->usb_device, NULL, usb_device, c);
    fprintf(stderr, "dsdk: %s usb redirection started on port %u\n", c->host, ntohs(where.sin_port));
    return ntohs(where.sin_port);
}

void StopUsbRedirection(sdk_item *self)
{
    computer *c = self->computer;
    if (c->usb_state != 2)
        return;
    c->usb_state = 3;
    shutdown(c->usb_listener, SHUT_RDWR);
    if (c->usb_stream >= 0)
        shutdown(c->usb_stream, SHUT_RDWR);
    pthread_join(c->usb_device, NULL);
    close(c->usb_listener);
    if (c->usb_stream >= 0)
        close(c->usb_stream);
    c->usb_listener = c->usb_stream = -1;
    fprintf(stderr, "dsdk: %s usb redirection stopped\n", c->host);
}
