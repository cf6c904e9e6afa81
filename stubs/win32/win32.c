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
