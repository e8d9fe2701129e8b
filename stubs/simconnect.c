/* simconnect.c - stand-in for the SimConnect client library on this Linux machine, written for
 * this program. The simulator is a text file (env SIMCONNECT_VALUES): one value per line in the
 * order of the client data definition, and a line "quit" once the simulator quits. Each event the
 * program transmits is appended to the file in env SIMCONNECT_LOG as "EVENT DATA". */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define E_FAIL ((int32_t)0x80004005u)   /* no message waiting */
#define E_LINK ((int32_t)0xC000014Bu)   /* the link to the simulator is lost */
#define MAX_FIELDS 256
#define DATA_AT 10                      /* SIMCONNECT_RECV_CLIENT_DATA's dwData, in DWORDs */

typedef struct {
    int fields, requested, sent, quit;
    uint32_t type[MAX_FIELDS], offset[MAX_FIELDS];
    double values[MAX_FIELDS];
    uint32_t msg[DATA_AT + MAX_FIELDS * 2];
} Sim;

int32_t SimConnect_Open(void **ph, const char *name, void *hwnd, uint32_t userEvent, void *hEvent, uint32_t config)
{
    FILE *f = getenv("SIMCONNECT_VALUES") ? fopen(getenv("SIMCONNECT_VALUES"), "r") : NULL;
    if (!f) return E_FAIL;
    fclose(f);
    *ph = calloc(1, sizeof(Sim));
    return 0;
}

int32_t SimConnect_MapClientDataNameToID(void *h, const char *name, uint32_t clientDataId)
{
    return h && name ? 0 : E_FAIL;
}

int32_t SimConnect_AddToClientDataDefinition(void *h, uint32_t defineId, uint32_t offset, uint32_t sizeOrType,
                                             float epsilon, uint32_t datumId)
{
    Sim *s = h;
    if (s->fields == MAX_FIELDS) return E_FAIL;
    s->type[s->fields] = sizeOrType;
    s->offset[s->fields++] = offset;
    return 0;
}

int32_t SimConnect_RequestClientData(void *h, uint32_t clientDataId, uint32_t requestId, uint32_t defineId,
                                     uint32_t period, uint32_t flags, uint32_t origin, uint32_t interval, uint32_t limit)
{
    ((Sim *)h)->requested = period != 0;
    return 0;
}

int32_t SimConnect_TransmitClientEvent(void *h, uint32_t objectId, uint32_t eventId, uint32_t data,
                                       uint32_t groupId, uint32_t flags)
{
    FILE *f = getenv("SIMCONNECT_LOG") ? fopen(getenv("SIMCONNECT_LOG"), "a") : NULL;
    if (f) {
        fprintf(f, "%u %d\n", eventId, (int32_t)data);
        fclose(f);
    }
    return 0;
}

/* Hands back the quit message, or the requested data when the file's values have changed since
 * they were last sent; INT32 (-3) and FLOAT32 (-5) fields. */
int32_t SimConnect_GetNextDispatch(void *h, uint32_t **data, uint32_t *size)
{
    static uint32_t quit_msg[3] = { 12, 1, 3 };
    Sim *s = h;
    double values[MAX_FIELDS] = { 0 };
    char line[128];
    int n = 0;
    if (s->quit) return E_FAIL;
    FILE *f = fopen(getenv("SIMCONNECT_VALUES"), "r");
    if (!f) return E_LINK;
    while (fgets(line, sizeof line, f) && !s->quit) {
        s->quit = strncmp(line, "quit", 4) == 0;
        if (!s->quit && n < MAX_FIELDS) values[n++] = strtod(line, NULL);
    }
    fclose(f);
    if (s->quit) {
        *data = quit_msg;
        *size = sizeof quit_msg;
        return 0;
    }
    if (!s->requested || (s->sent && memcmp(values, s->values, sizeof values) == 0)) return E_FAIL;
    memcpy(s->values, values, sizeof values);
    s->sent = 1;
    memset(s->msg, 0, sizeof s->msg);
    uint32_t head[DATA_AT] = { sizeof s->msg, 1, 16, 0, 0, 0, 0, 1, 1, s->fields };
    memcpy(s->msg, head, sizeof head);
    for (int i = 0; i < s->fields; i++) {
        float value = (float)s->values[i];
        int32_t whole = (int32_t)s->values[i];
        memcpy((char *)(s->msg + DATA_AT) + s->offset[i], s->type[i] == (uint32_t)-5 ? (void *)&value : (void *)&whole, 4);
    }
    *data = s->msg;
    *size = sizeof s->msg;
    return 0;
}
