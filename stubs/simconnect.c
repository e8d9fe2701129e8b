/* simconnect.c - stand-in for the SimConnect client library on this Linux
 * machine, written for this program (Project5). The "simulator" is a text file
 * (env SIMCONNECT_VALUES) holding client data values; sent events are appended
 * to env SIMCONNECT_LOG. It exports only what the program calls: Open,
 * MapClientDataNameToID, AddToClientDataDefinition, RequestClientData,
 * TransmitClientEvent and GetNextDispatch. */
#define _DEFAULT_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef uint32_t DWORD;
typedef int32_t HRESULT;
#define S_OK ((HRESULT)0)
#define E_FAIL ((HRESULT)0x80004005u)
#define PIPE_BROKEN ((HRESULT)0xC000014Bu)
#define RECV_ID_QUIT 3
#define RECV_ID_CLIENT_DATA 16
#define PERIOD_NEVER 0
#define PERIOD_ONCE 1
#define FLAG_CHANGED 1
#define DATA_OFFSET 40 /* header(12) + 7 DWORDs */
#define MAX_REQ 16

typedef struct { DWORD define, offset, type; } Field;
typedef struct { DWORD id, client, define, period, flags; int pending; } Request;
typedef struct {
    Field *fields; size_t nfields;
    Request req[MAX_REQ]; int nreq;
    int force_read, have_stamp, quit; /* quit: the QUIT message was sent */
    struct stat stamp;
    double *values; size_t nvalues;
    unsigned char *msg; size_t msgcap;
} Sim;

static const char *values_path(void) { return getenv("SIMCONNECT_VALUES"); }

HRESULT SimConnect_Open(void **ph, const char *name, void *hwnd, DWORD userEvent,
                        void *hEvent, DWORD configIndex)
{
    struct stat st;
    const char *p = values_path();
    (void)name; (void)hwnd; (void)userEvent; (void)hEvent; (void)configIndex;
    if (!ph) return E_FAIL;
    *ph = NULL;
    if (!p || stat(p, &st) != 0) return E_FAIL;
    Sim *s = calloc(1, sizeof *s);
    if (!s) return E_FAIL;
    *ph = s;
    return S_OK;
}

HRESULT SimConnect_MapClientDataNameToID(void *h, const char *name, DWORD clientDataId)
{
    (void)clientDataId; /* one client data area is all the values file can describe */
    return h && name ? S_OK : E_FAIL;
}

HRESULT SimConnect_AddToClientDataDefinition(void *h, DWORD defineId, DWORD offset,
                                             DWORD sizeOrType, float epsilon, DWORD datumId)
{
    Sim *s = h;
    (void)epsilon; (void)datumId;
    if (!s || sizeOrType == 0) return E_FAIL;
    Field *f = realloc(s->fields, (s->nfields + 1) * sizeof *f);
    if (!f) return E_FAIL;
    s->fields = f;
    f[s->nfields++] = (Field){ defineId, offset, sizeOrType };
    return S_OK;
}

HRESULT SimConnect_RequestClientData(void *h, DWORD clientDataId, DWORD requestId, DWORD defineId,
                                     DWORD period, DWORD flags, DWORD origin, DWORD interval, DWORD limit)
{
    Sim *s = h;
    int i;
    (void)origin; (void)interval; (void)limit;
    if (!s) return E_FAIL;
    for (i = 0; i < s->nreq && s->req[i].id != requestId; i++) {}
    if (period == PERIOD_NEVER) { /* cancel */
        if (i < s->nreq) s->req[i] = s->req[--s->nreq];
        return S_OK;
    }
    if (i == s->nreq) {
        if (s->nreq == MAX_REQ) return E_FAIL;
        s->nreq++;
    }
    s->req[i] = (Request){ requestId, clientDataId, defineId, period, flags, 1 };
    s->force_read = 1;
    return S_OK;
}

HRESULT SimConnect_TransmitClientEvent(void *h, DWORD objectId, DWORD eventId, DWORD data,
                                       DWORD groupId, DWORD flags)
{
    const char *log = getenv("SIMCONNECT_LOG");
    (void)objectId; (void)groupId; (void)flags;
    if (!h) return E_FAIL;
    if (log && *log) {
        FILE *f = fopen(log, "a");
        if (f) {
            fprintf(f, "%u %d\n", (unsigned)eventId, (int)(int32_t)data);
            fclose(f);
        }
    }
    return S_OK;
}

static size_t type_size(DWORD t)
{
    switch ((int32_t)t) {
    case -1: return 1;
    case -2: return 2;
    case -3: case -5: return 4;
    case -4: case -6: return 8;
    default: return (int32_t)t > 0 ? t : 0;
    }
}

static void put_value(unsigned char *dst, DWORD t, double v)
{
    if ((int32_t)t == -5) { float f = (float)v; memcpy(dst, &f, 4); return; }
    if ((int32_t)t == -6) { memcpy(dst, &v, 8); return; }
    if ((int32_t)t > 0) { memset(dst, 0, t); return; }
    int64_t i = v != v ? 0 : v >= 9.2e18 ? INT64_MAX : v <= -9.2e18 ? INT64_MIN : (int64_t)v;
    unsigned char le[8]; /* little-endian low bytes: 255 fits INT8 as 0xFF, -1 too */
    for (int k = 0; k < 8; k++) le[k] = (unsigned char)((uint64_t)i >> (8 * k));
    memcpy(dst, le, type_size(t));
}

/* Reads the values file. Returns 1 if it holds a quit line, 0 otherwise, -1 on error. */
static int read_values(Sim *s, const char *path, int *changed)
{
    char line[512];
    size_t n = 0;
    double *v = NULL;
    int quit = 0;
    FILE *f = fopen(path, "r");
    if (!f) return -1;
    while (fgets(line, sizeof line, f)) {
        char *p = line + strspn(line, " \t\r\n"), *end;
        if (!*p || *p == '#') continue;
        if (strncmp(p, "quit", 4) == 0 && (!p[4] || strchr(" \t\r\n", p[4]))) { quit = 1; break; }
        double d = strtod(p, &end);
        if (end == p) continue; /* not a number: ignore the line */
        double *nv = realloc(v, (n + 1) * sizeof *nv);
        if (!nv) break;
        v = nv;
        v[n++] = d;
    }
    fclose(f);
    *changed = n != s->nvalues || (n && memcmp(v, s->values, n * sizeof *v) != 0);
    free(s->values);
    s->values = v;
    s->nvalues = n;
    return quit;
}

static unsigned char *build_client_data(Sim *s, Request *r, DWORD *size)
{
    size_t need = DATA_OFFSET + 4, idx;
    DWORD count = 0;
    for (idx = 0; idx < s->nfields; idx++) {
        Field *f = &s->fields[idx];
        if (f->define != r->define) continue;
        count++;
        if (DATA_OFFSET + f->offset + type_size(f->type) > need)
            need = DATA_OFFSET + f->offset + type_size(f->type);
    }
    need = (need + 7) & ~(size_t)7;
    if (need > s->msgcap) {
        unsigned char *m = realloc(s->msg, need);
        if (!m) return NULL;
        s->msg = m;
        s->msgcap = need;
    }
    memset(s->msg, 0, need);
    DWORD head[10] = { (DWORD)need, 1, RECV_ID_CLIENT_DATA, r->id, 0, r->define, r->flags, 1, 1, count };
    memcpy(s->msg, head, sizeof head);
    for (idx = 0; idx < s->nfields; idx++) { /* value index = order of addition */
        Field *f = &s->fields[idx];
        if (f->define == r->define)
            put_value(s->msg + DATA_OFFSET + f->offset, f->type, idx < s->nvalues ? s->values[idx] : 0.0);
    }
    *size = (DWORD)need;
    return s->msg;
}

HRESULT SimConnect_GetNextDispatch(void *h, void **ppData, DWORD *pcbData)
{
    Sim *s = h;
    struct stat st;
    const char *path = values_path();
    int i, changed = 0;
    if (!s || s->quit) return E_FAIL;
    if (!path || stat(path, &st) != 0) return PIPE_BROKEN;
    if (s->force_read || !s->have_stamp || st.st_size != s->stamp.st_size || st.st_ino != s->stamp.st_ino
        || st.st_mtim.tv_sec != s->stamp.st_mtim.tv_sec || st.st_mtim.tv_nsec != s->stamp.st_mtim.tv_nsec) {
        int q = read_values(s, path, &changed);
        if (q < 0) return PIPE_BROKEN; /* vanished between stat and open */
        s->stamp = st;
        s->have_stamp = 1;
        s->force_read = 0;
        if (q == 1) {
            static const DWORD quit_msg[3] = { 12, 1, RECV_ID_QUIT };
            s->quit = 1;
            if (ppData) *ppData = (void *)quit_msg;
            if (pcbData) *pcbData = sizeof quit_msg;
            return S_OK;
        }
        for (i = 0; i < s->nreq; i++) /* CHANGED flag: only when the values differ */
            if (changed || !(s->req[i].flags & FLAG_CHANGED)) s->req[i].pending = 1;
    }
    for (i = 0; i < s->nreq; i++) {
        Request *r = &s->req[i];
        DWORD size;
        if (!r->pending) continue;
        unsigned char *m = build_client_data(s, r, &size);
        if (!m) return E_FAIL;
        r->pending = 0;
        if (r->period == PERIOD_ONCE) s->req[i] = s->req[--s->nreq];
        if (ppData) *ppData = m;
        if (pcbData) *pcbData = size;
        return S_OK;
    }
    return E_FAIL;
}
