/*
 * Stand-in for quarovia.dll, the native 3D engine of the design program (not available on Linux).
 * A plain stand-in: it exports only what the managed code calls, one function per export.
 * Built by gcc through stubs/quarovia/quarovia.targets as libquarovia.so beside the assembly that
 * P/Invokes "quarovia.dll" (Mono finds it there).
 *
 * Exports:
 *   GetExpFloat(memoId, exp, &res)  evaluates a size expression of an engine object (Edit_Widget).
 *     Numbers, + - * /, unary minus and parentheses are evaluated; the object variables the engine
 *     would supply ("#sx", "#sy", "#sz" ...) belong to 3D objects this stand-in does not hold, so an
 *     expression that names one is refused like any other bad expression (returns 0).
 */
#include <ctype.h>
#include <stdlib.h>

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
