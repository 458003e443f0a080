/* Stand-in for MDP.dll, the SMS gateway client library (not part of the program), with the
 * functions NoteCla calls: SkOpen, SkLogin, SkLogout, SkClose, SkKeepAlive, SkMultiSend,
 * SkQueryAccu, SkCheckContent, SkSetTimeout. No gateway is reached: SkOpen answers a handle, a login with a
 * user name is accepted, and each message sent is appended to sms.txt in the spool folder
 * (LAUNDER_SPOOL), one line per number: "time<TAB>MDP.dll<TAB>number<TAB>text" (control
 * characters as \xNN). No balance is kept (0 free points).
 * Answers: 0 success, 7010 no such account (empty user), 10060 not connected / bad handle,
 * -1 bad arguments. */
#include "common.h"

#define MAX_HANDLES 16
#define ERR_ACCOUNT 7010
#define ERR_CONNECT 10060

static int open_handles[MAX_HANDLES];
static int logged_in[MAX_HANDLES];

static int slot(int h) { return (h >= 1 && h <= MAX_HANDLES && open_handles[h - 1]) ? h - 1 : -1; }

EXPORT int SkOpen(const char *host, int port)
{
    int i;
    if (host == NULL || *host == '\0' || port <= 0 || port > 65535) return 0;
    for (i = 0; i < MAX_HANDLES; i++)
        if (!open_handles[i]) { open_handles[i] = 1; logged_in[i] = 0; return i + 1; }
    return 0;
}

EXPORT int SkSetTimeout(int h, unsigned timeout) { (void)timeout; return slot(h) < 0 ? ERR_CONNECT : 0; }

EXPORT int SkLogin(int h, const char *user, const char *pass)
{
    int s = slot(h);
    (void)pass;
    if (s < 0) return ERR_CONNECT;
    if (user == NULL || *user == '\0') return ERR_ACCOUNT;
    logged_in[s] = 1;
    return 0;
}

EXPORT int SkLogout(int h)
{
    int s = slot(h);
    if (s < 0) return ERR_CONNECT;
    logged_in[s] = 0;
    return 0;
}

EXPORT int SkClose(int h)
{
    int s = slot(h);
    if (s < 0) return ERR_CONNECT;
    open_handles[s] = logged_in[s] = 0;
    return 0;
}

static int ready(int h) { int s = slot(h); return s >= 0 && logged_in[s]; }

EXPORT int SkKeepAlive(int h) { return ready(h) ? 0 : ERR_CONNECT; }
EXPORT int SkCheckContent(int h, const char *msg) { if (!ready(h)) return ERR_CONNECT; return msg ? 0 : -1; }

EXPORT int SkQueryAccu(int h, int *freePoints)
{
    if (!ready(h)) return ERR_CONNECT;
    if (freePoints) *freePoints = 0;
    return 0;
}

/* Sends msg to each number of the list (separated by commas or semicolons). The success list
 * (numbers separated by commas) goes into successList; the failure list stays empty. The caller's
 * buffers are taken to hold 1024 bytes, as the program allocates them. */
EXPORT int SkMultiSend(int h, int contentType, const char *time_, const char *exNo, const char *mobiles,
                       const char *msg, unsigned char *successList, unsigned char *failureList,
                       int *successSize, int *failureSize)
{
    char path[1024], stamp[32], *list, *tok, *save = NULL;
    size_t used = 0;
    FILE *f;
    (void)contentType; (void)time_; (void)exNo;
    if (!ready(h)) return ERR_CONNECT;
    if (mobiles == NULL || msg == NULL) return -1;
    stub_spool_path(path, sizeof path, "sms.txt");
    f = fopen(path, "a");
    if (f == NULL) return -1;
    stub_timestamp(stamp, sizeof stamp);
    list = strdup(mobiles);
    if (successList) successList[0] = 0;
    if (failureList) failureList[0] = 0;
    for (tok = strtok_r(list, ",;", &save); tok; tok = strtok_r(NULL, ",;", &save)) {
        while (*tok == ' ') tok++;
        if (*tok == '\0') continue;
        fprintf(f, "%s\tMDP.dll\t%s\t", stamp, tok);
        stub_put_escaped(f, msg, strlen(msg));
        fputc('\n', f);
        if (successList && used + strlen(tok) + 2 < 1024) {
            used += (size_t)sprintf((char *)successList + used, "%s%s", used ? "," : "", tok);
        }
    }
    free(list);
    fclose(f);
    if (successSize) *successSize = (int)used;
    if (failureSize) *failureSize = 0;
    return 0;
}
