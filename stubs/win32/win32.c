/*
 * Stand-in for the Windows API functions (kernel32, user32, ...) that the suite calls through
 * DllImport. Mono has no Windows DLLs; each assembly's .config maps the DLL names onto this
 * library (libwin32.so), built by the build with gcc. Only the functions a job reaches are here.
 *
 * Locale: answered from the machine's locale setting (LC_ALL, else LC_CTYPE, else LANG).
 */
#include <stdlib.h>
#include <string.h>

typedef unsigned int LCID;

#define LOCALE_SISO639LANGNAME 0x59
#define LOCALE_SISO3166CTRYNAME 0x5A

static const struct { LCID lcid; const char *lang; const char *ctry; } locales[] = {
    { 0x0409, "en", "US" }, { 0x0411, "ja", "JP" }, { 0x0804, "zh", "CN" },
    { 0x0412, "ko", "KR" }, { 0x0407, "de", "DE" }, { 0x040C, "fr", "FR" },
};
#define NLOCALES (sizeof(locales) / sizeof(locales[0]))

static const char *locale_env(void)
{
    const char *names[] = { "LC_ALL", "LC_CTYPE", "LANG" };
    for (int i = 0; i < 3; i++) {
        const char *v = getenv(names[i]);
        if (v && *v)
            return v;
    }
    return "";
}

LCID GetSystemDefaultLCID(void)
{
    const char *env = locale_env();
    for (unsigned i = 0; i < NLOCALES; i++)
        if (strncmp(env, locales[i].lang, 2) == 0)
            return locales[i].lcid;
    return 0x0409;
}

LCID GetUserDefaultLCID(void) { return GetSystemDefaultLCID(); }

/* Copies the answer with its terminating NUL; with cch 0 only the size needed is returned. */
int GetLocaleInfoA(LCID lcid, unsigned type, char *buf, int cch)
{
    const char *answer = NULL;
    for (unsigned i = 0; i < NLOCALES; i++)
        if (locales[i].lcid == (lcid & 0xFFFF))
            answer = type == LOCALE_SISO639LANGNAME ? locales[i].lang
                   : type == LOCALE_SISO3166CTRYNAME ? locales[i].ctry : NULL;
    if (!answer)
        return 0;
    int need = (int)strlen(answer) + 1;
    if (cch == 0)
        return need;
    if (cch < need || !buf)
        return 0;
    memcpy(buf, answer, need);
    return need;
}

int GetLocaleInfo(LCID lcid, unsigned type, char *buf, int cch) { return GetLocaleInfoA(lcid, type, buf, cch); }

/*
 * INI files, read the way Windows reads them: sections and keys match without regard to case,
 * the first match wins, blanks around names and values are dropped, and one pair of quotes
 * around a value is removed. A missing file, section or key gives the default. Backslashes in
 * the path are taken as folder separators, and names match without regard to case. Returns the
 * number of characters copied.
 */
#include <stdio.h>
#include <ctype.h>
#include <strings.h>

static char *trim(char *s)
{
    while (*s && isspace((unsigned char)*s))
        s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

static int copy_out(const char *value, char *buf, int size)
{
    if (!buf || size <= 0)
        return 0;
    int n = (int)strlen(value);
    if (n > size - 1)
        n = size - 1;
    memcpy(buf, value, n);
    buf[n] = 0;
    return n;
}

/*
 * Windows finds files without regard to case: a path that does not exist as written is looked up
 * folder by folder, each name matched without regard to case (a name with no match, such as a
 * file still to be made, is kept as written).
 */
#include <dirent.h>
#include <unistd.h>

static void match_case(char *path, size_t size)
{
    if (access(path, F_OK) == 0)
        return;
    char out[4096] = "";
    char *rest = path, *name;
    if (*rest == '/')
        strcpy(out, "/");
    while ((name = strsep(&rest, "/")) != NULL) {
        if (!*name)
            continue;
        char dir[4096];
        snprintf(dir, sizeof dir, "%s", *out ? out : ".");
        char found[256];
        snprintf(found, sizeof found, "%s", name);
        char probe[4096];
        snprintf(probe, sizeof probe, "%s%s%s", out, (*out && out[strlen(out) - 1] != '/') ? "/" : "", name);
        if (access(probe, F_OK) != 0) {
            DIR *d = opendir(dir);
            struct dirent *e;
            while (d && (e = readdir(d)) != NULL)
                if (strcasecmp(e->d_name, name) == 0) {
                    snprintf(found, sizeof found, "%s", e->d_name);
                    break;
                }
            if (d)
                closedir(d);
        }
        size_t n = strlen(out);
        snprintf(out + n, sizeof out - n, "%s%s", (n && out[n - 1] != '/') ? "/" : "", found);
    }
    snprintf(path, size, "%s", out);
}

static int read_ini(const char *section, const char *key, char *out, int size, const char *path)
{
    if (!section || !key)
        return -1;
    char file[4096];
    snprintf(file, sizeof file, "%s", path ? path : "");
    for (char *p = file; *p; p++)
        if (*p == '\\')
            *p = '/';
    match_case(file, sizeof file);
    FILE *f = fopen(file, "r");
    if (!f)
        return -1;
    char line[4096];
    int in_section = 0, found = -1;
    while (found < 0 && fgets(line, sizeof line, f)) {
        char *s = trim(line);
        if (*s == '[') {
            char *end = strchr(s, ']');
            if (end)
                *end = 0;
            in_section = strcasecmp(trim(s + 1), section) == 0;
        } else if (in_section && *s != ';') {
            char *eq = strchr(s, '=');
            if (!eq)
                continue;
            *eq = 0;
            if (strcasecmp(trim(s), key) != 0)
                continue;
            char *v = trim(eq + 1);
            size_t n = strlen(v);
            if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) {
                v[n - 1] = 0;
                v++;
            }
            found = copy_out(v, out, size);
        }
    }
    fclose(f);
    return found;
}

unsigned GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                                  char *buf, unsigned size, const char *path)
{
    int n = (section && key) ? read_ini(section, key, buf, (int)size, path) : -1;
    if (n >= 0)
        return (unsigned)n;
    char d[4096];
    snprintf(d, sizeof d, "%s", def ? def : "");
    return (unsigned)copy_out(trim(d), buf, (int)size);
}

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *buf, unsigned size, const char *path)
{
    return GetPrivateProfileStringA(section, key, def, buf, size, path);
}

/* Window calls on windows of other programs: there are none here, so each is answered as done. */
int EnableWindow(int hwnd, int enable) { (void)hwnd; return !enable; }
int ShowWindow(int hwnd, int cmd) { (void)hwnd; (void)cmd; return 1; }

/*
 * Windows of this process: a window class registered with its window procedure, windows made
 * from it, found by class or title, and messages sent to them (the procedure is called at once).
 */
#include <stdint.h>

typedef intptr_t (*WNDPROC)(intptr_t, unsigned, intptr_t, intptr_t);
typedef struct {
    unsigned style; WNDPROC proc; int cbClsExtra, cbWndExtra;
    void *instance, *icon, *cursor, *background; const char *menu, *className;
} WNDCLASSA;

#define MAXWIN 32
static struct { char cls[64]; WNDPROC proc; } classes[MAXWIN];
static struct { char cls[64], title[128]; WNDPROC proc; int alive; } windows[MAXWIN];
static int nclasses, nwindows;

unsigned short RegisterClassA(const WNDCLASSA *wc)
{
    if (!wc || !wc->className || nclasses == MAXWIN)
        return 0;
    snprintf(classes[nclasses].cls, sizeof classes[0].cls, "%s", wc->className);
    classes[nclasses].proc = wc->proc;
    return (unsigned short)(0xC000 + nclasses++);
}

intptr_t CreateWindowExA(int ex, const char *cls, const char *title, int style, int x, int y, int w, int h,
                         intptr_t parent, intptr_t menu, intptr_t instance, intptr_t param)
{
    (void)ex; (void)style; (void)x; (void)y; (void)w; (void)h; (void)parent; (void)menu; (void)instance; (void)param;
    for (int i = 0; i < nclasses && cls && nwindows < MAXWIN; i++)
        if (strcmp(classes[i].cls, cls) == 0) {
            snprintf(windows[nwindows].cls, sizeof windows[0].cls, "%s", cls);
            snprintf(windows[nwindows].title, sizeof windows[0].title, "%s", title ? title : "");
            windows[nwindows].proc = classes[i].proc;
            windows[nwindows].alive = 1;
            return 0x1000 + nwindows++;
        }
    return 0;
}

intptr_t FindWindowA(const char *cls, const char *title)
{
    for (int i = 0; i < nwindows; i++)
        if (windows[i].alive && (!cls || strcmp(cls, windows[i].cls) == 0) && (!title || strcmp(title, windows[i].title) == 0))
            return 0x1000 + i;
    return 0;
}

intptr_t SendMessageA(intptr_t hwnd, unsigned msg, intptr_t wParam, intptr_t lParam)
{
    int i = (int)(hwnd - 0x1000);
    if (i < 0 || i >= nwindows || !windows[i].alive)
        return 0;
    return windows[i].proc(hwnd, msg, wParam, lParam);
}

intptr_t DefWindowProcA(intptr_t hwnd, unsigned msg, intptr_t wParam, intptr_t lParam)
{
    (void)hwnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

/* An INI integer: the leading decimal digits (or 0x and hex digits) of the value, else the default. */
unsigned GetPrivateProfileIntA(const char *section, const char *key, int def, const char *path)
{
    char value[256];
    if (read_ini(section, key, value, sizeof value, path) < 0)
        return (unsigned)def;
    char *end;
    long n = (value[0] == '0' && (value[1] == 'x' || value[1] == 'X')) ? strtol(value + 2, &end, 16) : strtol(value, &end, 10);
    return end == value ? 0u : (unsigned)n;
}

unsigned GetPrivateProfileInt(const char *section, const char *key, int def, const char *path)
{
    return GetPrivateProfileIntA(section, key, def, path);
}

/* The tree's overlay images: there is no native image list here, so each call is answered as done. */
int ImageList_SetOverlayImage(intptr_t himl, int image, int overlay) { (void)himl; (void)image; (void)overlay; return 1; }

/* A Windows path with backslashes as a Linux one. */
static void unix_path(const char *in, char *out, size_t size)
{
    snprintf(out, size, "%s", in ? in : "");
    for (char *p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
}

/*
 * INI files written the way Windows writes them: the key's line is replaced in its section (names
 * matched without regard to case), or added at the section's end, or the section is added at the
 * file's end; the file is made when missing. Returns nonzero when written.
 */
unsigned WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *path)
{
    if (!section || !key || !value)
        return 0;
    char file[4096];
    unix_path(path, file, sizeof file);
    match_case(file, sizeof file);
    char *text = NULL;
    size_t len = 0;
    FILE *f = fopen(file, "r");
    if (f) {
        fseek(f, 0, SEEK_END);
        len = (size_t)ftell(f);
        fseek(f, 0, SEEK_SET);
        text = malloc(len + 1);
        len = fread(text, 1, len, f);
        fclose(f);
    } else {
        text = malloc(1);
    }
    text[len] = 0;
    f = fopen(file, "w");
    if (!f) {
        free(text);
        return 0;
    }
    int in_section = 0, done = 0;
    char *line = text;
    while (*line) {
        char *next = strchr(line, '\n');
        size_t n = next ? (size_t)(next - line + 1) : strlen(line);
        char copy[4096];
        snprintf(copy, sizeof copy, "%.*s", (int)n, line);
        char *s = trim(copy);
        if (*s == '[') {
            if (in_section && !done) {
                fprintf(f, "%s=%s\n", key, value);
                done = 1;
            }
            char *end = strchr(s, ']');
            if (end)
                *end = 0;
            in_section = strcasecmp(trim(s + 1), section) == 0;
        } else if (in_section && !done) {
            char *eq = strchr(s, '=');
            if (eq) {
                *eq = 0;
                if (strcasecmp(trim(s), key) == 0) {
                    fprintf(f, "%s=%s\n", key, value);
                    done = 1;
                    line += n;
                    continue;
                }
            }
        }
        fwrite(line, 1, n, f);
        if (!next && n && line[n - 1] != '\n')
            fputc('\n', f);
        line += n;
    }
    if (!done) {
        if (!in_section)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free(text);
    return 1;
}

unsigned WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    return WritePrivateProfileStringA(section, key, value, path);
}

/*
 * Libraries loaded by path (a native shared object may stand for a Windows DLL), and their
 * functions by name; a decorated stdcall name such as "_name@12" is also looked up as "name".
 * LoadLibraryEx takes the path in UTF-16 (CharSet.Unicode).
 */
#include <dlfcn.h>
#include <stdint.h>

static void *load_library(const uint16_t *wide)
{
    char path[4096];
    size_t n = 0;
    for (; wide && wide[n] && n < sizeof path - 1; n++)
        path[n] = wide[n] == '\\' ? '/' : (char)(wide[n] < 0x80 ? wide[n] : '?');
    path[n] = 0;
    return dlopen(path, RTLD_NOW | RTLD_LOCAL);
}

void *LoadLibraryEx(const uint16_t *path, intptr_t file, unsigned flags) { (void)file; (void)flags; return load_library(path); }
void *LoadLibraryExW(const uint16_t *path, intptr_t file, unsigned flags) { (void)file; (void)flags; return load_library(path); }

void *GetProcAddress(void *module, const char *name)
{
    if (!module || !name)
        return NULL;
    void *p = dlsym(module, name);
    if (!p && name[0] == '_') {
        char plain[256];
        snprintf(plain, sizeof plain, "%s", name + 1);
        char *at = strchr(plain, '@');
        if (at)
            *at = 0;
        p = dlsym(module, plain);
    }
    return p;
}

int FreeLibrary(void *module) { return module && dlclose(module) == 0; }

/*
 * A program started from its command line (Windows quoting, which the shell reads the same way
 * for plain paths); it runs on without being waited for. Returns nonzero when started.
 */
#include <spawn.h>
extern char **environ;

int CreateProcess(const char *app, const char *cmdline, intptr_t pa, intptr_t ta, int inherit, int flags,
                  intptr_t env, const char *dir, void *si, void *pi)
{
    (void)pa; (void)ta; (void)inherit; (void)flags; (void)env; (void)dir; (void)si; (void)pi;
    char command[8192];
    unix_path(cmdline && *cmdline ? cmdline : app, command, sizeof command);
    char *argv[] = { "/bin/sh", "-c", command, NULL };
    pid_t pid;
    return posix_spawn(&pid, "/bin/sh", NULL, NULL, argv, environ) == 0;
}

/* The screen's device context and its resolution: one screen at 96 dots per inch (LOGPIXELSX 88, LOGPIXELSY 90). */
int GetDC(intptr_t hwnd) { (void)hwnd; return 1; }
int ReleaseDC(intptr_t hwnd, int hdc) { (void)hwnd; (void)hdc; return 1; }
int GetDeviceCaps(int hdc, int index) { (void)hdc; return index == 88 || index == 90 ? 96 : 0; }
