/* Stand-in helper shared by the native stand-ins in stubs/native (not part of the program):
 * where they put what a device would have printed, shown or sent.
 *   LAUNDER_SPOOL  spool folder (default: "spool" in the current directory)
 *   LAUNDER_CARD   virtual card file (default: "card.bin" in the current directory)
 * Windows calling convention: on Linux x86-64 there is one calling convention, so the
 * exports are plain C functions. Strings arrive as Mono marshals them (UTF-8). */
#ifndef LAUNDER_STUB_COMMON_H
#define LAUNDER_STUB_COMMON_H
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <errno.h>
#include <unistd.h>
#include <sys/stat.h>
#include <sys/time.h>

#define EXPORT __attribute__((visibility("default")))

static inline const char *stub_spool_dir(void)
{
    const char *d = getenv("LAUNDER_SPOOL");
    if (d == NULL || *d == '\0') d = "spool";
    mkdir(d, 0777);
    return d;
}

static inline const char *stub_card_path(void)
{
    const char *f = getenv("LAUNDER_CARD");
    return (f == NULL || *f == '\0') ? "card.bin" : f;
}

/* path of a file directly in the spool folder */
static inline void stub_spool_path(char *out, size_t n, const char *name)
{
    snprintf(out, n, "%s/%s", stub_spool_dir(), name);
}

/* a new, unique spool file name: prefix-time-pid-counter.ext */
static inline void stub_new_spool_file(char *out, size_t n, const char *prefix, const char *ext)
{
    static int counter;
    struct timeval tv;
    struct tm tm;
    char stamp[32];
    gettimeofday(&tv, NULL);
    localtime_r(&tv.tv_sec, &tm);
    strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", &tm);
    snprintf(out, n, "%s/%s-%s-%03d-%d-%d%s", stub_spool_dir(), prefix, stamp,
             (int)(tv.tv_usec / 1000), (int)getpid(), ++counter, ext);
}

static inline void stub_timestamp(char *out, size_t n)
{
    time_t t = time(NULL);
    struct tm tm;
    localtime_r(&t, &tm);
    strftime(out, n, "%Y-%m-%d %H:%M:%S", &tm);
}

/* writes text with control characters shown as \xNN (tab kept) */
static inline void stub_put_escaped(FILE *f, const char *s, size_t len)
{
    size_t i;
    for (i = 0; i < len; i++) {
        unsigned char c = (unsigned char)s[i];
        if (c < 0x20 && c != '\t') fprintf(f, "\\x%02X", c);
        else if (c == '\\') fputs("\\\\", f);
        else fputc(c, f);
    }
}
#endif
