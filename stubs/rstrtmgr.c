/* Stand-in for Windows' Restart Manager (rstrtmgr.dll) on Linux, for the tests only: the four functions
 * that LockFinder calls, with the same signatures and struct layout (UTF-16 names). RmGetList lists the
 * processes that hold a registered file open, read from /proc/<pid>/fd, named from /proc/<pid>/comm.
 * Built by tests/QuaraNex.Tests.csproj as librstrtmgr.dll.so. */
#include <dirent.h>
#include <iconv.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_OUTOFMEMORY 14
#define ERROR_MORE_DATA 234
#define CCH_RM_MAX_APP_NAME 255
#define CCH_RM_MAX_SVC_NAME 63
#define MAX_SESSIONS 64

typedef uint16_t WCHAR;
typedef struct { uint32_t dwLowDateTime, dwHighDateTime; } FILETIME;
typedef struct { uint32_t dwProcessId; FILETIME ProcessStartTime; } RM_UNIQUE_PROCESS;
typedef struct {
    RM_UNIQUE_PROCESS Process;
    WCHAR strAppName[CCH_RM_MAX_APP_NAME + 1];
    WCHAR strServiceShortName[CCH_RM_MAX_SVC_NAME + 1];
    int32_t ApplicationType;
    uint32_t AppStatus;
    uint32_t TSSessionId;
    int32_t bRestartable;
} RM_PROCESS_INFO;

typedef struct { int used; char **files; unsigned count; } Session;
static Session sessions[MAX_SESSIONS];

static size_t convert(const char *to, const char *from, char *in, size_t inlen, char *out, size_t outlen)
{
    iconv_t cd = iconv_open(to, from);
    char *o = out;
    size_t left = outlen;
    iconv(cd, &in, &inlen, &o, &left);
    iconv_close(cd);
    return outlen - left;
}

static Session *session(uint32_t h)
{
    return h >= 1 && h <= MAX_SESSIONS && sessions[h - 1].used ? &sessions[h - 1] : NULL;
}

uint32_t RmStartSession(uint32_t *pSessionHandle, uint32_t dwSessionFlags, WCHAR *strSessionKey)
{
    for (uint32_t i = 0; i < MAX_SESSIONS; i++)
        if (!sessions[i].used) {
            sessions[i] = (Session){ 1, NULL, 0 };
            *pSessionHandle = i + 1;
            char key[33];
            snprintf(key, sizeof key, "%08x%024x", (unsigned)getpid(), i + 1);
            for (int c = 0; c < 33; c++) strSessionKey[c] = (WCHAR)key[c];
            return ERROR_SUCCESS;
        }
    return ERROR_OUTOFMEMORY;
}

uint32_t RmEndSession(uint32_t dwSessionHandle)
{
    Session *s = session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;
    for (unsigned i = 0; i < s->count; i++) free(s->files[i]);
    free(s->files);
    s->used = 0;
    return ERROR_SUCCESS;
}

uint32_t RmRegisterResources(uint32_t dwSessionHandle, uint32_t nFiles, const WCHAR **rgsFileNames,
                             uint32_t nApplications, RM_UNIQUE_PROCESS *rgApplications,
                             uint32_t nServices, const WCHAR **rgsServiceNames)
{
    Session *s = session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;
    s->files = realloc(s->files, (s->count + nFiles) * sizeof(char *));
    for (uint32_t i = 0; i < nFiles; i++) {
        size_t n = 0;
        while (rgsFileNames[i][n]) n++;
        char path[PATH_MAX] = { 0 }, real[PATH_MAX];
        convert("UTF-8", "UTF-16LE", (char *)rgsFileNames[i], n * 2, path, sizeof path - 1);
        s->files[s->count++] = strdup(realpath(path, real) ? real : path);
    }
    return ERROR_SUCCESS;
}

/* Does process pid hold any of the session's files open? */
static int holds(Session *s, const char *pid)
{
    char dir[64], link[PATH_MAX + 64], target[PATH_MAX];
    snprintf(dir, sizeof dir, "/proc/%s/fd", pid);
    DIR *d = opendir(dir);
    if (!d) return 0;
    int found = 0;
    for (struct dirent *e; !found && (e = readdir(d));) {
        snprintf(link, sizeof link, "%s/%s", dir, e->d_name);
        ssize_t n = readlink(link, target, sizeof target - 1);
        if (n <= 0) continue;
        target[n] = 0;
        for (unsigned i = 0; i < s->count && !found; i++) found = strcmp(target, s->files[i]) == 0;
    }
    closedir(d);
    return found;
}

uint32_t RmGetList(uint32_t dwSessionHandle, uint32_t *pnProcInfoNeeded, uint32_t *pnProcInfo,
                   RM_PROCESS_INFO *rgAffectedApps, uint32_t *lpdwRebootReasons)
{
    Session *s = session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;
    *lpdwRebootReasons = 0;
    uint32_t needed = 0, room = rgAffectedApps ? *pnProcInfo : 0;
    DIR *proc = opendir("/proc");
    for (struct dirent *e; proc && (e = readdir(proc));) {
        if (strspn(e->d_name, "0123456789") != strlen(e->d_name) || !holds(s, e->d_name)) continue;
        if (needed < room) {
            RM_PROCESS_INFO *p = &rgAffectedApps[needed];
            memset(p, 0, sizeof *p);
            p->Process.dwProcessId = (uint32_t)atoi(e->d_name);
            p->AppStatus = 1; /* RmStatusRunning */
            char comm[64] = "", path[64];
            snprintf(path, sizeof path, "/proc/%s/comm", e->d_name);
            FILE *f = fopen(path, "r");
            if (f) { if (!fgets(comm, sizeof comm, f)) comm[0] = 0; fclose(f); }
            comm[strcspn(comm, "\n")] = 0;
            convert("UTF-16LE", "UTF-8", comm, strlen(comm), (char *)p->strAppName, CCH_RM_MAX_APP_NAME * 2);
        }
        needed++;
    }
    if (proc) closedir(proc);
    *pnProcInfoNeeded = needed;
    if (needed > room) return ERROR_MORE_DATA;
    *pnProcInfo = needed;
    return ERROR_SUCCESS;
}
