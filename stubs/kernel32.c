/* Stand-in for Windows' kernel32.dll under Mono: only GetSystemWow64Directory, answering as
   Windows would on this machine (a 64-bit system gives its 32-bit system folder, a 32-bit one fails). */
#include <string.h>
#include <sys/utsname.h>

int GetSystemWow64Directory(char *buffer, unsigned size)
{
    const char *folder = "C:\\Windows\\SysWOW64";
    struct utsname system;

    if (uname(&system) != 0 || strstr(system.machine, "64") == NULL)
    {
        return 0;
    }
    if (strlen(folder) < size)
    {
        strcpy(buffer, folder);
    }
    return (int)strlen(folder);
}
