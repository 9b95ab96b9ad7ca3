#!/usr/bin/env python3
"""Rewrites, in a compiled assembly, every signature blob that holds a pointer to a function pointer
(`delegate*<void>*`: PTR FNPTR(default, no parameters, void)) into a pointer to native int (`IntPtr*`).

Mono 6.8 (Debian's) aborts ("should not be reached at metadata.c:3035") when it compiles any code
that loads or stores a field of that type; CybeFen.cs keeps its exit lists in four such fields.
The bits are the same: the module only loads, stores and decodes those pointers.
Usage: fnptr-fields.py ASSEMBLY (rewritten in place; prints how many blobs it changed)."""
import struct, sys

PTR_FNPTR_VOID = bytes([0x0F, 0x1B, 0x00, 0x00, 0x01])
PTR_NATIVE_INT = bytes([0x0F, 0x18])

def blob_heap(image):
    pe = struct.unpack_from('<I', image, 0x3C)[0]
    sections = struct.unpack_from('<H', image, pe + 6)[0]
    optional = pe + 24
    magic = struct.unpack_from('<H', image, optional)[0]
    directories = optional + (96 if magic == 0x10B else 112)
    table = optional + struct.unpack_from('<H', image, pe + 20)[0]
    def offset(rva):
        for i in range(sections):
            size, address, _, raw = struct.unpack_from('<IIII', image, table + 40 * i + 8)
            if address <= rva < address + max(size, 1):
                return rva - address + raw
        raise ValueError('rva %x outside the sections' % rva)
    cli = offset(struct.unpack_from('<I', image, directories + 14 * 8)[0])
    root = offset(struct.unpack_from('<I', image, cli + 8)[0])
    version_length = struct.unpack_from('<I', image, root + 12)[0]
    at = root + 16 + version_length + 2
    for _ in range(struct.unpack_from('<H', image, at)[0]):
        start, size = struct.unpack_from('<II', image, at + 2)
        name_end = image.index(b'\0', at + 10)
        name = image[at + 10:name_end].decode()
        at = at + 10 + ((name_end - (at + 10)) // 4 + 1) * 4
        if name == '#Blob':
            return root + start, size
    raise ValueError('no #Blob heap')

def rewrite(image):
    start, size = blob_heap(image)
    changed, at = 0, start + 1
    while at < start + size:
        head = image[at]
        if head & 0x80 == 0:
            length, data = head, at + 1
        elif head & 0xC0 == 0x80:
            length, data = ((head & 0x3F) << 8) | image[at + 1], at + 2
        else:
            length, data = struct.unpack_from('>I', image, at)[0] & 0x1FFFFFFF, at + 4
        blob = bytes(image[data:data + length])
        if length < 0x80 and PTR_FNPTR_VOID in blob:
            new = blob.replace(PTR_FNPTR_VOID, PTR_NATIVE_INT)
            image[at] = len(new)
            image[data:data + len(new)] = new
            changed += 1
        at = data + length
    return changed

if __name__ == '__main__':
    with open(sys.argv[1], 'rb') as f:
        image = bytearray(f.read())
    changed = rewrite(image)
    with open(sys.argv[1], 'wb') as f:
        f.write(image)
    print('fnptr-fields: %d signature(s) rewritten in %s' % (changed, sys.argv[1]))
