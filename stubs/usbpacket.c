/* Stand-in for the DASH SDK's USB redirection packet helpers (ProcessUsbHeader, ProcessUsbPayload,
   PrepareUsbPacket): they read the computer's requests (stubs.h: usb_header) and do them on the
   disk image. Module1's ReadData and WriteData move the bytes; these fill and empty its buffer. */
#include <stddef.h>
#include <stdio.h>
#include <string.h>
#include "stubs.h"

/* _USBInfo at the offsets that ReadData and WriteData use; pointers are 32-bit, from new(). */
typedef struct {
    uint32_t unused0;
    uint8_t op;
    uint8_t failed;          /* +5: the request could not be done */
    uint16_t unused6;
    uint32_t offset;         /* +8: image offset of the current request */
    uint32_t left;           /* +12: bytes of a write still to come */
    uint8_t unused16[12];
    uint32_t cursor;         /* +28: where the next packet is sent from */
    uint32_t buffer_size;    /* +32 */
    uint32_t buffer;         /* +36 */
    uint8_t unused40[80];
    int32_t length;          /* +120: bytes of the next packet */
    int32_t mode;            /* +124: 2 = one chunk a packet */
    int32_t state;           /* +128: 1 header, 2 sending, 3 receiving a payload */
    int32_t unused132;
    int32_t chunk;           /* +136 */
    int32_t unused140[3];
    int32_t sent;            /* +152: chunks sent */
    int32_t remaining;       /* +156: chunks still to send */
    int32_t received;        /* +160 */
    int32_t expected;        /* +164 */
    char image[260];         /* +168 */
} usb_info;

_Static_assert(offsetof(usb_info, state) == 128 && offsetof(usb_info, expected) == 164, "layout");
_Static_assert(sizeof(usb_info) == 428, "size");

#define BUFFER(info) ((uint8_t *)(uintptr_t)(info)->buffer)

static void await_header(usb_info *info)
{
    info->state = 1;
    info->expected = sizeof(usb_header);
    info->received = 0;
}

static uint32_t smaller(uint32_t a, uint32_t b)
{
    return a < b ? a : b;
}

_Bool ProcessUsbHeader(usb_info *info)
{
    usb_header header;
    memcpy(&header, BUFFER(info), sizeof header);
    uint64_t bytes = (uint64_t)header.chunk * header.count;
    info->failed = header.chunk == 0 || header.count == 0 || (header.op != 2 && header.op != 3)
        || (header.op == 2 && bytes > info->buffer_size);
    if (info->failed) {
        await_header(info);
        return 0;
    }
    info->op = header.op;
    info->offset = header.offset;
    info->chunk = (int32_t)header.chunk;
    info->received = 0;
    if (header.op == 2) {
        info->mode = header.mode;
        info->state = 2;
        info->sent = 0;
        info->remaining = (int32_t)header.count;
        info->cursor = info->buffer;
    } else {
        info->state = 3;
        info->left = (uint32_t)bytes;
        info->expected = (int32_t)smaller(info->left, info->buffer_size);
    }
    return 1;
}

/* Writes the buffer into the image; true when the whole write has arrived. */
_Bool ProcessUsbPayload(usb_info *info)
{
    FILE *image = fopen(info->image, "r+b");
    info->failed = !image || fseek(image, (long)info->offset, SEEK_SET) != 0
        || fwrite(BUFFER(info), 1, (size_t)info->expected, image) != (size_t)info->expected;
    if (image)
        fclose(image);
    if (info->failed)
        return 0;
    info->offset += (uint32_t)info->expected;
    info->left -= (uint32_t)info->expected;
    if (info->left == 0)
        return 1;
    info->received = 0;
    info->expected = (int32_t)smaller(info->left, info->buffer_size);
    return 0;
}

/* Reads the next packet's chunks from the image to the cursor; returns its size. */
int PrepareUsbPacket(usb_info *info)
{
    int chunks = info->mode == 2 || info->remaining < 2 ? 1 : 2;
    size_t bytes = (size_t)chunks * (size_t)info->chunk;
    uint8_t *at = (uint8_t *)(uintptr_t)info->cursor;
    size_t got = 0;
    FILE *image = fopen(info->image, "rb");
    if (image && fseek(image, (long)(info->offset + (uint32_t)(info->sent * info->chunk)), SEEK_SET) == 0)
        got = fread(at, 1, bytes, image);
    if (image)
        fclose(image);
    memset(at + got, 0, bytes - got);
    if (info->mode == 2)
        info->length = (int32_t)bytes;
    return (int)bytes;
}
