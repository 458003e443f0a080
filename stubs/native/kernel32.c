/* Stand-in for the Windows kernel32.dll (not part of the program), with the functions the
 * program declares or calls: CreateMutex, GetLastError, ReleaseMutex, CloseHandle, _lopen,
 * GetCurrentProcess, SetProcessWorkingSetSize.
 * A named mutex really keeps a second copy of the program from starting: the name becomes a
 * lock file in $TMPDIR (default /tmp), launder-mutex-<name in hex>.lock, held with flock() by
 * the process that created it (its pid is written into the file) until the handle is closed or
 * the process ends; a CreateMutex for a name held elsewhere answers a handle and sets the last
 * error to ERROR_ALREADY_EXISTS (183), as Windows does. The working-set call does nothing. */
#include "common.h"
#include <fcntl.h>
#include <stdint.h>
#include <sys/file.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_ALREADY_EXISTS 183
#define MUTEX_BASE 0x40000000
#define MAX_MUTEX 64
#define MAX_FILES 64

static __thread int last_error;

struct mutex { int used; int fd; };
static struct mutex mutexes[MAX_MUTEX];
static int open_files[MAX_FILES];
static int open_file_count;

EXPORT int GetLastError(void) { return last_error; }

static void *mutex_create(const char *name)
{
    int i, fd = -1;
    for (i = 0; i < MAX_MUTEX && mutexes[i].used; i++) ;
    if (i == MAX_MUTEX) { last_error = 8; /* ERROR_NOT_ENOUGH_MEMORY */ return NULL; }
    last_error = ERROR_SUCCESS;
    if (name != NULL && *name != '\0') {
        const char *tmp = getenv("TMPDIR");
        char path[1024];
        size_t n, k;
        if (tmp == NULL || *tmp == '\0') tmp = "/tmp";
        n = (size_t)snprintf(path, sizeof path, "%s/launder-mutex-", tmp);
        for (k = 0; name[k] != '\0' && n + 3 < sizeof path - 8; k++)
            n += (size_t)snprintf(path + n, sizeof path - n, "%02x", (unsigned char)name[k]);
        snprintf(path + n, sizeof path - n, ".lock");
        fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
        if (fd < 0) { last_error = 5; /* ERROR_ACCESS_DENIED */ return NULL; }
        if (flock(fd, LOCK_EX | LOCK_NB) == 0) {
            char pid[32];
            int len = snprintf(pid, sizeof pid, "%d\n", (int)getpid());
            if (ftruncate(fd, 0) == 0 && write(fd, pid, (size_t)len) < 0) { /* pid is informational */ }
        } else {
            close(fd);
            fd = -1;
            last_error = ERROR_ALREADY_EXISTS;
        }
    }
    mutexes[i].used = 1;
    mutexes[i].fd = fd;
    return (void *)(intptr_t)(MUTEX_BASE + i);
}

/* CreateMutex(lpMutexAttributes, bInitialOwner, lpName); the attributes are not used. */
EXPORT void *CreateMutexA(void *attributes, int initialOwner, const char *name)
{
    (void)attributes; (void)initialOwner;
    return mutex_create(name);
}

EXPORT void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
    return CreateMutexA(attributes, initialOwner, name);
}

/* The wide form (for a declaration with CharSet.Unicode): the UTF-16 name is made UTF-8. */
EXPORT void *CreateMutexW(void *attributes, int initialOwner, const uint16_t *name)
{
    char buf[512];
    size_t n = 0;
    (void)attributes; (void)initialOwner;
    if (name == NULL) return mutex_create(NULL);
    for (; *name && n + 4 < sizeof buf; name++) {
        unsigned c = *name;
        if (c >= 0xD800 && c <= 0xDBFF && name[1] >= 0xDC00 && name[1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (name[1] - 0xDC00);
            name++;
        }
        if (c < 0x80) buf[n++] = (char)c;
        else if (c < 0x800) { buf[n++] = (char)(0xC0 | c >> 6); buf[n++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { buf[n++] = (char)(0xE0 | c >> 12); buf[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); buf[n++] = (char)(0x80 | (c & 0x3F)); }
        else { buf[n++] = (char)(0xF0 | c >> 18); buf[n++] = (char)(0x80 | ((c >> 12) & 0x3F)); buf[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); buf[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    buf[n] = '\0';
    return mutex_create(buf);
}

static struct mutex *mutex_of(void *h)
{
    intptr_t v = (intptr_t)h - MUTEX_BASE;
    if (v < 0 || v >= MAX_MUTEX || !mutexes[v].used) return NULL;
    return &mutexes[v];
}

/* Ownership is not tracked across processes; the name stays taken until the handle is closed. */
EXPORT int ReleaseMutex(void *h)
{
    if (mutex_of(h) == NULL) { last_error = ERROR_INVALID_HANDLE; return 0; }
    return 1;
}

/* _lopen(path, mode): opens a file, answering its handle or HFILE_ERROR (-1).
 * mode & 3: 0 read, 1 write, 2 read/write; the sharing flags have no meaning here. */
EXPORT intptr_t _lopen(const char *path, int mode)
{
    int flags, fd;
    if (path == NULL) { last_error = 2; return -1; }
    switch (mode & 3) {
    case 1: flags = O_WRONLY; break;
    case 2: flags = O_RDWR; break;
    default: flags = O_RDONLY; break;
    }
    fd = open(path, flags | O_CLOEXEC);
    if (fd < 0 || open_file_count == MAX_FILES) {
        if (fd >= 0) close(fd);
        last_error = (errno == ENOENT) ? 2 : 32; /* ERROR_FILE_NOT_FOUND / ERROR_SHARING_VIOLATION */
        return -1;
    }
    open_files[open_file_count++] = fd;
    return fd;
}

EXPORT int CloseHandle(void *h)
{
    struct mutex *m = mutex_of(h);
    int i;
    if (m != NULL) {
        if (m->fd >= 0) close(m->fd); /* releases the lock: the name is free again */
        m->used = 0;
        m->fd = -1;
        return 1;
    }
    if ((intptr_t)h == -1) return 1; /* the current-process pseudo handle */
    for (i = 0; i < open_file_count; i++)
        if (open_files[i] == (int)(intptr_t)h) {
            close(open_files[i]);
            open_files[i] = open_files[--open_file_count];
            return 1;
        }
    last_error = ERROR_INVALID_HANDLE;
    return 0;
}

EXPORT void *GetCurrentProcess(void) { return (void *)(intptr_t)-1; }

/* Trimming the working set has no counterpart here: answers success and does nothing. */
EXPORT int SetProcessWorkingSetSize(void *process, intptr_t minimum, intptr_t maximum)
{
    (void)process; (void)minimum; (void)maximum;
    return 1;
}
