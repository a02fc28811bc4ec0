/*
 * Stand-in for ReadZip.dll (UnZipFile) and SearchRaRFile.dll (SearchRaRFile), the native unpackers of .cxp
 * packages (not available on Linux). Packages are ZIP archives (the WinRAR\rar.exe stand-in writes them); entries
 * may be encrypted with the classic ZIP password (ZipCrypto) and are stored or deflated (Zip64 size fields read,
 * entries below 4 GB), unpacked with zlib.
 * Built by gcc from stubs/ReadZip/ReadZip.targets as libReadZip.so and libSearchRaRFile.so beside the assembly.
 *
 *   UnZipFile(archive, folder, password)       unpacks every entry below folder (sub folders created);
 *                                              0 when the archive cannot be read, the password is wrong or a
 *                                              file cannot be written.
 *   SearchRaRFile(archive, filetype, password) 1 when the archive holds a file whose name ends with filetype.
 * Paths may be written with '\' (as the managed code builds them).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <zlib.h>

typedef struct { unsigned char *data; long size; } Buf;

static unsigned rd16(const unsigned char *p) { return p[0] | (p[1] << 8); }
static unsigned long rd32(const unsigned char *p) { return (unsigned long)p[0] | ((unsigned long)p[1] << 8) | ((unsigned long)p[2] << 16) | ((unsigned long)p[3] << 24); }

static char *unix_path(const char *path)
{
    char *s = strdup(path ? path : "");
    for (char *c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

static int read_file(const char *path, Buf *b)
{
    char *p = unix_path(path);
    FILE *f = fopen(p, "rb");
    free(p);
    if (!f) return 0;
    fseek(f, 0, SEEK_END);
    b->size = ftell(f);
    fseek(f, 0, SEEK_SET);
    b->data = malloc(b->size > 0 ? b->size : 1);
    int ok = fread(b->data, 1, b->size, f) == (size_t)b->size;
    fclose(f);
    return ok;
}

/* the central directory: offset of its first entry and the entry count; 0 when not a ZIP archive */
static int find_central(const Buf *b, unsigned long *offset, unsigned *count)
{
    for (long i = b->size - 22; i >= 0 && i >= b->size - 22 - 65535; i--)
    {
        if (rd32(b->data + i) == 0x06054b50)
        {
            *count = rd16(b->data + i + 10);
            *offset = rd32(b->data + i + 16);
            return *offset < (unsigned long)b->size;
        }
    }
    return 0;
}

/* ZipCrypto (traditional PKWARE encryption) */
typedef struct { unsigned long k0, k1, k2; } Keys;

static void update_keys(Keys *k, unsigned char c)
{
    k->k0 = crc32(k->k0 ^ 0xffffffffUL, &c, 1) ^ 0xffffffffUL;
    k->k1 = ((k->k1 + (k->k0 & 0xff)) * 134775813UL + 1) & 0xffffffffUL;
    unsigned char h = (unsigned char)(k->k1 >> 24);
    k->k2 = crc32(k->k2 ^ 0xffffffffUL, &h, 1) ^ 0xffffffffUL;
}

static unsigned char decrypt_byte(Keys *k, unsigned char c)
{
    unsigned t = (unsigned)((k->k2 | 2) & 0xffff);
    unsigned char p = c ^ (unsigned char)((t * (t ^ 1)) >> 8);
    update_keys(k, p);
    return p;
}

static void make_dirs(char *path)
{
    for (char *c = path + 1; *c; c++)
    {
        if (*c == '/') { *c = 0; mkdir(path, 0755); *c = '/'; }
    }
}

/* unpacks one entry into out (malloc'd); 0 on a wrong password, bad data or a CRC mismatch */
static int unpack_entry(const Buf *b, const unsigned char *ce, const char *password, unsigned char **out, unsigned long *outSize)
{
    unsigned flags = rd16(ce + 8), method = rd16(ce + 10), mtime = rd16(ce + 12);
    unsigned long crc = rd32(ce + 16), csize = rd32(ce + 20), usize = rd32(ce + 24), lho = rd32(ce + 42);
    /* Zip64 extra field (0x0001): the sizes and offset written as 0xFFFFFFFF, in this order */
    const unsigned char *ex = ce + 46 + rd16(ce + 28), *end = ex + rd16(ce + 30);
    for (; ex + 4 <= end; ex += 4 + rd16(ex + 2))
    {
        if (rd16(ex) != 0x0001) continue;
        const unsigned char *v = ex + 4;
        if (usize == 0xffffffffUL) { usize = rd32(v); v += 8; }
        if (csize == 0xffffffffUL) { csize = rd32(v); v += 8; }
        if (lho == 0xffffffffUL) lho = rd32(v);
    }
    if (lho + 30 > (unsigned long)b->size || rd32(b->data + lho) != 0x04034b50) return 0;
    unsigned long start = lho + 30 + rd16(b->data + lho + 26) + rd16(b->data + lho + 28);
    if (start + csize > (unsigned long)b->size) return 0;
    unsigned char *data = malloc(csize + 1);
    memcpy(data, b->data + start, csize);
    unsigned char *comp = data;
    if (flags & 1)
    {
        if (csize < 12 || password == 0) { free(data); return 0; }
        Keys k = { 305419896UL, 591751049UL, 878082192UL };
        for (const char *p = password; *p; p++) update_keys(&k, (unsigned char)*p);
        for (unsigned long i = 0; i < csize; i++) data[i] = decrypt_byte(&k, data[i]);
        unsigned char check = (flags & 8) ? (unsigned char)(mtime >> 8) : (unsigned char)(crc >> 24);
        if (data[11] != check) { free(data); return 0; }
        comp = data + 12;
        csize -= 12;
    }
    *out = malloc(usize + 1);
    *outSize = usize;
    int ok = 0;
    if (method == 0 && csize == usize)
    {
        memcpy(*out, comp, usize);
        ok = 1;
    }
    else if (method == 8)
    {
        z_stream z;
        memset(&z, 0, sizeof(z));
        if (inflateInit2(&z, -MAX_WBITS) == Z_OK)
        {
            z.next_in = comp; z.avail_in = csize;
            z.next_out = *out; z.avail_out = usize;
            int r = inflate(&z, Z_FINISH);
            ok = (r == Z_STREAM_END) && z.total_out == usize;
            inflateEnd(&z);
        }
    }
    free(data);
    if (ok) ok = crc32(0L, *out, usize) == crc;
    if (!ok) { free(*out); *out = 0; }
    return ok;
}

int UnZipFile(const char *rarfile, const char *desdir, const char *password)
{
    Buf b = { 0, 0 };
    unsigned long off; unsigned count;
    if (!read_file(rarfile, &b) || !find_central(&b, &off, &count)) { free(b.data); return 0; }
    char *dir = unix_path(desdir);
    int ok = 1;
    for (unsigned n = 0; n < count && ok; n++)
    {
        if (off + 46 > (unsigned long)b.size || rd32(b.data + off) != 0x02014b50) { ok = 0; break; }
        const unsigned char *ce = b.data + off;
        unsigned nlen = rd16(ce + 28);
        char *name = calloc(nlen + 1, 1);
        memcpy(name, ce + 46, nlen);
        char *path = malloc(strlen(dir) + nlen + 2);
        sprintf(path, "%s/%s", dir, name);
        for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
        make_dirs(path);
        if (nlen > 0 && path[strlen(path) - 1] != '/')
        {
            unsigned char *data; unsigned long size;
            ok = unpack_entry(&b, ce, password, &data, &size);
            if (ok)
            {
                FILE *f = fopen(path, "wb");
                ok = f != 0 && fwrite(data, 1, size, f) == size;
                if (f) fclose(f);
                free(data);
            }
        }
        free(path);
        free(name);
        off += 46 + nlen + rd16(ce + 30) + rd16(ce + 32);
    }
    free(dir);
    free(b.data);
    return ok;
}

int SearchRaRFile(const char *rarfile, const char *Filetype, const char *password)
{
    (void)password;
    Buf b = { 0, 0 };
    unsigned long off; unsigned count;
    int found = 0;
    size_t tlen = Filetype ? strlen(Filetype) : 0;
    if (read_file(rarfile, &b) && find_central(&b, &off, &count))
    {
        for (unsigned n = 0; n < count && !found; n++)
        {
            if (off + 46 > (unsigned long)b.size || rd32(b.data + off) != 0x02014b50) break;
            const unsigned char *ce = b.data + off;
            unsigned nlen = rd16(ce + 28);
            found = nlen >= tlen && strncasecmp((const char *)ce + 46 + nlen - tlen, Filetype, tlen) == 0;
            off += 46 + nlen + rd16(ce + 30) + rd16(ce + 32);
        }
    }
    free(b.data);
    return found;
}
