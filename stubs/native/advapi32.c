/* Stand-in for the Windows advapi32.dll (not part of the program), with the functions the program
 * declares (OtherCLass, before asking for a shutdown): OpenProcessToken, LookupPrivilegeValue,
 * AdjustTokenPrivileges. There are no Windows privileges here: opening the process token and
 * enabling a privilege that exists answer success and change nothing; the shutdown itself
 * (user32 ExitWindowsEx) is refused. */
#include "common.h"
#include <stdint.h>

#define TOKEN_PSEUDO_HANDLE ((intptr_t)0x7000)

EXPORT int OpenProcessToken(intptr_t process, int access, intptr_t *token)
{
    (void)process; (void)access;
    if (token == NULL) return 0;
    *token = TOKEN_PSEUDO_HANDLE;
    return 1;
}

/* The privileges the program names; a name not listed is not found. */
static const char *const privileges[] = { "SeShutdownPrivilege", NULL };

EXPORT int LookupPrivilegeValueA(const char *system, const char *name, int64_t *luid)
{
    int i;
    (void)system;
    if (name == NULL || luid == NULL) return 0;
    for (i = 0; privileges[i] != NULL; i++)
        if (strcmp(privileges[i], name) == 0) { *luid = 1000 + i; return 1; }
    return 0;
}

EXPORT int LookupPrivilegeValue(const char *system, const char *name, int64_t *luid)
{
    return LookupPrivilegeValueA(system, name, luid);
}

EXPORT int AdjustTokenPrivileges(intptr_t token, int disableAll, void *newState, int length,
                                 void *previousState, void *returnLength)
{
    (void)disableAll; (void)newState; (void)length; (void)previousState; (void)returnLength;
    return token == TOKEN_PSEUDO_HANDLE;
}
