/*
 * Stand-in for DciLib.dll, the controller link of ZentaVo (the parameter utility). There is no
 * controller: this keeps its variables in memory, keyed by the variable's code (ZentaVo's ICode
 * text, 14 hex digits: CPU, memory type, data type, address low, middle, high, bit) without the
 * data type, which the caller changes between reads. A read gives back the text last written, or
 * 0 (an empty string for a string variable, data type with 0x80 or 0x09); the second read, which
 * the tuning graph samples, adds a value that changes with time to numbers. Values come back each
 * followed by a comma; strings are marked with '!'. All calls answer 0 when done. A connection
 * to a communication settings file that does not exist fails (2), and reads and writes without a
 * connection fail (3); no name means the default link.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define CODE 14
#define MAXVARS 8192

static struct { char key[CODE - 1]; char *value; } vars[MAXVARS];
static int nvars, connected;

static void key_of(const char *code, char *key)
{
    memcpy(key, code, 4);
    memcpy(key + 4, code + 6, CODE - 6);
    key[CODE - 2] = 0;
}

static char **slot(const char *code, int make)
{
    char key[CODE - 1];
    key_of(code, key);
    for (int i = 0; i < nvars; i++)
        if (strcmp(vars[i].key, key) == 0)
            return &vars[i].value;
    if (!make || nvars == MAXVARS)
        return NULL;
    strcpy(vars[nvars].key, key);
    vars[nvars].value = NULL;
    return &vars[nvars++].value;
}

static int is_string(const char *code)
{
    unsigned type;
    sscanf(code + 4, "%2x", &type);
    return (type & 0x80) || type == 0x09;
}

int DciInit(int mode) { (void)mode; return 0; }
int DciExit(void) { return 0; }
int DciConnectConfig(const char *conf, int *id)
{
    if (conf && *conf && access(conf, F_OK) != 0)
        return 2;
    connected = 1;
    *id = 1;
    return 0;
}
int DciDisconnectConfig(int id) { (void)id; connected = 0; return 0; }
int DciSetLimitLcmdDatasize(int id, int size) { (void)id; (void)size; return 0; }

static int read_variables(int id, const char *codes, char *csv, int *n, int moving)
{
    (void)id;
    if (!connected)
        return 3;
    size_t cap = 40960, len = 0;
    csv[0] = 0;
    int count = (int)(strlen(codes) / CODE);
    for (int i = 0; i < count; i++) {
        const char *code = codes + i * CODE;
        char **v = slot(code, 0);
        char text[512];
        if (is_string(code))
            snprintf(text, sizeof text, "!%s", v && *v ? *v + (**v == '!') : "");
        else if (moving)
            snprintf(text, sizeof text, "%.3f", (v && *v ? atof(*v) : 0) + 10 * sin((double)clock() / CLOCKS_PER_SEC * 50 + i));
        else
            snprintf(text, sizeof text, "%s", v && *v ? *v : "0");
        len += (size_t)snprintf(csv + len, cap - len, "%s,", text);
        if (len >= cap)
            return 1;
    }
    *n = count;
    return 0;
}

int DciReadVariables(int id, const char *codes, char *csv, int *n) { return read_variables(id, codes, csv, n, 0); }
int DciReadVariables2(int id, const char *codes, char *csv, int *n) { return read_variables(id, codes, csv, n, 1); }

/* Writes: one CSV field per code; a quoted field has its doubled quotes undone, NULL is empty. */
int DciWriteVariables(int id, const char *codes, const char *csv, int *n)
{
    (void)id;
    if (!connected)
        return 3;
    int count = (int)(strlen(codes) / CODE);
    const char *p = csv;
    for (int i = 0; i < count; i++) {
        char field[512];
        size_t k = 0;
        if (*p == '"') {
            for (p++; *p && !(*p == '"' && p[1] != '"'); p++) {
                if (*p == '"')
                    p++;
                if (k < sizeof field - 1)
                    field[k++] = *p;
            }
            if (*p == '"')
                p++;
        } else {
            for (; *p && *p != ','; p++)
                if (k < sizeof field - 1)
                    field[k++] = *p;
        }
        field[k] = 0;
        if (*p == ',')
            p++;
        if (strcmp(field, "NULL") == 0)
            field[0] = 0;
        char **v = slot(codes + i * CODE, 1);
        if (!v)
            return 1;
        free(*v);
        *v = strdup(field);
    }
    *n = count;
    return 0;
}
