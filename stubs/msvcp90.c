/* Stand-in for the Visual C++ library's std::string (msvcp90): the constructor from a C string,
   the destructor and c_str(), as Module1 calls them. Module1 declares three ConstructBlock
   overloads under one name; only the one from a C string is called, and it is the one here. */
#include <stdlib.h>
#include <string.h>
#include "stubs.h"

std_string *ConstructBlock(std_string *self, const char *text)
{
    size_t size = strlen(text);
    memset(self, 0, sizeof *self);
    self->text = malloc(size + 1);
    memcpy(self->text, text, size + 1);
    self->size = (uint32_t)size;
    self->capacity = (uint32_t)size;
    return self;
}

void DestroyBlock(std_string *self)
{
    free(self->text);
    self->text = NULL;
    self->size = self->capacity = 0;
}

const char *GetBlockText(std_string *self)
{
    return self->text;
}
