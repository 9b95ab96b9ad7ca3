/* Shared by the stand-ins in stubs/: the layouts that more than one of them reads. */
#ifndef CYBEFEN_STUBS_H
#define CYBEFEN_STUBS_H

#include <stdint.h>

/* std::string as Module1 holds it: 28 bytes. */
typedef struct __attribute__((packed, aligned(4))) {
    uint32_t proxy;
    char *text;
    uint8_t unused[8];
    uint32_t size;
    uint32_t capacity;
} std_string;

/* A USB redirection request from the computer: 16 bytes. op 2 asks to read `count` chunks of
   `chunk` bytes at byte `offset` of the image, op 3 sends `count` chunks to write there. */
typedef struct {
    uint8_t op;
    uint8_t mode;
    uint16_t reserved;
    uint32_t offset;
    uint32_t chunk;
    uint32_t count;
} usb_header;

void *new(unsigned bytes);
void delete(void *pointer);
std_string *ConstructBlock(std_string *self, const char *text);
const char *GetBlockText(std_string *self);

#endif
