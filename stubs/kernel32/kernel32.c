/*
 * Stand-in for the Windows kernel32 profile (INI) functions on Linux/Mono:
 * GetPrivateProfileString and WritePrivateProfileString, called through
 * [DllImport("kernel32")] (DataModel.FileHelper, MilaviaTest.FileHelper, JallaNex.IniHelper, ...).
 * Strings arrive as the runtime marshals CharSet.Ansi (UTF-8 under Mono); bytes are kept as they are.
 * Behaviour follows the Windows API: case-insensitive names, NULL section lists the sections,
 * NULL key lists the keys, NULL key on write deletes the section, NULL value deletes the key,
 * a missing file is created on write.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>

typedef struct { char **lines; int count; int crlf; } IniFile;

static char *trim(char *s)
{
    char *e;
    while (*s && isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* The Windows callers pass backslash paths ("...\\data\\config.ini"); they name the same file here,
 * as MONO_IOMAP maps them for the managed file calls. */
static FILE *open_ini(const char *path, const char *mode)
{
    char p[4096], *c;
    strncpy(p, path, sizeof(p) - 1); p[sizeof(p) - 1] = 0;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return fopen(p, mode);
}

static int ini_load(const char *path, IniFile *f)
{
    FILE *fp = open_ini(path, "rb");
    long len;
    char *buf, *p, *start;
    f->lines = NULL; f->count = 0; f->crlf = 0;
    if (!fp) return 0;
    fseek(fp, 0, SEEK_END); len = ftell(fp); fseek(fp, 0, SEEK_SET);
    buf = malloc(len + 1);
    len = (long)fread(buf, 1, len, fp);
    buf[len] = 0;
    fclose(fp);
    start = buf;
    if (len >= 3 && (unsigned char)buf[0] == 0xEF && (unsigned char)buf[1] == 0xBB && (unsigned char)buf[2] == 0xBF) start += 3;
    if (strstr(start, "\r\n")) f->crlf = 1;
    for (p = start; ; p++) {
        if (*p == '\n' || *p == 0) {
            char end = *p;
            size_t n = p - start;
            if (n > 0 && start[n - 1] == '\r') n--;
            if (end == 0 && n == 0) break;
            f->lines = realloc(f->lines, sizeof(char *) * (f->count + 1));
            f->lines[f->count] = malloc(n + 1);
            memcpy(f->lines[f->count], start, n);
            f->lines[f->count][n] = 0;
            f->count++;
            if (end == 0) break;
            start = p + 1;
        }
    }
    free(buf);
    return 1;
}

static void ini_free(IniFile *f)
{
    int i;
    for (i = 0; i < f->count; i++) free(f->lines[i]);
    free(f->lines);
}

/* Section name of a "[name]" line copied into out, or 0 when the line is no section header. */
static int section_of(const char *line, char *out, size_t outsize)
{
    char tmp[1024], *t, *e;
    strncpy(tmp, line, sizeof(tmp) - 1); tmp[sizeof(tmp) - 1] = 0;
    t = trim(tmp);
    if (*t != '[') return 0;
    e = strchr(t, ']');
    if (!e) return 0;
    *e = 0;
    t = trim(t + 1);
    strncpy(out, t, outsize - 1); out[outsize - 1] = 0;
    return 1;
}

/* Key of a "key=value" line; value points into the copy. */
static int key_of(const char *line, char *key, size_t keysize, char *val, size_t valsize)
{
    char tmp[4096], *t, *eq, *v;
    size_t n;
    strncpy(tmp, line, sizeof(tmp) - 1); tmp[sizeof(tmp) - 1] = 0;
    t = trim(tmp);
    if (*t == ';' || *t == '#' || *t == '[' || *t == 0) return 0;
    eq = strchr(t, '=');
    if (!eq) return 0;
    *eq = 0;
    v = trim(eq + 1);
    n = strlen(v);
    if (n >= 2 && ((v[0] == '"' && v[n - 1] == '"') || (v[0] == '\'' && v[n - 1] == '\''))) { v[n - 1] = 0; v++; }
    strncpy(key, trim(t), keysize - 1); key[keysize - 1] = 0;
    if (val) { strncpy(val, v, valsize - 1); val[valsize - 1] = 0; }
    return 1;
}

/* Appends one name to a double-null-terminated list in buf (Windows list form). */
static void list_add(char *buf, int size, int *pos, const char *name)
{
    int n = (int)strlen(name);
    if (size < 2) return;
    if (*pos + n + 2 > size) n = size - *pos - 2;
    if (n < 0) return;
    memcpy(buf + *pos, name, n);
    *pos += n;
    buf[(*pos)++] = 0;
    buf[*pos] = 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    IniFile f;
    char cur[1024] = "", k[1024], v[4096];
    int i, insec = 0, pos = 0, found = 0;
    const char *result;
    if (!retVal || size <= 0) return 0;
    retVal[0] = 0;
    if (size > 1) retVal[1] = 0;
    ini_load(filePath, &f);
    if (!section || !key) {
        for (i = 0; i < f.count; i++) {
            if (section_of(f.lines[i], cur, sizeof(cur))) {
                insec = section && strcasecmp(cur, section) == 0;
                if (!section) list_add(retVal, size, &pos, cur);
            } else if (section && insec && key_of(f.lines[i], k, sizeof(k), NULL, 0)) {
                list_add(retVal, size, &pos, k);
            }
        }
        ini_free(&f);
        return pos;
    }
    for (i = 0; i < f.count && !found; i++) {
        if (section_of(f.lines[i], cur, sizeof(cur)))
            insec = strcasecmp(cur, section) == 0;
        else if (insec && key_of(f.lines[i], k, sizeof(k), v, sizeof(v)) && strcasecmp(k, key) == 0)
            found = 1;
    }
    ini_free(&f);
    result = found ? v : (def ? def : "");
    strncpy(retVal, result, size - 1);
    retVal[size - 1] = 0;
    return (int)strlen(retVal);
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    IniFile f;
    FILE *fp;
    char cur[1024] = "", k[1024], *line;
    int i, insec = 0, secfound = 0, secstart = -1, lastinsec = -1, keyline = -1;
    const char *nl;
    if (!section || !filePath) return 0;
    ini_load(filePath, &f);
    for (i = 0; i < f.count; i++) {
        if (section_of(f.lines[i], cur, sizeof(cur))) {
            insec = strcasecmp(cur, section) == 0;
            if (insec && !secfound) { secfound = 1; secstart = i; lastinsec = i; }
            else if (insec) insec = 0; /* only the first section of that name counts */
            continue;
        }
        if (insec) {
            char t[16];
            strncpy(t, f.lines[i], sizeof(t) - 1); t[sizeof(t) - 1] = 0;
            if (*trim(t)) lastinsec = i;
            if (key && keyline < 0 && key_of(f.lines[i], k, sizeof(k), NULL, 0) && strcasecmp(k, key) == 0) keyline = i;
        }
    }
    nl = f.crlf ? "\r\n" : "\n";
    fp = open_ini(filePath, "wb");
    if (!fp) { ini_free(&f); return 0; }
    for (i = 0; i < f.count; i++) {
        line = f.lines[i];
        if (secfound && !key && i >= secstart && i <= lastinsec) continue; /* delete section */
        if (i == keyline) {
            if (val) fprintf(fp, "%s=%s%s", key, val, nl);
            continue;
        }
        fprintf(fp, "%s%s", line, nl);
        if (i == lastinsec && key && val && keyline < 0) fprintf(fp, "%s=%s%s", key, val, nl);
    }
    if (!secfound && key && val) fprintf(fp, "[%s]%s%s=%s%s", section, nl, key, val, nl);
    fclose(fp);
    ini_free(&f);
    return 1;
}

/* The "A" names the runtime may look for with CharSet.Ansi. */
int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    return GetPrivateProfileString(section, key, def, retVal, size, filePath);
}

int64_t WritePrivateProfileStringA(const char *section, const char *key, const char *val, const char *filePath)
{
    return WritePrivateProfileString(section, key, val, filePath);
}
