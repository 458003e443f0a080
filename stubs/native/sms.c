/* Stand-in for sms.dll, the GSM modem library (not part of the program), with the functions
 * the program calls (declared in GsmSend): Sms_Connection, Sms_Disconnection, Sms_Send,
 * Sms_Receive, Sms_Delete, Sms_NewFlag. There is no modem: connecting answers 1 (connected); each message
 * sent is appended to sms.txt in the spool folder (LAUNDER_SPOOL) as one line
 * "time<TAB>sms.dll<TAB>number<TAB>text" (control characters as \xNN); nothing is ever received.
 * Answers: 1 success, 0 not connected / nothing there, 2 bad number. */
#include "common.h"
#include <ctype.h>

static int connected;

static char *copy(const char *s)
{
    char *p = malloc(strlen(s) + 1);
    if (p) strcpy(p, s);
    return p;
}

/* Sms_Connection(copyright, port, baud, out modem type, out copyright check): the out strings
 * are allocated with malloc, which the runtime frees after the call; the port is not opened. */
EXPORT unsigned Sms_Connection(const char *copyright, unsigned port, unsigned baud, char **mobileType, char **copyrightToCom)
{
    (void)port; (void)baud;
    if (mobileType) *mobileType = copy("");
    if (copyrightToCom) *copyrightToCom = copy(copyright ? copyright : "");
    connected = 1;
    return 1;
}

EXPORT unsigned Sms_Disconnection(void)
{
    connected = 0;
    return 1;
}

static int valid_number(const char *n)
{
    size_t i, digits = 0;
    if (n == NULL) return 0;
    for (i = 0; n[i]; i++) {
        if (isdigit((unsigned char)n[i])) digits++;
        else if (!(i == 0 && n[i] == '+')) return 0;
    }
    return digits >= 3 && digits <= 20;
}

EXPORT unsigned Sms_Send(const char *number, const char *text)
{
    char path[1024], stamp[32];
    FILE *f;
    if (!connected) return 0;
    if (!valid_number(number)) return 2;
    stub_spool_path(path, sizeof path, "sms.txt");
    f = fopen(path, "a");
    if (f == NULL) return 3;
    stub_timestamp(stamp, sizeof stamp);
    fprintf(f, "%s\tsms.dll\t%s\t", stamp, number);
    stub_put_escaped(f, text ? text : "", text ? strlen(text) : 0);
    fputc('\n', f);
    fclose(f);
    return 1;
}

/* Nothing is ever received: answers 0 with an empty text. */
EXPORT unsigned Sms_Receive(const char *type, char **text)
{
    (void)type;
    if (text) *text = copy("");
    return 0;
}

EXPORT unsigned Sms_Delete(const char *index) { (void)index; return 0; }
EXPORT unsigned Sms_NewFlag(void) { return 0; }
