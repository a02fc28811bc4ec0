/*
 * Stand-in for cutplan.dll, the cut optimiser (not available on Linux): lays the boards of the orders out on
 * stock sheets and answers the layout as cut-layout XML (root Config with Board sheets holding Panel parts, the
 * AutoCut.xml shape the NC export reads). It also writes the layout to data/AutoCut.xml beside this library, where
 * the optimiser program (autocut\VelbeNex.exe) and the NC export read it.
 * Built by gcc from stubs/cutplan/cutplan.targets as libcutplan.so (app base and autocut/).
 *
 *   PatchCxbPro(xmlfile, out, limits)          one bom.xml (SceneBOM) file
 *   PatchCxbsPro(batchNo, files, out, limits)  the bom.xml files of a batch, comma separated; PiciCode = batchNo
 *   PatchImportData(cutData, out, limits)      lays out again the panels of an earlier layout
 * A board is a bom Object with the Vars Length and Width (Thickness, Material ColorName/BaseName and Count as given);
 * boards are grouped by thickness, colour and base material, sorted by width and placed in rows on 2440 x 1220
 * sheets with a 4 mm saw gap, turned when only so they fit. With limits set (the five-board limit of the user's
 * rights) more than five boards are refused. 0 when nothing can be laid out, a board is larger than a sheet or the
 * answer does not fit the caller's buffer (1000000 characters).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <libxml/parser.h>
#include <libxml/tree.h>

#define SHEET_L 2440.0
#define SHEET_W 1220.0
#define SPACING 4.0
#define OUT_CAPACITY 1000000
#define FIVE_BOARDS 5

typedef struct
{
    char *name, *group, *order, *color, *base;
    double l, w, t, x, y;
    int turned, sheet;
} Part;

typedef struct { Part *items; int count, size; } Parts;

typedef struct { char *s; size_t len, size; } Text;

static char *attr(xmlNode *n, const char *name)
{
    xmlChar *v = xmlGetProp(n, (const xmlChar *)name);
    char *s = strdup(v ? (const char *)v : "");
    xmlFree(v);
    return s;
}

static double attr_num(xmlNode *n, const char *name)
{
    char *s = attr(n, name);
    double v = atof(s);
    free(s);
    return v;
}

static xmlNode *child(xmlNode *n, const char *name)
{
    for (xmlNode *c = n->children; c; c = c->next)
        if (c->type == XML_ELEMENT_NODE && strcmp((const char *)c->name, name) == 0) return c;
    return 0;
}

static double var_value(xmlNode *obj, const char *nick)
{
    for (xmlNode *c = obj->children; c; c = c->next)
    {
        if (c->type != XML_ELEMENT_NODE || strcmp((const char *)c->name, "Var") != 0) continue;
        char *n = attr(c, "NickName");
        int hit = strcmp(n, nick) == 0;
        free(n);
        if (hit) return attr_num(c, "Value");
    }
    return 0;
}

static void add_part(Parts *ps, Part p)
{
    if (ps->count == ps->size)
    {
        ps->size = ps->size ? ps->size * 2 : 64;
        ps->items = realloc(ps->items, ps->size * sizeof(Part));
    }
    ps->items[ps->count++] = p;
}

static void add_objects(xmlNode *n, const char *group, const char *order, Parts *ps)
{
    for (xmlNode *c = n; c; c = c->next)
    {
        if (c->type != XML_ELEMENT_NODE) continue;
        const char *g = group;
        char *own = 0;
        if (strcmp((const char *)c->name, "ComposeGroup") == 0) g = own = attr(c, "Name");
        if (strcmp((const char *)c->name, "Object") == 0)
        {
            double l = var_value(c, "Length"), w = var_value(c, "Width");
            if (l > 0 && w > 0)
            {
                xmlNode *m = child(c, "Material");
                int count = (int)attr_num(c, "Count");
                for (int i = 0; i < (count > 0 ? count : 1); i++)
                {
                    Part p = { attr(c, "Name"), strdup(g), strdup(order), m ? attr(m, "ColorName") : strdup(""),
                               m ? attr(m, "BaseName") : strdup(""), l, w, var_value(c, "Thickness"), 0, 0, 0, 0 };
                    add_part(ps, p);
                }
            }
        }
        add_objects(c->children, g, order, ps);
        free(own);
    }
}

/* the boards of a bom.xml; the order number is the name of the folder holding it */
static int read_bom(const char *file, Parts *ps)
{
    char *path = strdup(file);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    xmlDoc *doc = xmlReadFile(path, 0, XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
    char *folder = strdup(path);
    char *order = basename(dirname(folder));
    if (doc) add_objects(xmlDocGetRootElement(doc), "", order, ps);
    free(folder);
    free(path);
    if (!doc) return 0;
    xmlFreeDoc(doc);
    return 1;
}

/* the panels of an earlier layout */
static int read_layout(const char *data, Parts *ps, char **pici)
{
    xmlDoc *doc = xmlReadMemory(data, (int)strlen(data), "layout.xml", 0, XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
    if (!doc) return 0;
    xmlNode *root = xmlDocGetRootElement(doc);
    *pici = attr(root, "PiciCode");
    for (xmlNode *b = root->children; b; b = b->next)
    {
        if (b->type != XML_ELEMENT_NODE || strcmp((const char *)b->name, "Board") != 0) continue;
        for (xmlNode *c = b->children; c; c = c->next)
        {
            if (c->type != XML_ELEMENT_NODE || strcmp((const char *)c->name, "Panel") != 0) continue;
            Part p = { attr(c, "Name"), attr(c, "ComposeGroup"), attr(c, "OrderCode"), attr(b, "colorname"), attr(b, "basename"),
                       attr_num(c, "Length"), attr_num(c, "Width"), attr_num(c, "Thickness"), 0, 0, 0, 0 };
            add_part(ps, p);
        }
    }
    xmlFreeDoc(doc);
    return 1;
}

static int same_stock(const Part *a, const Part *b)
{
    return a->t == b->t && strcmp(a->color, b->color) == 0 && strcmp(a->base, b->base) == 0;
}

static int by_stock_then_width(const void *pa, const void *pb)
{
    const Part *a = pa, *b = pb;
    if (a->t != b->t) return a->t < b->t ? -1 : 1;
    int c = strcmp(a->color, b->color);
    if (c == 0) c = strcmp(a->base, b->base);
    if (c != 0) return c;
    double wa = a->w < a->l ? a->w : a->l, wb = b->w < b->l ? b->w : b->l;
    if (wa != wb) return wa > wb ? -1 : 1;
    return a->l > b->l ? -1 : a->l < b->l;
}

/* rows of boards on sheets; the number of sheets, or -1 when a board is larger than a sheet */
static int lay_out(Parts *ps)
{
    qsort(ps->items, ps->count, sizeof(Part), by_stock_then_width);
    int sheets = 0;
    double x = 0, y = 0, row = 0;
    for (int i = 0; i < ps->count; i++)
    {
        Part *p = &ps->items[i];
        double l = p->l, w = p->w;
        p->turned = l > SHEET_L || w > SHEET_W;
        if (p->turned) { l = p->w; w = p->l; }
        if (l > SHEET_L || w > SHEET_W) return -1;
        if (i == 0 || !same_stock(p, &ps->items[i - 1]))
        {
            sheets++; x = 0; y = 0; row = 0;
        }
        else if (x + l > SHEET_L)
        {
            y += row + SPACING; x = 0; row = 0;
        }
        if (y + w > SHEET_W)
        {
            sheets++; x = 0; y = 0; row = 0;
        }
        p->sheet = sheets; p->x = x; p->y = y;
        x += l + SPACING;
        if (w > row) row = w;
    }
    return sheets;
}

static void put(Text *t, const char *s)
{
    size_t n = strlen(s);
    if (t->len + n + 1 > t->size)
    {
        t->size = (t->len + n + 1) * 2;
        t->s = realloc(t->s, t->size);
    }
    memcpy(t->s + t->len, s, n + 1);
    t->len += n;
}

static void put_attr(Text *t, const char *name, const char *value)
{
    put(t, " "); put(t, name); put(t, "=\"");
    for (const char *c = value; *c; c++)
    {
        char one[2] = { *c, 0 };
        put(t, *c == '&' ? "&amp;" : *c == '<' ? "&lt;" : *c == '>' ? "&gt;" : *c == '"' ? "&quot;" : one);
    }
    put(t, "\"");
}

static void put_num(Text *t, const char *name, double v)
{
    char s[64];
    snprintf(s, sizeof s, "%g", v);
    put_attr(t, name, s);
}

static char *layout_xml(Parts *ps, int sheets, const char *pici)
{
    Text t = { 0, 0, 0 };
    put(&t, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Config");
    put_attr(&t, "Version", "9.0.10.0");
    put_num(&t, "spacing", SPACING);
    put_attr(&t, "IsDealWidth", "0");
    put_num(&t, "BoardCount", sheets);
    put_num(&t, "PanelCount", ps->count);
    put_attr(&t, "PiciCode", pici);
    put(&t, ">\n");
    for (int s = 1, i = 0; s <= sheets; s++)
    {
        int first = i;
        double area = 0;
        for (int j = i; j < ps->count && ps->items[j].sheet == s; j++) area += ps->items[j].l * ps->items[j].w;
        Part *b = &ps->items[first];
        char rate[32];
        snprintf(rate, sizeof rate, "%.2f", area / (SHEET_L * SHEET_W));
        put(&t, "  <Board");
        put_num(&t, "ID", s);
        put_attr(&t, "Name", b->base);
        put_num(&t, "length", SHEET_L);
        put_num(&t, "width", SHEET_W);
        put_num(&t, "thickness", b->t);
        put_attr(&t, "colorname", b->color);
        put_attr(&t, "basename", b->base);
        put_attr(&t, "UseRate", rate);
        put_attr(&t, "MarginLeft", "0"); put_attr(&t, "MarginTop", "0");
        put_attr(&t, "MarginRight", "0"); put_attr(&t, "MarginBottom", "0");
        put(&t, ">\n");
        for (; i < ps->count && ps->items[i].sheet == s; i++)
        {
            Part *p = &ps->items[i];
            put(&t, "    <Panel");
            put_num(&t, "ID", i + 1);
            put_attr(&t, "Name", p->name);
            put_attr(&t, "OrderCode", p->order);
            put_attr(&t, "ComposeGroup", p->group);
            put_num(&t, "Length", p->l);
            put_num(&t, "Width", p->w);
            put_num(&t, "Thickness", p->t);
            put_num(&t, "Length0", p->turned ? p->w : p->l);
            put_num(&t, "Width0", p->turned ? p->l : p->w);
            put_num(&t, "X", p->x);
            put_num(&t, "Y", p->y);
            put(&t, " />\n");
        }
        put(&t, "  </Board>\n");
    }
    put(&t, "</Config>\n");
    return t.s;
}

/* data/AutoCut.xml beside this library */
static void save_layout(const char *xml)
{
    Dl_info info;
    if (!dladdr((void *)save_layout, &info) || !info.dli_fname) return;
    char *lib = strdup(info.dli_fname);
    char path[4096];
    snprintf(path, sizeof path, "%s/data", dirname(lib));
    mkdir(path, 0755);
    strncat(path, "/AutoCut.xml", sizeof path - strlen(path) - 1);
    FILE *f = fopen(path, "wb");
    if (f) { fputs(xml, f); fclose(f); }
    free(lib);
}

static void free_parts(Parts *ps)
{
    for (int i = 0; i < ps->count; i++)
    {
        Part *p = &ps->items[i];
        free(p->name); free(p->group); free(p->order); free(p->color); free(p->base);
    }
    free(ps->items);
}

static int answer(Parts *ps, const char *pici, char *out, int limits)
{
    int ok = 0;
    if (ps->count > 0 && !(limits && ps->count > FIVE_BOARDS))
    {
        int sheets = lay_out(ps);
        if (sheets > 0)
        {
            char *xml = layout_xml(ps, sheets, pici ? pici : "");
            if (strlen(xml) < OUT_CAPACITY)
            {
                strcpy(out, xml);
                save_layout(xml);
                ok = 1;
            }
            free(xml);
        }
    }
    free_parts(ps);
    return ok;
}

int PatchCxbPro(const char *xmlfile, char *outStr, int CutLimits)
{
    Parts ps = { 0, 0, 0 };
    if (!xmlfile || !outStr || !read_bom(xmlfile, &ps)) { free_parts(&ps); return 0; }
    return answer(&ps, "", outStr, CutLimits);
}

int PatchCxbsPro(const char *batchNo, const char *files, char *outStr, int CutLimits)
{
    Parts ps = { 0, 0, 0 };
    if (!files || !outStr) return 0;
    char *list = strdup(files), *save = 0;
    int ok = 1;
    for (char *f = strtok_r(list, ",", &save); f && ok; f = strtok_r(0, ",", &save)) ok = read_bom(f, &ps);
    free(list);
    if (!ok) { free_parts(&ps); return 0; }
    return answer(&ps, batchNo, outStr, CutLimits);
}

int PatchImportData(const char *cutData, char *outStr, int CutLimits)
{
    Parts ps = { 0, 0, 0 };
    char *pici = 0;
    if (!cutData || !outStr || !read_layout(cutData, &ps, &pici)) { free_parts(&ps); free(pici); return 0; }
    int ok = answer(&ps, pici, outStr, CutLimits);
    free(pici);
    return ok;
}
