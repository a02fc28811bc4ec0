/*
 * Stand-in for quarovia.dll, the native 3D engine of the design program (not available on Linux).
 * A plain stand-in: it exports only what the managed code calls, one function per export.
 * Built by gcc through stubs/quarovia/quarovia.targets as libquarovia.so beside the assembly that
 * P/Invokes "quarovia.dll" (Mono finds it there).
 *
 * Exports:
 *   CreateD3dNew(hwnd, dir, soft)   starts the engine on the host panel and answers the engine's window handle
 *                                   (a handle of the engine, no window is drawn); one engine per process.
 *   MainCommand(cmdID, args)        takes a command; the last argument of each command is kept. The engine holds
 *                                   the scene it was given: 5311 (load cxf data) sets it, 5003 (clear scene) empties
 *                                   it, 5314 writes its length and 5312 the scene into the caller's buffer, 5104
 *                                   (save as), 5194 (save cabinet group) and 5153 (save compose, "XmlFile=<path>&...")
 *                                   write it to the named file; 5001 (mouse/event info) answers "" (no event).
 *   Show3dScene(data, run, ver)     shows a scene: the same as command 5311.
 *   GetLocalSn(buf)                 the machine's local serial number (from /etc/machine-id).
 *   CheckCx3dKeySilent(value)       looks for the engine's USB key: there is none here, always 0.
 *   GetExpFloat(memoId, exp, &res)  evaluates a size expression of an engine object (Edit_Widget).
 *     Numbers, + - * /, unary minus and parentheses are evaluated; the object variables the engine
 *     would supply ("#sx", "#sy", "#sz" ...) belong to 3D objects this stand-in does not hold, so an
 *     expression that names one is refused like any other bad expression (returns 0).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { const char *p; int ok; } Parser;

static double parse_expr(Parser *ps);

static void skip_space(Parser *ps)
{
    while (isspace((unsigned char)*ps->p)) ps->p++;
}

static double parse_factor(Parser *ps)
{
    skip_space(ps);
    if (*ps->p == '-') { ps->p++; return -parse_factor(ps); }
    if (*ps->p == '+') { ps->p++; return parse_factor(ps); }
    if (*ps->p == '(')
    {
        ps->p++;
        double v = parse_expr(ps);
        skip_space(ps);
        if (*ps->p == ')') ps->p++; else ps->ok = 0;
        return v;
    }
    if (isdigit((unsigned char)*ps->p) || *ps->p == '.')
    {
        char *end;
        double v = strtod(ps->p, &end);
        ps->p = end;
        return v;
    }
    /* a variable or anything else: not known here */
    ps->ok = 0;
    return 0;
}

static double parse_term(Parser *ps)
{
    double v = parse_factor(ps);
    for (;;)
    {
        skip_space(ps);
        if (*ps->p == '*') { ps->p++; v *= parse_factor(ps); }
        else if (*ps->p == '/')
        {
            ps->p++;
            double d = parse_factor(ps);
            if (d == 0) ps->ok = 0; else v /= d;
        }
        else return v;
    }
}

static double parse_expr(Parser *ps)
{
    double v = parse_term(ps);
    for (;;)
    {
        skip_space(ps);
        if (*ps->p == '+') { ps->p++; v += parse_term(ps); }
        else if (*ps->p == '-') { ps->p++; v -= parse_term(ps); }
        else return v;
    }
}

int GetExpFloat(void *memoId, const char *exp, double *res)
{
    (void)memoId;
    if (exp == 0 || res == 0) return 0;
    Parser ps = { exp, 1 };
    double v = parse_expr(&ps);
    skip_space(&ps);
    if (!ps.ok || *ps.p != '\0') return 0;
    *res = v;
    return 1;
}

/* the engine: its scene and the last argument of every command it was sent */
#define MAX_COMMANDS 512
typedef struct { int id; char *args; } LastCommand;
static struct
{
    int started;
    char *scene;
    LastCommand last[MAX_COMMANDS];
    int count;
} engine;

static void keep(char **slot, const char *value)
{
    free(*slot);
    *slot = strdup(value ? value : "");
}

static int write_scene(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = fopen(p, "wb");
    free(p);
    if (!f) return 0;
    const char *s = engine.scene ? engine.scene : "";
    int ok = fwrite(s, 1, strlen(s), f) == strlen(s);
    fclose(f);
    return ok;
}

void *CreateD3dNew(void *hwnd, const char *currentDir, int softDevice)
{
    (void)hwnd; (void)currentDir; (void)softDevice;
    engine.started = 1;
    return &engine;
}

int MainCommand(int cmdID, char *args)
{
    if (!engine.started) return 0;
    int i;
    for (i = 0; i < engine.count && engine.last[i].id != cmdID; i++) ;
    if (i == engine.count && engine.count < MAX_COMMANDS) engine.last[engine.count++].id = cmdID;
    if (i < MAX_COMMANDS && cmdID != 5312 && cmdID != 5314 && cmdID != 5001) keep(&engine.last[i].args, args);
    const char *scene = engine.scene ? engine.scene : "";
    switch (cmdID)
    {
    case 5311: keep(&engine.scene, args); return 1;
    case 5003: keep(&engine.scene, ""); return 1;
    case 5314: if (args) sprintf(args, "%d", (int)strlen(scene)); return 1;
    case 5312: if (args) strcpy(args, scene); return 1;
    case 5001: if (args) args[0] = 0; return 1;
    case 5104:
    case 5194: return args != 0 && write_scene(args);
    case 5153:
        if (args != 0 && strncmp(args, "XmlFile=", 8) == 0)
        {
            char *path = strdup(args + 8);
            char *amp = strchr(path, '&');
            if (amp) *amp = 0;
            int ok = write_scene(path);
            free(path);
            return ok;
        }
        return 0;
    default: return 1;
    }
}

int Show3dScene(const char *data, int runtype, int vertype)
{
    (void)runtype; (void)vertype;
    if (!engine.started) return 0;
    keep(&engine.scene, data);
    return 1;
}

int GetLocalSn(char *code)
{
    char id[64] = "";
    FILE *f = fopen("/etc/machine-id", "r");
    if (!f || !code) { if (f) fclose(f); return 0; }
    int ok = fscanf(f, "%32s", id) == 1;
    fclose(f);
    if (ok)
    {
        for (char *c = id; *c; c++) *c = (char)toupper((unsigned char)*c);
        strcpy(code, id);
    }
    return ok;
}

int CheckCx3dKeySilent(int value)
{
    (void)value;
    return 0;
}
