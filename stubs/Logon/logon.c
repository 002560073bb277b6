/*
 * Stand-in for the Windows logon, which can't be had here: the functions that Impersonator
 * imports from advapi32.dll (LogonUser) and kernel32.dll (CloseHandle), as a native library for
 * Mono, built with gcc beside UnityDBTool.exe as libadvapi32.so and libkernel32.so.
 * Mono's WindowsIdentity(IntPtr) takes a Unix uid as its token, so LogonUser answers with the uid
 * of the local account of that user name, and fails with ERROR_LOGON_FAILURE for a name that has
 * none. It checks no password.
 */
#include <errno.h>
#include <pwd.h>
#include <stdint.h>

#define ERROR_LOGON_FAILURE 1326

int LogonUser(const char *user, const char *domain, const char *password,
              int logonType, int logonProvider, void **token)
{
    struct passwd *account = user ? getpwnam(user) : 0;
    if (!account) {
        errno = ERROR_LOGON_FAILURE; /* Mono hands errno on as the last Win32 error */
        return 0;
    }
    *token = (void *)(intptr_t)account->pw_uid;
    return 1;
}

int CloseHandle(void *handle)
{
    return 1;
}
