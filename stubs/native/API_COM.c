/* Stand-in for API_COM.DLL, the customer display on a serial port (not part of the program),
 * with the functions the program declares: com_init, com_rest, com_send. There is no display:
 * what would be shown is appended to display.txt in the spool folder (LAUNDER_SPOOL), one line
 * per call: "time<TAB>text sent" (control characters such as the display's ESC commands as
 * \xNN), "time<TAB>[init port=N baud=B]" and "time<TAB>[reset]". */
#include "common.h"

static int opened;

static int record(const char *text, size_t n)
{
    char path[1024], stamp[32];
    FILE *f;
    stub_spool_path(path, sizeof path, "display.txt");
    f = fopen(path, "a");
    if (f == NULL) return 0;
    stub_timestamp(stamp, sizeof stamp);
    fprintf(f, "%s\t", stamp);
    stub_put_escaped(f, text, n);
    fputc('\n', f);
    fclose(f);
    return 1;
}

EXPORT int com_init(short port, int baud)
{
    char line[64];
    snprintf(line, sizeof line, "[init port=%d baud=%d]", port, baud);
    opened = record(line, strlen(line));
    return opened;
}

EXPORT int com_rest(void)
{
    if (!opened) return 0;
    return record("[reset]", 7);
}

EXPORT int com_send(const char *buf, int len)
{
    if (!opened || buf == NULL || len < 0) return 0;
    return record(buf, strnlen(buf, (size_t)len));
}
