/* Stand-in for the Windows APIs (kernel32, advapi32, shell32) that CALNOREN calls, for Mono on
 * Linux. Mapped in CALNOREN.exe.config with <dllmap>. Only the imports that the start and the
 * jobs reach are here: INI files, the administrator check and privileges, memory status,
 * WinExec and the fonts folder. Paths arrive as the program wrote them, with backslashes. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <signal.h>
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/sysinfo.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

extern char **environ;

static char *unix_path(const char *path)
{
    char *p = strdup(path ? path : "");
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* ---- INI files: the file is read into lines, changed and written back. ---- */

typedef struct { char **lines; int count; } ini_t;

static void ini_load(ini_t *ini, const char *path)
{
    ini->lines = NULL; ini->count = 0;
    char *p = unix_path(path);
    FILE *f = fopen(p, "r");
    free(p);
    if (!f) return;
    char *line = NULL; size_t cap = 0; ssize_t n;
    while ((n = getline(&line, &cap, f)) >= 0) {
        while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r')) line[--n] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(line);
    }
    free(line);
    fclose(f);
}

static int ini_save(ini_t *ini, const char *path)
{
    char *p = unix_path(path);
    FILE *f = fopen(p, "w");
    free(p);
    if (!f) return 0;
    for (int i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->lines[i]);
    fclose(f);
    return 1;
}

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t')) *--e = 0;
    return s;
}

/* Index of the line "[section]", or -1. */
static int ini_section(ini_t *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++) {
        char buf[1024];
        snprintf(buf, sizeof buf, "%s", ini->lines[i]);
        char *t = trim(buf);
        size_t n = strlen(t);
        if (n >= 2 && t[0] == '[' && t[n - 1] == ']') {
            t[n - 1] = 0;
            if (strcasecmp(trim(t + 1), section) == 0) return i;
        }
    }
    return -1;
}

/* End (exclusive) of the section that starts at line sec. */
static int ini_section_end(ini_t *ini, int sec)
{
    int i = sec + 1;
    while (i < ini->count) {
        char buf[1024];
        snprintf(buf, sizeof buf, "%s", ini->lines[i]);
        if (trim(buf)[0] == '[') break;
        i++;
    }
    return i;
}

/* Line of key within the section, or -1; *value points into a static copy of its value. */
static int ini_key(ini_t *ini, int sec, const char *key, char *value, size_t size)
{
    int end = ini_section_end(ini, sec);
    for (int i = sec + 1; i < end; i++) {
        char buf[1024];
        snprintf(buf, sizeof buf, "%s", ini->lines[i]);
        char *eq = strchr(buf, '=');
        if (!eq) continue;
        *eq = 0;
        if (strcasecmp(trim(buf), key) == 0) {
            if (value) snprintf(value, size, "%s", trim(eq + 1));
            return i;
        }
    }
    return -1;
}

static void ini_insert(ini_t *ini, int at, const char *text)
{
    ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (ini->count - at));
    ini->lines[at] = strdup(text);
    ini->count++;
}

static void ini_remove(ini_t *ini, int at, int n)
{
    for (int i = at; i < at + n; i++) free(ini->lines[i]);
    memmove(ini->lines + at, ini->lines + at + n, sizeof(char *) * (ini->count - at - n));
    ini->count -= n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char value[1024];
    snprintf(value, sizeof value, "%s", def ? def : "");
    ini_t ini;
    ini_load(&ini, path);
    int sec = section ? ini_section(&ini, section) : -1;
    if (sec >= 0 && key) ini_key(&ini, sec, key, value, sizeof value);
    ini_free(&ini);
    if (size <= 0) return 0;
    snprintf(ret, size, "%s", value);
    return (int)strlen(ret);
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val,
                                  const char *path)
{
    if (!section) return 0;
    ini_t ini;
    ini_load(&ini, path);
    int sec = ini_section(&ini, section);
    if (!key) {                                   /* no key: delete the section */
        if (sec >= 0) ini_remove(&ini, sec, ini_section_end(&ini, sec) - sec);
    } else {
        if (sec < 0) {
            char head[1024];
            snprintf(head, sizeof head, "[%s]", section);
            ini_insert(&ini, ini.count, head);
            sec = ini.count - 1;
        }
        int line = ini_key(&ini, sec, key, NULL, 0);
        if (line >= 0) ini_remove(&ini, line, 1);
        if (val) {
            char text[2048];
            snprintf(text, sizeof text, "%s=%s", key, val);
            ini_insert(&ini, line >= 0 ? line : ini_section_end(&ini, sec), text);
        }
    }
    int ok = ini_save(&ini, path);
    ini_free(&ini);
    return ok;
}

/* Replaces the section's lines with val, whose lines are "key=value" separated by newlines. */
int64_t WritePrivateProfileSection(const char *section, const char *val, const char *path)
{
    ini_t ini;
    ini_load(&ini, path);
    int sec = ini_section(&ini, section);
    if (sec >= 0) {
        ini_remove(&ini, sec + 1, ini_section_end(&ini, sec) - sec - 1);
    } else {
        char head[1024];
        snprintf(head, sizeof head, "[%s]", section);
        ini_insert(&ini, ini.count, head);
        sec = ini.count - 1;
    }
    char *copy = strdup(val ? val : ""), *save = NULL;
    int at = sec + 1;
    for (char *l = strtok_r(copy, "\r\n", &save); l; l = strtok_r(NULL, "\r\n", &save))
        ini_insert(&ini, at++, l);
    free(copy);
    int ok = ini_save(&ini, path);
    ini_free(&ini);
    return ok;
}

/* ---- advapi32: the Administrators group is the effective user id 0. ---- */

int AllocateAndInitializeSid(const uint8_t *auth, uint8_t count, int s0, int s1, int s2, int s3,
                             int s4, int s5, int s6, int s7, void **sid)
{
    int *p = malloc(sizeof(int) * 8);
    int subs[8] = { s0, s1, s2, s3, s4, s5, s6, s7 };
    memcpy(p, subs, sizeof subs);
    *sid = p;
    return 1;
}

int CheckTokenMembership(void *token, void *sid, int *is_member)
{
    const int *subs = sid;
    *is_member = geteuid() == 0 && subs[0] == 32 && subs[1] == 544;   /* BUILTIN\Administrators */
    return 1;
}

void *FreeSid(void *sid)
{
    free(sid);
    return NULL;
}

void *GetCurrentProcess(void)
{
    return (void *)(intptr_t)-1;
}

int OpenProcessToken(void *process, int access, void **token)
{
    *token = (void *)(intptr_t)getpid();
    return 1;
}

int LookupPrivilegeValue(const char *host, const char *name, int64_t *luid)
{
    int64_t h = 0;
    for (const char *c = name; c && *c; c++) h = h * 31 + (*c | 0x20);
    *luid = h;
    return 1;
}

/* Linux has no per-token privileges: root holds them all. */
int AdjustTokenPrivileges(void *token, int disable_all, void *state, int len, void *prev,
                          void *ret_len)
{
    return geteuid() == 0;
}

/* ---- kernel32 GlobalMemoryStatus: MEMORYSTATUS, sizes as wide as a pointer. ---- */

typedef struct {
    uint32_t dwLength, dwMemoryLoad;
    size_t dwTotalPhys, dwAvailPhys, dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;

void GlobalMemoryStatus(MEMORYSTATUS *m)
{
    struct sysinfo si;
    sysinfo(&si);
    size_t unit = si.mem_unit;
    m->dwLength = sizeof *m;
    m->dwTotalPhys = si.totalram * unit;
    m->dwAvailPhys = si.freeram * unit;
    m->dwMemoryLoad = si.totalram ? (uint32_t)(100 - si.freeram * 100 / si.totalram) : 0;
    m->dwTotalPageFile = (si.totalram + si.totalswap) * unit;
    m->dwAvailPageFile = (si.freeram + si.freeswap) * unit;
    m->dwTotalVirtual = sizeof(void *) == 8 ? (size_t)0x7FFFFFFE0000ULL : 0x7FFE0000;
    m->dwAvailVirtual = m->dwTotalVirtual;
}

/* ---- kernel32 WinExec: runs the command line, found first in the folder this library (and the
 * program) was loaded from, whatever the case of its name, then on PATH; returns when it ends or
 * after 30 s, > 31 on success. */

int WinExec(const char *cmd, int show)
{
    char *line = strdup(cmd), *argv[64];
    int argc = 0;
    for (char *c = line; *c && argc < 63;) {
        while (*c == ' ') c++;
        if (!*c) break;
        int quoted = *c == '"';
        if (quoted) c++;
        argv[argc++] = c;
        while (*c && (quoted ? *c != '"' : *c != ' ')) c++;
        if (*c) *c++ = 0;
    }
    argv[argc] = NULL;
    if (argc == 0) { free(line); return 2; }

    char prog[4096] = "";
    Dl_info info;
    if (dladdr((void *)WinExec, &info) && info.dli_fname && strchr(info.dli_fname, '/')) {
        /* Windows finds programs whatever the case of their names (REGEDIT is regedit). */
        char dir[4096];
        snprintf(dir, sizeof dir, "%s", info.dli_fname);
        *strrchr(dir, '/') = 0;
        DIR *d = opendir(dir);
        for (struct dirent *e; d && (e = readdir(d));)
            if (strcasecmp(e->d_name, argv[0]) == 0) {
                snprintf(prog, sizeof prog, "%s/%s", dir, e->d_name);
                if (access(prog, X_OK) == 0) break;
                prog[0] = 0;
            }
        if (d) closedir(d);
    }
    pid_t pid;
    int rc = prog[0] ? posix_spawn(&pid, prog, NULL, NULL, argv, environ)
                     : posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ);
    free(line);
    if (rc != 0) return 2;                       /* ERROR_FILE_NOT_FOUND */
    for (int i = 0; i < 300; i++) {
        if (waitpid(pid, NULL, WNOHANG) == pid) return 33;
        struct timespec ts = { 0, 100000000 };
        nanosleep(&ts, NULL);
    }
    return 33;
}

/* ---- shell32 SHGetSpecialFolderPath: the fonts folder (CSIDL_FONTS). ---- */

int SHGetSpecialFolderPath(void *hwnd, char *path, int csidl, int create)
{
    if (csidl != 0x14) return 0;
    snprintf(path, 260, "%s", "/usr/share/fonts");
    return 1;
}
