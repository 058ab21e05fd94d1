/*
 * Stand-in for the Windows shell (shell32.dll), which Mono does not have: only the
 * SHGetSpecialFolderPath that COptions calls. The build compiles it into libshell32.so beside
 * Universal.exe, where Mono finds it for "shell32.dll".
 */
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define CSIDL_COMMON_DOCUMENTS 0x002E
#define MAX_PATH 260

/* Writes the folder of the CSIDL asked into Path (MAX_PATH characters); the shared documents
 * folder is $HOME/Documents on this machine. Returns 0 for a folder it does not know. */
int SHGetSpecialFolderPath(void *Owner, char *Path, int Folder, int Create)
{
    const char *home = getenv("HOME");

    if (Folder != CSIDL_COMMON_DOCUMENTS || home == NULL)
        return 0;
    if (strlen(home) + strlen("/Documents") >= MAX_PATH)
        return 0;
    strcpy(Path, home);
    strcat(Path, "/Documents");
    if (Create)
        mkdir(Path, 0755);
    return 1;
}
